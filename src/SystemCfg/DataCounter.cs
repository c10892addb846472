/*
 * Sequential layout with Pack = 1 keeps the fields in declaration order with no padding. Each
 * DataCounterItem holds one angle's statistics in 36 bytes: seven floats and two uints.
 * DataCounter repeats one group for each of 20, 60 and 85, and each group adds a running sum and a
 * one-byte flag. Empty is the all-zero value.
 */
using System.Runtime.InteropServices;

namespace VelnoLin.SystemCfg
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DataCounterItem
    {
        public static readonly DataCounterItem Empty = new DataCounterItem();
        public float m_fAngle;
        public float m_fAngleMax;
        public float m_fAngleMin;
        public float m_fAngleAvg;
        public float m_fAngleSTDEVP;
        public float m_fLowerLimit;
        public float m_fUpperLimit;
        public uint m_uAngleCounter;
        public uint m_uPassCounter;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DataCounter
    {
        public static readonly DataCounter Empty = new DataCounter();
        public float m_fAngle20Avg;
        public float m_fAngle20Max;
        public float m_fAngle20Min;
        public float m_fAngle20STDEVP;
        public uint m_uAngle20Counter;
        public float m_fAngle20Sum;
        /// <summary>
        /// Because Pack = 1, the uint after this byte starts directly after it. That makes each
        /// group 29 bytes and the whole struct 87 bytes.
        /// </summary>
        public byte m_bIsCal20STDEV;
        public uint m_uAngle20Pass;

        public float m_fAngle60Avg;
        public float m_fAngle60Max;
        public float m_fAngle60Min;
        public float m_fAngle60STDEVP;
        public uint m_uAngle60Counter;
        public float m_fAngle60Sum;
        public byte m_bIsCal60STDEV;
        public uint m_uAngle60Pass;

        public float m_fAngle85Avg;
        public float m_fAngle85Max;
        public float m_fAngle85Min;
        public float m_fAngle85STDEVP;
        public uint m_uAngle85Counter;
        public float m_fAngle85Sum;
        public byte m_bIsCal85STDEV;
        public uint m_uAngle85Pass;
    }
}
