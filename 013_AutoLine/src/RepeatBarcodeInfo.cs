/*
 * Plain mutable record that ties a barcode to fixture, device, unit and channel IDs, with a flag
 * marking it as repeated. It holds no logic.
 */
namespace AutoLine
{
    public class RepeatBarcodeInfo
    {
        private int _FixtID;
        public int FixtID
        {
            get { return _FixtID; }
            set { _FixtID = value; }
        }
        private int _DevID;
        public int DevID
        {
            get { return _DevID; }
            set { _DevID = value; }
        }

        private int _UnitID;
        public int UnitID
        {
            get { return _UnitID; }
            set { _UnitID = value; }
        }
        private int _ChannelID;
        public int ChannelID
        {
            get { return _ChannelID; }
            set { _ChannelID = value; }
        }
        /// <summary>
        /// Null until set, since no default is given.
        /// </summary>
        private string _Barcode;
        public string Barcode
        {
            get { return _Barcode; }
            set { _Barcode = value; }
        }


        /// <summary>
        /// False until set, and the IDs likewise start at 0.
        /// </summary>
        private bool _IsRepeat;
        public bool IsRepeat
        {
            get { return _IsRepeat; }
            set { _IsRepeat = value; }
        }

    }
}
