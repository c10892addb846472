/*
    查询指令相关 
*/
using VelnoLin.ModbusFun;

using VelnoLin.QueueList;

namespace VelnoLin.QueryCmd
{
    /// <summary>
    /// Each method writes a frame into the node's m_cDataBuf through ModBusFun.SetCommDataFrame,
    /// keeps the returned value in m_uLen, and then queues the node, so the frame must be built
    /// before PutNodeToQueryQueue runs.
    /// </summary>
    public class QueryFunCode
    {
        // 查询产品信息
        public static void QueryProductInfo(ref QUERY_NODE m_tQueryNode)
        {
            // The read commands pass null as the data argument, and only the write commands supply
            // a DataBuff.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(64, 0, 0, 20, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 读固件版本信息
        public static void QueryProductVersion(ref QUERY_NODE m_tQueryNode)
        {
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(32, 12, 0, 2, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 查询校正数据
        public static void QueryCalibrationData(ref QUERY_NODE m_tQueryNode)
        {
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(64, 0, 36, 6, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 查询设备模式
        public static void QueryDeviceMode(ref QUERY_NODE m_tQueryNode)
        {
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(64, 0, 96, 3, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 读取上下限值
        public static void QueryLimitValue(ref QUERY_NODE m_tQueryNode)
        {
            // Uses the same last two arguments, 112 and 17, as WriteLimitValue, so the read and
            // the write cover the same span.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(64, 0, 112, 17, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 写上下限参数值
        public static void WriteLimitValue(ref QUERY_NODE m_tQueryNode, byte[] DataBuff)
        {
            // Differs from QueryLimitValue only in the first argument, 112 instead of 64, and in
            // passing DataBuff.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(112, 0, 112, 17, DataBuff, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 操作写设备模式数据
        public static void WriteDeviceMode(ref QUERY_NODE m_tQueryNode, byte[] DataBuff)
        {
            // Pairs with QueryDeviceMode through the shared 96 and 3 arguments, passing 112 for
            // the write.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(112, 0, 96, 3, DataBuff, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 连续读测量值命令
        public static void QueryMeasureValue(ref QUERY_NODE m_tQueryNode)
        {
            // The only query here that passes 68 as its first argument; it is otherwise built and
            // queued like the other reads.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(68, 0, 0, 6, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 读取系数修正值
        public static void QueryModifyValue(ref QUERY_NODE m_tQueryNode)
        {
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(64, 0, 320, 8, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 写系数修正值
        public static void ModifyNormalValue(ref QUERY_NODE m_tQueryNode, byte[] DataBuff)
        {
            // Pairs with QueryModifyValue through the shared 320 and 8 arguments.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(112, 0, 320, 8, DataBuff, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 缺省值读取命令
        public static void DefaultFactoryReadValue(ref QUERY_NODE m_tQueryNode)
        {
            // A read like the others above, with 80 and 8 as its last two arguments and no data.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(64, 0, 80, 8, null, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

        // 缺省值写入命令
        public static void DefaultFactoryWriteValue(ref QUERY_NODE m_tQueryNode, byte[] DataBuff)
        {
            // Sends DataBuff with the arguments 112, 0, 320 and 8.
            m_tQueryNode.m_uLen = ModBusFun.SetCommDataFrame(112, 0, 320, 8, DataBuff, ref m_tQueryNode.m_cDataBuf);
            HCMsgQueue.PutNodeToQueryQueue(m_tQueryNode);
        }

    }
}
