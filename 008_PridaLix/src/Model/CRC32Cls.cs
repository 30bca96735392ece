/*
 * Computes the standard CRC-32 through a 256-entry table built once at type initialization, one
 * table lookup per input byte.
 */
namespace PridaLix
{
    /// <summary>CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) of the first nLen bytes</summary>
    public class CRC32Cls
    {
        private static readonly uint[] m_Table = MakeTable();

        private static uint[] MakeTable()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[i] = c;
            }
            return table;
        }

        public long GetCRC32Str(byte[] data, int nLen)
        {
            uint crc = 0xFFFFFFFFu;
            // An nLen longer than the array is clamped to its length. Zero or a negative length
            // processes no bytes and returns 0.
            int n = System.Math.Min(nLen, data.Length);
            for (int i = 0; i < n; i++)
                crc = m_Table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            // Final inversion; the uint widens to long and is never negative. The ASCII bytes
            // "123456789" give 0xCBF43926.
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
