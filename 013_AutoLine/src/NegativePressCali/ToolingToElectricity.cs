/*
 * Builds the byte frame that asks the electrical control cabinet to power a fixture up or down.
 * PackageDataWorkSupply fills a 36-byte command body with PackMainData. It then wraps the body
 * with PackageData in a frame carrying a preamble, device number, length, session ID, CRC32,
 * checksum and a 0x5A tail. Finally it appends one extra zero byte, logs the hex and returns the
 * bytes. All members are static and are called without an instance.
 */
using System;
using System.Collections.Generic;
using Common;

namespace AutoLine.NegativePressCali
{
    public abstract class ToolingToElectricity
    {
        /// <summary>
        /// 工装ID对应工装向电控柜申请的SessionID
        /// </summary>
        private const int SESSION_ID = 1162;

        /// <summary>
        /// Lookup table for DoGenerateWriteBufferCrc32, indexed by a single byte value from 0 to
        /// 255.
        /// </summary>
        private static UInt64[] g_dwCrc32Table = new UInt64[256]{
            0x00000000 , 0x77073096 , 0xee0e612c , 0x990951ba , 0x076dc419 , 0x706af48f , 0xe963a535 , 0x9e6495a3 , 
            0x0edb8832 , 0x79dcb8a4 ,    0xe0d5e91e , 0x97d2d988 , 0x09b64c2b , 0x7eb17cbd , 0xe7b82d07 , 0x90bf1d91 , 
            0x1db71064 , 0x6ab020f2 ,    0xf3b97148 , 0x84be41de , 0x1adad47d , 0x6ddde4eb , 0xf4d4b551 , 0x83d385c7 , 
            0x136c9856 , 0x646ba8c0 ,    0xfd62f97a , 0x8a65c9ec , 0x14015c4f , 0x63066cd9 , 0xfa0f3d63 , 0x8d080df5 , 
            0x3b6e20c8 , 0x4c69105e ,    0xd56041e4 , 0xa2677172 , 0x3c03e4d1 , 0x4b04d447 , 0xd20d85fd , 0xa50ab56b , 
            0x35b5a8fa , 0x42b2986c ,    0xdbbbc9d6 , 0xacbcf940 , 0x32d86ce3 , 0x45df5c75 , 0xdcd60dcf , 0xabd13d59 , 
            0x26d930ac , 0x51de003a ,    0xc8d75180 , 0xbfd06116 , 0x21b4f4b5 , 0x56b3c423 , 0xcfba9599 , 0xb8bda50f , 
            0x2802b89e , 0x5f058808 ,    0xc60cd9b2 , 0xb10be924 , 0x2f6f7c87 , 0x58684c11 , 0xc1611dab , 0xb6662d3d , 
            0x76dc4190 , 0x01db7106 ,    0x98d220bc , 0xefd5102a , 0x71b18589 , 0x06b6b51f , 0x9fbfe4a5 , 0xe8b8d433 , 
            0x7807c9a2 , 0x0f00f934 ,    0x9609a88e , 0xe10e9818 , 0x7f6a0dbb , 0x086d3d2d , 0x91646c97 , 0xe6635c01 , 
            0x6b6b51f4 , 0x1c6c6162 ,    0x856530d8 , 0xf262004e , 0x6c0695ed , 0x1b01a57b , 0x8208f4c1 , 0xf50fc457 , 
            0x65b0d9c6 , 0x12b7e950 ,   0x8bbeb8ea , 0xfcb9887c , 0x62dd1ddf , 0x15da2d49 , 0x8cd37cf3 , 0xfbd44c65 , 
            0x4db26158 , 0x3ab551ce ,  0xa3bc0074 , 0xd4bb30e2 , 0x4adfa541 , 0x3dd895d7 , 0xa4d1c46d , 0xd3d6f4fb , 
            0x4369e96a , 0x346ed9fc ,  0xad678846 , 0xda60b8d0 , 0x44042d73 , 0x33031de5 , 0xaa0a4c5f , 0xdd0d7cc9 , 
            0x5005713c , 0x270241aa ,    0xbe0b1010 , 0xc90c2086 , 0x5768b525 , 0x206f85b3 , 0xb966d409 , 0xce61e49f , 
            0x5edef90e , 0x29d9c998 ,    0xb0d09822 , 0xc7d7a8b4 , 0x59b33d17 , 0x2eb40d81 , 0xb7bd5c3b , 0xc0ba6cad , 
            0xedb88320 , 0x9abfb3b6 ,    0x03b6e20c , 0x74b1d29a , 0xead54739 , 0x9dd277af , 0x04db2615 , 0x73dc1683 , 
            0xe3630b12 , 0x94643b84 ,    0x0d6d6a3e , 0x7a6a5aa8 , 0xe40ecf0b , 0x9309ff9d , 0x0a00ae27 , 0x7d079eb1 , 
            0xf00f9344 , 0x8708a3d2 ,    0x1e01f268 , 0x6906c2fe , 0xf762575d , 0x806567cb , 0x196c3671 , 0x6e6b06e7 , 
            0xfed41b76 , 0x89d32be0 ,    0x10da7a5a , 0x67dd4acc , 0xf9b9df6f , 0x8ebeeff9 , 0x17b7be43 , 0x60b08ed5 , 
            0xd6d6a3e8 , 0xa1d1937e ,    0x38d8c2c4 , 0x4fdff252 , 0xd1bb67f1 , 0xa6bc5767 , 0x3fb506dd , 0x48b2364b , 
            0xd80d2bda , 0xaf0a1b4c ,    0x36034af6 , 0x41047a60 , 0xdf60efc3 , 0xa867df55 , 0x316e8eef , 0x4669be79 , 
            0xcb61b38c , 0xbc66831a ,    0x256fd2a0 , 0x5268e236 , 0xcc0c7795 , 0xbb0b4703 , 0x220216b9 , 0x5505262f , 
            0xc5ba3bbe , 0xb2bd0b28 ,    0x2bb45a92 , 0x5cb36a04 , 0xc2d7ffa7 , 0xb5d0cf31 , 0x2cd99e8b , 0x5bdeae1d , 
            0x9b64c2b0 , 0xec63f226 ,    0x756aa39c , 0x026d930a , 0x9c0906a9 , 0xeb0e363f , 0x72076785 , 0x05005713 , 
            0x95bf4a82 , 0xe2b87a14 ,    0x7bb12bae , 0x0cb61b38 , 0x92d28e9b , 0xe5d5be0d , 0x7cdcefb7 , 0x0bdbdf21 , 
            0x86d3d2d4 , 0xf1d4e242 ,    0x68ddb3f8 , 0x1fda836e , 0x81be16cd , 0xf6b9265b , 0x6fb077e1 , 0x18b74777 , 
            0x88085ae6 , 0xff0f6a70 ,    0x66063bca , 0x11010b5c , 0x8f659eff , 0xf862ae69 , 0x616bffd3 , 0x166ccf45 , 
            0xa00ae278 , 0xd70dd2ee ,    0x4e048354 , 0x3903b3c2 , 0xa7672661 , 0xd06016f7 , 0x4969474d , 0x3e6e77db , 
            0xaed16a4a , 0xd9d65adc ,    0x40df0b66 , 0x37d83bf0 , 0xa9bcae53 , 0xdebb9ec5 , 0x47b2cf7f , 0x30b5ffe9 , 
            0xbdbdf21c , 0xcabac28a ,    0x53b39330 , 0x24b4a3a6 , 0xbad03605 , 0xcdd70693 , 0x54de5729 , 0x23d967bf , 
            0xb3667a2e , 0xc4614ab8 ,    0x5d681b02 , 0x2a6f2b94 , 0xb40bbe37 , 0xc30c8ea1 , 0x5a05df1b , 0x2d02ef8d
       };


        /// <summary>
        /// 气密机工装相关的打包数据函数
        /// </summary>
        /// <param name="nStatus"></param>
        /// <param name="nLayerID"></param>
        /// <param name="bytePackMainData"></param>
        /// <returns></returns>
        private static int PackMainData(bool nStatus, int nLayerID, out byte[] bytePackMainData, byte pos, byte virMidNo)
        {
            // Bytes 9 to 35 are never set, so they stay zero.
            bytePackMainData = new byte[36];
            bytePackMainData[0] = virMidNo; //虚拟中位机编号
            bytePackMainData[1] = 0x00;//预留
            bytePackMainData[2] = 0x47;//此命令长度
            bytePackMainData[4] = 0xA5;//命令码
            bytePackMainData[5] = BitConverter.GetBytes(nLayerID)[0];//补液装置的层编号
            byte nPower = 0x01;
            if (nStatus)
            {
                // The power byte is inverted relative to nStatus: true writes 0x00 and false
                // writes 0x01.
                nPower = 0x00;
            }
            else
            {
                nPower = 0x01;
            }
            bytePackMainData[6] = nPower;
            bytePackMainData[7] = pos; //别 20200611
           bytePackMainData[8] = 0x00;//工装编号  byteFixID

            // The checksum goes into byte 3 and is computed over all 36 bytes while byte 3 is
            // still zero.
            bytePackMainData[3] = Crc8.DoCheckSum(bytePackMainData, 36);

            // Always returns 0; PackageDataWorkSupply ignores the result.
            return 0;
        }


        /// <summary>
        /// 电控柜工装相关的切换废液瓶，工作去电，推拉杆升降的数据打包，之前没有使用文档中提供的模板命令
        /// </summary>
        /// <returns></returns>
        private static int PackageData(out List<byte> pTagData, byte[] bytePackMainData, int PackMainDataLength, int nDevNum)
        {
            // The frame before the body is 19 bytes: eight 0xFF, the device number, 0xFE, two
            // length bytes, 0x7F, 0x05, 0x00 and the four bytes of SESSION_ID.
            pTagData = new List<byte>();

            for (int i = 0; i < 8; i++)
            {
                pTagData.Add(0xFF);
            }
            pTagData.Add(BitConverter.GetBytes(nDevNum)[0]);   //目标设备编号 –> 服务器的设备编号是0x01.
            pTagData.Add(0xFE);                          //帧命令号 –> 0xFE代表是发送数据
            // The length is 25 plus the body length, written in BitConverter byte order; with the
            // 36-byte body this is 61, which equals the frame length this method returns.
            pTagData.Add(BitConverter.GetBytes((25 + PackMainDataLength))[0]);                  //主体长度 19（主体内除命令数据外其余部分长度，即主体长度）+ 6（命令数据长度，包含命令编号和数据长度）
            pTagData.Add(BitConverter.GetBytes((25 + PackMainDataLength))[1]);
            pTagData.Add(0x7F);                          //命令编号 –> 0x7F是服务器的数据消息 
            pTagData.Add(0x05);                          //命令数据长度  5（包含原路返回，源ID，源会话ID）（按照int计算的长度）
            pTagData.Add(0x00);                          //原路返回
            //PcId
            pTagData.AddRange(BitConverter.GetBytes(SESSION_ID));//会话ID	
            //源ID（参照下位机下发命令数据z）
            pTagData.AddRange(bytePackMainData);
            byte[] Crc32;
            // The CRC covers everything added so far: the 19 header bytes plus the body, which is
            // 55 bytes for a 36-byte body.
            Crc32 = BitConverter.GetBytes(DoGenerateWriteBufferCrc32(pTagData.ToArray(), 19 + PackMainDataLength));
            // Only the first four of the UInt64's eight bytes are appended. On a little-endian
            // platform these are the low 32 bits, which hold the CRC, since the final complement
            // also sets the upper 32 bits to ones.
            pTagData.Add(Crc32[0]);
            pTagData.Add(Crc32[1]);
            pTagData.Add(Crc32[2]);
            pTagData.Add(Crc32[3]);
            // The checksum covers the header, body and CRC, which is 59 bytes for a 36-byte body;
            // with the 0x5A tail the frame reaches 61 bytes.
            pTagData.Add(Crc8.DoCheckSum(pTagData.ToArray(), 19 + PackMainDataLength + 4));	//校验CheckSum
            pTagData.Add(0x5A);                          //帧尾命令号

            return pTagData.Count;
        }

        /// <summary>
        /// The register starts at all ones. For each byte it shifts right by 8 and XORs in the
        /// table entry chosen by the data byte XOR the register's low byte. Because the UInt64
        /// register's upper 32 bits stay zero until the final complement turns them to ones, only
        /// the low 32 bits carry the result.
        /// </summary>
        private static UInt64 DoGenerateWriteBufferCrc32(byte[] pData, int nNumOfBytes)
        {
            const UInt32 crcInit = 0xFFFFFFFF;

            UInt64 dwCrc32Reg = crcInit;//磅齐用的是0xffffffff

            //Calcluate CRC-32 for the fram data witout the terminator (0x5A)								
            for (int j = 0; j < nNumOfBytes; j++)
            {
                dwCrc32Reg = ((dwCrc32Reg >> 8) ^ g_dwCrc32Table[(pData[j]) ^ (dwCrc32Reg & 0xFF)]);
            }
            //Set one's compliment
            dwCrc32Reg = (~dwCrc32Reg);
            return dwCrc32Reg;
        }


        /// <summary>
        /// virMidNo goes to body byte 0, pos to byte 7 and the low byte of nLayerID to byte 5; only
        /// the low byte of nDevID enters the frame, so values above 255 are truncated.
        /// </summary>
        public static byte[] PackageDataWorkSupply(bool yesOrno, string strDevIP, int nLayerID, int nDevID, String strToolingType, byte pos = 0, byte virMidNo = 0x1F)
        {
            byte[] bMainData;
            PackMainData(yesOrno, nLayerID, out bMainData, pos, virMidNo);
            List<byte> pTagData;
            PackageData(out pTagData, bMainData, bMainData.Length, nDevID);
            // An extra 0x00 follows the 0x5A tail, making the frame 62 bytes for a 36-byte body.
            pTagData.Add(0x00);
            byte[] initData = pTagData.ToArray();
            // The two log lines differ only in the power-on or power-off wording chosen by
            // yesOrno.
            if (yesOrno)
            {
                LogFile.LogHit(String.Format("{0}给电,中位机Ip：{1}，发送码：{2}", strToolingType, strDevIP, BitConverter.ToString(initData)));
            }
            else
            {
                LogFile.LogHit(String.Format("{0}去电,中位机Ip：{1}，发送码：{2}", strToolingType, strDevIP, BitConverter.ToString(initData)));
            }
            return initData;
        }
    }
}
