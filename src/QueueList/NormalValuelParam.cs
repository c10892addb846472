/*
 * Groups three float values under the 20, 60 and 85 names.
 */
namespace VelnoLin.QueueList
{
    public struct NormalValuelParam
    {
        public float m_fV20V;
        public float m_fV60V;
        public float m_fV85V;
    }
}
