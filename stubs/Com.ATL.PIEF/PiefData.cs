// Stand-in for the PIEF data records of Com.ATL.PIEF (customer PIEF/BIS interface library): the file, cell and base records the callers fill.
namespace Com.ATL.PIEF
{
    /// <summary>
    /// One test data file (one layer of a fixture) as reported to PIEF.
    /// </summary>
    public class PiefFileData
    {
        public int CELL_COUNT_TEST { get; set; }

        public string DEVICE_NO { get; set; }

        public string START_TIME { get; set; }

        public string END_TIME { get; set; }

        public string FILE_NAME { get; set; }

        public string MACHINE_NO { get; set; }

        public string OVER_FLAG { get; set; }

        public string PATH { get; set; }

        public string SCHEDULE { get; set; }

        public string TEST_NAME { get; set; }

        public string TEST_TYPE { get; set; }

        public int ZONE_NO { get; set; }

        public string MI_PACKAGE_NO { get; set; }
    }

    /// <summary>
    /// One cell of a test data file: its barcode and channel index.
    /// </summary>
    public class PiefCellData
    {
        public string CELL_NAME { get; set; }

        public int CHANNEL_INDEX { get; set; }
    }

    /// <summary>
    /// Base data record of PIEF (the callers create it only).
    /// </summary>
    public class PiefBaseData
    {
    }
}
