/*
 * Two static FIFO queues of byte packets, one for queries and one for responses, are shared across
 * threads. Put copies the first m_uLen bytes of a node's buffer into a new array and enqueues it
 * under that queue's lock. Get dequeues under the same lock, copies the packet into the caller's
 * buffer and sets its length.
 */
using System;
using System.Collections.Generic;

namespace VelnoLin.QueueList
{
    // 查询/响应消息队列：先进先出，窗口线程放入，查询线程取出
    public static class HCMsgQueue
    {
        private static readonly Queue<Byte[]> m_tQueryQueue = new Queue<Byte[]>();
        private static readonly Queue<Byte[]> m_tResponseQueue = new Queue<Byte[]>();

        #region 查询队列
        public static void PutNodeToQueryQueue(QUERY_NODE m_tNode)
        {
            PutNode(m_tQueryQueue, m_tNode.m_cDataBuf, m_tNode.m_uLen);
        }

        /// <summary>
        /// Returns false and leaves the node untouched when the queue is empty.
        /// </summary>
        public static bool GetNodeFromQueryQueue(ref QUERY_NODE m_tNode)
        {
            return GetNode(m_tQueryQueue, m_tNode.m_cDataBuf, ref m_tNode.m_uLen);
        }
        #endregion

        #region 响应队列
        public static void PutNodeToResponseQueue(RESPONSE_NODE m_tNode)
        {
            PutNode(m_tResponseQueue, m_tNode.m_cDataBuf, m_tNode.m_uLen);
        }

        public static bool GetNodeFromResponseQueue(ref RESPONSE_NODE m_tNode)
        {
            return GetNode(m_tResponseQueue, m_tNode.m_cDataBuf, ref m_tNode.m_uLen);
        }
        #endregion

        // 保存节点数据的副本（调用者会重复使用同一缓冲区）
        private static void PutNode(Queue<Byte[]> m_tQueue, Byte[] m_cDataBuf, UInt32 m_uLen)
        {
            Byte[] m_cCopy = new Byte[m_uLen];
            Buffer.BlockCopy(m_cDataBuf, 0, m_cCopy, 0, (int)m_uLen);
            lock (m_tQueue)
            {
                m_tQueue.Enqueue(m_cCopy);
            }
        }

        private static bool GetNode(Queue<Byte[]> m_tQueue, Byte[] m_cDataBuf, ref UInt32 m_uLen)
        {
            Byte[] m_cCopy;
            lock (m_tQueue)
            {
                if (m_tQueue.Count == 0)
                    return false;
                m_cCopy = m_tQueue.Dequeue();
            }
            // The caller's buffer must be at least as long as the stored packet, or BlockCopy
            // throws. The copy runs outside the lock because the dequeued array is no longer
            // shared.
            Buffer.BlockCopy(m_cCopy, 0, m_cDataBuf, 0, m_cCopy.Length);
            m_uLen = (UInt32)m_cCopy.Length;
            return true;
        }
    }
}
