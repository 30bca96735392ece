using System.Text;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>Common pieces the production line (013) needs: frame checksum, Plus log text.</summary>
    public class AutoLineCommonPartsTests
    {
        [Fact]
        public void Crc8_GivesTheStandardCheckValue()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xF4, Crc8.DoCheckSum(data, data.Length));
            // only the first nLen bytes count
            Assert.Equal(Crc8.DoCheckSum(data, 4), Crc8.DoCheckSum(Encoding.ASCII.GetBytes("1234"), 4));
        }

        [Fact]
        public void DevLogItem_PlusText_FillsAllFiveValues()
        {
            DevLogItem item = new DevLogItem(7) { LogDescribe = "{0}-{4}" };
            Assert.Equal("1-5", item.Text(7, default(SysConfigParam.Language_Tpye), 1, 2, 3, 4, 5, SystemSet.StartMode.Undefine));
        }
    }
}
