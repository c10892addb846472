/*
 * Builds and checks the byte frames exchanged with a device: every outgoing frame starts with 0xAB
 * and a function code, followed by a parameter field, and ends with a CRC-16 stored low byte
 * first. SetCommDataFrame picks a builder by function code; each builder writes into the shared
 * static m_ModBusBuf, and SetCommDataFrame then copies the finished frame to the caller, so frames
 * must be built and copied one at a time. Incoming packets are checked with the same CRC, and
 * reply or query payloads are handed to HCMsgQueue.
 */
using System;
using VelnoLin.QueueList;

namespace VelnoLin.ModbusFun
{
    /// <summary>
    /// All members are static, and the only state they share is m_ModBusBuf.
    /// </summary>
    public class ModBusFun
    {
        /// <summary>
        /// Shared scratch frame; 62 bytes fits the longest memory-write frame of 10 header and CRC
        /// bytes plus at most 52 data bytes.
        /// </summary>
        public static Byte[] m_ModBusBuf = new Byte[62];

        /// <summary>
        /// The first argument becomes the high byte, so MakeWord(0x12, 0x34) is 0x1234.
        /// </summary>
        public static UInt16 MakeWord(Byte bLow, Byte bHigh)
        {
            return (UInt16)((bLow << 8) | bHigh);
        }

        /// <summary>
        /// The first argument likewise fills the upper 16 bits.
        /// </summary>
        public static UInt32 MakeLong(UInt16 bLow, UInt16 bHigh)
        {
            return (UInt32)((bLow << 16) | bHigh);
        }

        /// <summary>
        /// Callers cast UInt32 values to Int16 first, which keeps only the low 16 bits, and these
        /// helpers split that into bytes: 0x1234 gives HIBYTE 0x12 and LOBYTE 0x34.
        /// </summary>
        public static Byte HIBYTE(Int16 m_uWord)
        {
            return ((Byte)((m_uWord >> 8) & 0xFF));
        }

        public static Byte LOBYTE(Int16 m_uWord)
        {
            return ((Byte)(m_uWord & 0xFF));
        }

        /// <summary>
        /// Splits a 32-bit value into 16-bit halves: 0x00012345 gives HIWORD 0x0001 and LOWORD
        /// 0x2345.
        /// </summary>
        public static Int16 HIWORD(int m_iDWord)
        {
            return ((Int16)((m_iDWord >> 16) & 0xFFFF));
        }

        public static Int16 LOWORD(int m_iDWord)  
        {
            return ((Int16)(m_iDWord & 0xFFFF));
        }

        /// <summary>
        /// Formats the first m_uLen bytes as "0x" pairs separated by spaces with no trailing space;
        /// {0xAB, 0x03} with length 2 gives "0xAB 0x03".
        /// </summary>
        public static String ByteToHexString(Byte[] m_cData, UInt32 m_uLen) //always use for debug:2012/07/28
        {
            String strBuff = "";
            for (int i = 0; i < m_uLen; i++)
            {
                strBuff += "0x" + m_cData[i].ToString("X02") + " ";
            }
            strBuff = strBuff.TrimEnd(' ');
            return (strBuff);
        }

        /// <summary>
        /// XOR of the first m_uLen bytes: 0x01 and 0x03 give 0x02, and a null buffer gives 0.
        /// </summary>
        public static int CheckXorValue(byte[] DataBuff, uint m_uLen)                       //检查异或的值
        {
            if (DataBuff == null)
                return 0;

            int nXor = 0;

            for (int i = 0; i < m_uLen; i++)
                nXor ^= DataBuff[i];

            return nXor;
        }

        /// <summary>
        /// Standard Modbus CRC-16: start at 0xFFFF, XOR in each byte, then for each of its 8 bits
        /// shift right and XOR 0xA001 whenever the bit shifted out was 1. A null frame returns the
        /// start value unchanged.
        /// </summary>
        public static UInt16 CRCCheck(Byte[] pInFrame, UInt32 dwInLen)
        {
            UInt16 wCRC = 0xffff;
            UInt16 poly = 0xA001;
            int LSB = 0;

            if (pInFrame == null)
            {               
                return wCRC;
            }

            for (int i = 0; i < dwInLen; i++)
            {
                wCRC ^= pInFrame[i];

                for (int j = 0; j < 8; j++)
                {
                    if ((wCRC & 0x01) == 1)
                        LSB = 1;

                    wCRC = (UInt16)(wCRC >> 1);

                    if (LSB == 1)
                    {
                        wCRC ^= poly;
                        LSB = 0;
                    }
                }
            }
            return wCRC;
        }

        public static Boolean CheckCRCIsOK(Byte []pInFrame,UInt32 dwInLen)
        {
            UInt32 dwCRC = 0;
            if ((pInFrame == null) ||(dwInLen <= 2))
            {
                return false;
            }
                                                       
            // The CRC covers all but the last two bytes, which hold it low byte first, hence the
            // last byte is passed to MakeWord as the high byte; frames of two bytes or fewer fail.
            dwCRC = CRCCheck(pInFrame,dwInLen - 2);
            if (dwCRC == MakeWord(pInFrame[dwInLen - 1], pInFrame[dwInLen - 2]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks a frame of dwInLen bytes starting at m_uOffset inside a larger buffer by copying
        /// that window out and applying the same test as CheckCRCIsOK.
        /// </summary>
        public static Boolean CheckFrameDataCRCIsOK(Byte[] pInFrame, UInt32 m_uOffset, UInt32 dwInLen)//添加偏移
        {
            Boolean bRet = false;
            UInt32 dwCRC = 0;
            if ((pInFrame == null) || (dwInLen <= 2))
            {
                return bRet;
            }


            Byte[] RecvBuf = new Byte[dwInLen];
            // Offset plus length must lie inside pInFrame, otherwise Buffer.BlockCopy throws.
            Buffer.BlockCopy(pInFrame, (int)m_uOffset, RecvBuf, 0, (int)dwInLen);

            dwCRC = CRCCheck(RecvBuf, dwInLen - 2);
            if (dwCRC == MakeWord(RecvBuf[dwInLen - 1], RecvBuf[dwInLen - 2]))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Eight-byte frame for functions 0x03 and 0x04: the address and length go high byte first,
        /// unlike the other builders, while the CRC in bytes 6 and 7 goes low byte first.
        /// </summary>
        public static void SetNomalModBusData(UInt32 m_uFunCode, UInt32 m_iAddr, UInt32 m_uDataLen)
        {
            UInt32 iCRC = 0;
            Array.Clear(m_ModBusBuf, 0, 60);
            m_ModBusBuf[0] = 0xAB;
            m_ModBusBuf[1] = (Byte)m_uFunCode;
            m_ModBusBuf[2] = HIBYTE((Int16)(m_iAddr));
            m_ModBusBuf[3] = LOBYTE((Int16)(m_iAddr));
            m_ModBusBuf[4] = HIBYTE((Int16)(m_uDataLen));
            m_ModBusBuf[5] = LOBYTE((Int16)(m_uDataLen));
            iCRC = CRCCheck(m_ModBusBuf, 6);
            m_ModBusBuf[6] = LOBYTE((Int16)(iCRC));
            m_ModBusBuf[7] = HIBYTE((Int16)(iCRC));
        }

        /// <summary>
        /// Eight-byte frame whose sub-command and length are stored low byte first.
        /// </summary>
        public static void SetSubReadFunModBusData(UInt32 m_uFunCode, UInt32 m_uSubFunCode, UInt32 m_uDataLen)
        {
            UInt32 iCRC = 0;
            Array.Clear(m_ModBusBuf, 0, 60);
            m_ModBusBuf[0] = 0xAB;
            m_ModBusBuf[1] = (Byte)m_uFunCode;
            m_ModBusBuf[2] = LOBYTE((Int16)(m_uSubFunCode));
            m_ModBusBuf[3] = HIBYTE((Int16)(m_uSubFunCode));
            m_ModBusBuf[4] = LOBYTE((Int16)(m_uDataLen));
            m_ModBusBuf[5] = HIBYTE((Int16)(m_uDataLen));

            iCRC = CRCCheck(m_ModBusBuf, 6);
            m_ModBusBuf[6] = LOBYTE((Int16)(iCRC));
            m_ModBusBuf[7] = HIBYTE((Int16)(iCRC));
        }


        /// <summary>
        /// Up to 52 data bytes follow the six header bytes, so the longest frame is 60 bytes with
        /// its CRC in bytes 58 and 59; on a null buffer or a longer length the method returns
        /// without touching m_ModBusBuf.
        /// </summary>
        public static void SetSubWriteFunModBusData(UInt32 m_uFunCode, UInt32 m_uSubFunCode, UInt32 m_uDataLen, Byte []pInFrame)
        {
            UInt32 iCRC = 0;

            if (m_uDataLen > 52)
                return; 
            if (pInFrame == null)
                return;

            Array.Clear(m_ModBusBuf, 0, 60);
            m_ModBusBuf[0] = 0xAB;
            m_ModBusBuf[1] = (Byte)m_uFunCode;
            m_ModBusBuf[2] = LOBYTE((Int16)(m_uSubFunCode));
            m_ModBusBuf[3] = HIBYTE((Int16)(m_uSubFunCode));
            m_ModBusBuf[4] = LOBYTE((Int16)(m_uDataLen));
            m_ModBusBuf[5] = HIBYTE((Int16)(m_uDataLen));

            Buffer.BlockCopy(pInFrame, 0, m_ModBusBuf, 6, (int)m_uDataLen);
            
            iCRC = CRCCheck(m_ModBusBuf, 6u+m_uDataLen);
            m_ModBusBuf[6 + m_uDataLen] = LOBYTE((Int16)(iCRC));
            m_ModBusBuf[7 + m_uDataLen] = HIBYTE((Int16)(iCRC));
        }


        /// <summary>
        /// Ten-byte frame: the 32-bit address is stored low word first and each word low byte
        /// first, so address 0x00012345 becomes 45 23 01 00, followed by the length low byte first
        /// and the CRC.
        /// </summary>
        public static void SetMemReadModBusData(UInt32 m_uFunCode, Int64 m_iAddr, UInt32 m_uDataLen)
        {
            UInt32 iCRC = 0;
            UInt32 m_uLoAddr = 0;
            UInt32 m_uHiAddr = 0;
            m_uLoAddr = (UInt32)(LOWORD((int)m_iAddr));
            m_uHiAddr = (UInt32)(HIWORD((int)m_iAddr));

            Array.Clear(m_ModBusBuf, 0, 60);

            m_ModBusBuf[0] = 0xAB;
            m_ModBusBuf[1] = (Byte)m_uFunCode;
            m_ModBusBuf[2] = LOBYTE((Int16)(m_uLoAddr));
            m_ModBusBuf[3] = HIBYTE((Int16)(m_uLoAddr));
            m_ModBusBuf[4] = LOBYTE((Int16)(m_uHiAddr));
            m_ModBusBuf[5] = HIBYTE((Int16)(m_uHiAddr));

            m_ModBusBuf[6] = LOBYTE((Int16)(m_uDataLen));
            m_ModBusBuf[7] = HIBYTE((Int16)(m_uDataLen));

            iCRC = CRCCheck(m_ModBusBuf, 8);
            m_ModBusBuf[8] = LOBYTE((Int16)(iCRC));
            m_ModBusBuf[9] = HIBYTE((Int16)(iCRC));
        }

        /// <summary>
        /// Same layout as the memory read frame, with up to 52 data bytes at offset 8; 52 bytes put
        /// the CRC in bytes 60 and 61, the last two of m_ModBusBuf.
        /// </summary>
        public static void SetMemWriteModBusData(UInt32 m_uFunCode, Int64 m_iAddr, UInt32 m_uDataLen, Byte []pInFrame)
        {
            UInt32 iCRC = 0;
            UInt32 m_uLoAddr = 0;
            UInt32 m_uHiAddr = 0;

            if (pInFrame == null)
                return;
            if (m_uDataLen > 52)
                return; 

            m_uLoAddr = (UInt32)LOWORD((int)m_iAddr);
            m_uHiAddr = (UInt32)HIWORD((int)m_iAddr);

            Array.Clear(m_ModBusBuf, 0, 60);
            m_ModBusBuf[0] = 0xAB;
            m_ModBusBuf[1] = (Byte)m_uFunCode;
            m_ModBusBuf[2] = LOBYTE((Int16)(m_uLoAddr));
            m_ModBusBuf[3] = HIBYTE((Int16)(m_uLoAddr));
            m_ModBusBuf[4] = LOBYTE((Int16)(m_uHiAddr));
            m_ModBusBuf[5] = HIBYTE((Int16)(m_uHiAddr));

            m_ModBusBuf[6] = LOBYTE((Int16)(m_uDataLen));
            m_ModBusBuf[7] = HIBYTE((Int16)(m_uDataLen));

            Buffer.BlockCopy(pInFrame, 0, m_ModBusBuf, 8, (int)m_uDataLen); 

            iCRC = CRCCheck(m_ModBusBuf, 8u+m_uDataLen);
            m_ModBusBuf[8 + m_uDataLen] = LOBYTE((Int16)(iCRC));
            m_ModBusBuf[9 + m_uDataLen] = HIBYTE((Int16)(iCRC));
        }

        /// <summary>
        /// Returns the length of the frame copied into pOutFrame, or 0xFFFF when pOutFrame is null,
        /// the function code is unknown or write data is rejected; pOutFrame must hold at least the
        /// returned number of bytes. Function 0x70 with 4 data bytes returns 14.
        /// </summary>
        public static UInt32 SetCommDataFrame(UInt32 m_uFunCode, UInt32 m_uSubFunCode, Int64 m_iAddr, UInt32 m_uDataLen, Byte []pInFrame, ref Byte []pOutFrame)
        {
            UInt32 uiFrameLen = 0;

            if (pOutFrame == null)               
                return 0xFFFF;

            switch(m_uFunCode)
            {
                case 0x03://读取指定首地址的数据 
                    SetNomalModBusData(0x03, (UInt32)m_iAddr, m_uDataLen);
                    uiFrameLen = 8;
                    break;
                case 0x04://读取指定首地址的数据 
                    SetNomalModBusData(0x04, (UInt32)m_iAddr, m_uDataLen);
                    uiFrameLen = 8;
                    break;

                case 0x20://读取功能子命令
                    SetSubReadFunModBusData(0x20, m_uSubFunCode, m_uDataLen);
                    uiFrameLen = 8;
                    break;

                case 0x21://写入功能子命令
                    SetSubWriteFunModBusData(0x21, m_uSubFunCode, m_uDataLen, pInFrame);
                    uiFrameLen = m_uDataLen + 8;
                    break;

                case 0x40://读取内部 EEPROM 数据 
                    SetMemReadModBusData(0x40, m_iAddr, m_uDataLen);
                    uiFrameLen = 10;
                    break;
                case 0x41://读取内部 RAM 数据
                    SetMemReadModBusData(0x41, m_iAddr, m_uDataLen);
                    uiFrameLen = 10;
                    break;
                case 0x42://读取内部 FLASH 数据 
                    SetMemReadModBusData(0x42, m_iAddr, m_uDataLen);
                    uiFrameLen = 10;
                    break;
                case 0x43://读取外部 FLASH 数据 
                    SetMemReadModBusData(0x43, m_iAddr, m_uDataLen);
                    uiFrameLen = 10;
                    break;
                case 0x44://读取指定 SD 卡状态信息 
                    SetMemReadModBusData(0x44, m_iAddr, m_uDataLen);
                    uiFrameLen = 10;
                    break;

                case 0x70://写入内部 EEPROM 数据  
                    SetMemWriteModBusData(0x70, m_iAddr, m_uDataLen, pInFrame);
                    uiFrameLen = m_uDataLen + 10;
                    break;
                case 0x72://写入外部 FLASH 数据
                    SetMemWriteModBusData(0x72, m_iAddr, m_uDataLen, pInFrame);
                    uiFrameLen = m_uDataLen + 10;
                    break;
                default:
                    uiFrameLen = 0xFFFF;
                    break;
            }
            // The write builders return silently on bad input and leave m_ModBusBuf as it was, so
            // the same conditions are repeated here to keep an earlier frame from being copied
            // out.
            if ((m_uFunCode == 0x21 || m_uFunCode == 0x70 || m_uFunCode == 0x72) && (pInFrame == null || m_uDataLen > 52))
                uiFrameLen = 0xFFFF;//写入数据无效，未生成数据帧
            
            if (uiFrameLen != 0xFFFF)
                Buffer.BlockCopy(m_ModBusBuf, 0, pOutFrame, 0, (int)uiFrameLen);
        
            return uiFrameLen;
        }

//  QueueList：
//----------------------------------------------------------------
   
    public static bool CheckPacketIsOK(Byte []pInFrame,UInt32 dwInLen)
    {
        // Same check as CheckCRCIsOK, plus the frame must start with the 0xAB marker that outgoing
        // frames use.
        UInt32 dwCRC = 0;
        if ((pInFrame == null) ||(dwInLen <= 2))
        {
            return false;
        }

        if (pInFrame[0] != 0xAB)
        {
            return false;
        }   
                                                   
        dwCRC = CRCCheck(pInFrame,dwInLen - 2);
        if (dwCRC == MakeWord(pInFrame[dwInLen - 1],pInFrame[dwInLen - 2]))
        {
            return true;
        }

        return false;
    }


    /**************************************************************
    * 函数原形：SendResponsePacketToQueue
    * 功   能：发送响应包到响应队列
    * 参   数：pInFrame,输入帧，dwInLen,输入长度
    * 返   回：无
    * 注   意: 
    **************************************************************/
    public static void SendResponsePacketToQueue(Byte []pInFrame,UInt32 dwInLen)
    {

        if ((pInFrame == null) ||(dwInLen <= 2))
        {
            return;
        }

        if (pInFrame[0] != 0x3f)
        {
            return;
        }

        // Only packets starting with 0x3F whose second byte is a length from 2 to 64 are queued;
        // that many payload bytes are copied from byte 2 onward, and the modulo leaves lengths in
        // this range unchanged.
        if ((pInFrame[1] <= 64)&&(pInFrame[1] > 1))
        {
            RESPONSE_NODE m_RepNode = new RESPONSE_NODE(128);
            m_RepNode.m_uLen = (UInt32)(pInFrame[1] % 129);//0->128
            Buffer.BlockCopy(pInFrame, 2, m_RepNode.m_cDataBuf, 0, (int)m_RepNode.m_uLen);
            HCMsgQueue.PutNodeToResponseQueue(m_RepNode);//将获取到的数据放入队列
        }
    }


    public static void SendQueryPacketToQueue(Byte []pInFrame,UInt32 dwInLen)
    {
        if ((pInFrame == null) ||(dwInLen <= 2))
        {
            return;
        }

        // Copies a fixed 65 bytes from the start of the frame, so pInFrame must hold at least 65
        // bytes or Buffer.BlockCopy throws; dwInLen serves only the length check above.
        QUERY_NODE m_RepNode = new QUERY_NODE(64);
        m_RepNode.m_uLen = 65;
        Buffer.BlockCopy(pInFrame, 0, m_RepNode.m_cDataBuf, 0, 65);
        HCMsgQueue.PutNodeToQueryQueue(m_RepNode);
    }


    }
}
