/*
 * Runs a background loop that takes query nodes from a shared queue and hands each one to the main
 * window, which sends it to the HID device. InitHIDDataLoopThread creates the two events and
 * starts the thread. FreeHIDDataMsgLoopThread sets the kill event and then blocks until the loop
 * confirms it has exited. The loop cycles rest, query, wait idle, and checks the kill event after
 * every step. Both events are static, so all instances share them.
 */
using System;
using System.Threading;

namespace VelnoLin.QueryEngine
{
    public class DataQueryMgr
    {
        /// <summary>
        /// If this is null, HidCmdDevice returns without sending anything.
        /// </summary>
        public MainForm m_uMainWnd = null;

        public DataQueryMgr(MainForm m_uCurMainWnd)
        {
            m_uMainWnd = m_uCurMainWnd;
        }

        public void InitHIDDataLoopThread()
        {
            // Both events must exist before the thread starts, because the loop reads the kill
            // event on every pass.
            m_hKillThreadEvent = new AutoResetEvent(false);
            m_hThreadKilledEvent = new AutoResetEvent(false);
            Thread pListenThread = new Thread(QueryMsgLoopThread);
            // The loop method is static, so it receives this instance as its parameter and casts
            // it back.
            pListenThread.Start(this);
        }

        public void HidCmdDevice(ref VelnoLin.QueueList.QUERY_NODE m_tNodeData)
        {
            if (m_uMainWnd == null) return;
            m_uMainWnd.SendCommandToHidDevice(ref m_tNodeData);
        }

        public void FreeHIDDataMsgLoopThread()
        {
            // If the loop was never started, this returns at once instead of waiting.
            if (m_hThreadKilledEvent == null ||
             m_hKillThreadEvent == null) return;
            m_hKillThreadEvent.Set();
            Thread.Sleep(20);
            // The wait has no timeout (-1), so the caller stays here until the loop sets the
            // killed event on its way out.
            m_hThreadKilledEvent.WaitOne(-1);
        }
        static AutoResetEvent m_hKillThreadEvent;
        static AutoResetEvent m_hThreadKilledEvent;

        static void QueryMsgLoopThread(Object lpParam)
        {
            DataQueryMgr pDataCenter = (DataQueryMgr)lpParam;
            ThreadState actCurState = ThreadState.stRest;
            // A single node buffer is reused for every dequeue.
            VelnoLin.QueueList.QUERY_NODE m_uCurNode = new VelnoLin.QueueList.QUERY_NODE(64);
            while (actCurState != ThreadState.stExitThread)
            {
                switch (actCurState)
                {
                    case ThreadState.stRest:
                        {
                            Thread.Sleep(10);
                            actCurState = ThreadState.stCmdQuery;
                            Console.WriteLine("stRest!!!!!!!!!!!");
                            break;
                        }
                    case ThreadState.stCmdQuery:
                        {
                            // The node is forwarded only when the queue reports that it returned
                            // one. An empty queue just moves on to stWaitIdle.
                            if (VelnoLin.QueueList.HCMsgQueue.GetNodeFromQueryQueue(ref m_uCurNode))
                                pDataCenter.HidCmdDevice(ref m_uCurNode);
                            actCurState = ThreadState.stWaitIdle;
                            Console.WriteLine("stCmdQuery!!!!!!!!!!!");
                            break;
                        }
                    case ThreadState.stWaitIdle:
                        {
                            // One full cycle takes at least 10 + 20 ms of sleep plus three 5 ms
                            // kill checks, about 45 ms. That allows at most about 22 nodes per
                            // second.
                            Thread.Sleep(20);
                            actCurState = ThreadState.stRest;
                            Console.WriteLine("stWaitIdle!!!!!!!!!!!");
                            break;
                        }
                }
                //软件退出
                if (m_hKillThreadEvent.WaitOne(5))
                    actCurState = ThreadState.stExitThread;
            }
            // Setting this event releases the caller blocked in FreeHIDDataMsgLoopThread.
            if (m_hThreadKilledEvent != null) m_hThreadKilledEvent.Set();
            Console.WriteLine("NetThread Is Exit!!!!!!!!!!!");
        }
    }
}
