/*
 * Response shapes for these calls: SelleTecResponse carries a code, a message and a request time
 * string, and SelleTecProcessValidResponse extends it with a device number, a channel number and
 * per-SFC TestError entries.
 */
namespace BatMes.Service.Model.Custom.VelteLin
{
    public class TestError
    {
        public string SFC { get; set; }
        public string Error { get; set; }
    }

    public class SelleTecProcessValidResponse : SelleTecResponse
    {
        public string DevNum { get; set; }

        public string ChannelNum { get; set; }

        public TestError[] TestErrors { get; set; }
    }

    public class SelleTecResponse
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public string RequestTime { get; set; }
    }
}
