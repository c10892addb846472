/*
 * Two node structs pair a length with a byte buffer, carrying packets into and out of the message
 * queues.
 */
using System;
using System.Runtime.InteropServices;

namespace VelnoLin.QueueList
{
    // 查询命令节点：缓冲区为整包HID报告，比给定长度多一字节
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct QUERY_NODE
    {
        public UInt32 m_uLen;
        public Byte[] m_cDataBuf;

        public QUERY_NODE(int m_iSize)
        {
            m_uLen = 0;
            // For example, size 64 allocates 65 bytes. Copying the struct copies only the array
            // reference, so the copies share one buffer.
            m_cDataBuf = new Byte[m_iSize + 1];
        }
    }

    // 响应数据节点
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RESPONSE_NODE
    {
        public UInt32 m_uLen;
        public Byte[] m_cDataBuf;

        public RESPONSE_NODE(int m_iSize)
        {
            m_uLen = 0;
            m_cDataBuf = new Byte[m_iSize + 1];
        }
    }
}
