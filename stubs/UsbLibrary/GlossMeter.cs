// Stands in for the USB HID gloss meter itself (no such device here): its memory as in
// shared/glossmeter-protocol.md, each block with its CRC, and its answers to 0x40, 0x44, 0x70.
// The device file (GLOSSMETER_DEVICE) gives model, sn, firmware and the readings; the rest is fixed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UsbLibrary
{
    public class GlossMeter
    {
        private byte[] m_cMemory = new byte[0x200];
        private List<byte[]> m_lReadings = new List<byte[]>();
        private int m_nNextReading = 0;

        public GlossMeter(string sDeviceFile)
        {
            uint uModel = 5620197, uSN = 20230620, uFirmware = 17;
            foreach (string sLine in File.ReadAllLines(sDeviceFile))
            {
                string[] sWords = sLine.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (sWords.Length < 2) continue;
                switch (sWords[0])
                {
                    case "model": uModel = uint.Parse(sWords[1]); break;
                    case "sn": uSN = uint.Parse(sWords[1]); break;
                    case "firmware": uFirmware = uint.Parse(sWords[1]); break;
                    case "reading":
                        byte[] cReading = new byte[6];
                        for (int i = 0; i < 3; i++)
                            PutWord(cReading, i * 2, (uint)Math.Round(float.Parse(sWords[i + 1], CultureInfo.InvariantCulture) * 10));
                        m_lReadings.Add(cReading);
                        break;
                }
            }

            #region Factory memory
            PutWord(m_cMemory, 0x02, 2023); m_cMemory[0x04] = 6; m_cMemory[0x05] = 20;   // production date
            PutWord(m_cMemory, 0x06, uSN); PutWord(m_cMemory, 0x08, uSN >> 16);
            PutWord(m_cMemory, 0x0A, uModel); PutWord(m_cMemory, 0x0C, uModel >> 16);
            m_cMemory[0x10] = (byte)uFirmware;
            Seal(0x00, 20);
            PutWord(m_cMemory, 0x24, 2023); m_cMemory[0x26] = 6; m_cMemory[0x27] = 20; // calibration date
            Seal(0x24, 6);
            PutWord(m_cMemory, 0x50, 925); PutWord(m_cMemory, 0x52, 930); PutWord(m_cMemory, 0x54, 995);
            Seal(0x50, 8);
            Seal(0x60, 3);                                                             // mode 0: normal
            bool bSingle = uModel >= 5620190 && uModel <= 5620196;                     // 60 degrees only
            m_cMemory[0x70] = m_cMemory[0x72] = (byte)(bSingle ? 0 : 1);
            m_cMemory[0x71] = 1;
            for (int i = 0; i < 3; i++) PutWord(m_cMemory, 0x75 + i * 4, 1000);        // limits 0-100.0
            Seal(0x70, 17);
            Buffer.BlockCopy(m_cMemory, 0x50, m_cMemory, 0x140, 8);                    // calibration = defaults
            #endregion
        }

        public byte[] ReadMemory(int nAddr, int nLen)
        {
            byte[] cData = new byte[nLen];
            Buffer.BlockCopy(m_cMemory, nAddr, cData, 0, nLen);
            return cData;
        }

        // the answer report to one frame: 0x3F, frame length, frame; null for none
        public byte[] Answer(byte[] cFrame, int nLen)
        {
            if (Crc(cFrame, 0, nLen - 2) != (cFrame[nLen - 2] | cFrame[nLen - 1] << 8)) return null;
            int nAddr = BitConverter.ToInt32(cFrame, 2);
            int nCount = BitConverter.ToUInt16(cFrame, 6);
            byte[] cData;
            switch (cFrame[1])
            {
                case 0x40: cData = ReadMemory(nAddr, nCount); break;
                case 0x44: cData = m_lReadings[m_nNextReading++ % m_lReadings.Count]; break;
                case 0x70:
                    Buffer.BlockCopy(cFrame, 8, m_cMemory, nAddr, nCount);
                    cData = new byte[0];
                    break;
                default: return null;
            }
            byte[] cReport = new byte[cData.Length + 12];
            cReport[0] = 0x3F;
            cReport[1] = (byte)(cData.Length + 10);
            Buffer.BlockCopy(cFrame, 0, cReport, 2, 8);
            Buffer.BlockCopy(cData, 0, cReport, 10, cData.Length);
            PutWord(cReport, cData.Length + 10, Crc(cReport, 2, cData.Length + 8));
            return cReport;
        }

        #region Helpers
        private void Seal(int nAddr, int nLen)
        {
            PutWord(m_cMemory, nAddr + nLen - 2, Crc(m_cMemory, nAddr, nLen - 2));
        }

        private static void PutWord(byte[] cBuf, int nAt, uint uValue)
        {
            cBuf[nAt] = (byte)uValue;
            cBuf[nAt + 1] = (byte)(uValue >> 8);
        }

        // CRC-16: init 0xFFFF, polynomial 0xA001 (reflected)
        private static uint Crc(byte[] cBuf, int nAt, int nLen)
        {
            uint uCrc = 0xFFFF;
            for (int i = nAt; i < nAt + nLen; i++)
            {
                uCrc ^= cBuf[i];
                for (int j = 0; j < 8; j++)
                    uCrc = (uCrc & 1) != 0 ? (uCrc >> 1) ^ 0xA001 : uCrc >> 1;
            }
            return uCrc;
        }
        #endregion
    }
}
