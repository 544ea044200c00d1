using System;

namespace iSN71xMRTUUtility
{
    public class Crc16
    {
        /// <summary>
        /// Modbus CRC-16: starts at 0xFFFF and uses the reflected polynomial 0xA001. endIdx is
        /// exclusive.
        /// </summary>
        public UInt16 Start(Byte[] datas, Int32 beginIdx, Int32 endIdx)
        {
            UInt16 crc = 0xFFFF;
            for (Int32 p = beginIdx; p < endIdx; p++)
            {
                crc = (UInt16)(datas[p] ^ crc);
                for (Int32 i = 0; i < 8; i++)
                {
                    if ((crc & 1) == 1)
                    {
                        crc = (UInt16)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (UInt16)(crc >> 1);
                    }
                }
            }
            return crc;
        }
    }
}
