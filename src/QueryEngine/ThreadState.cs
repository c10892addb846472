/*
 * These states drive the query loop, and stExitThread ends it.
 */
namespace VelnoLin.QueryEngine
{
    public enum ThreadState
    {
        stRest = 0x0000,
        stCmdQuery,
        stWaitIdle,
        stExitThread
    }
}
