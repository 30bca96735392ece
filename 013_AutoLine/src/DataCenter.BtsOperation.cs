/*
 * Holds one cell's name and its channel index; the index starts at 0, the name stays null until
 * set, and neither value is checked.
 */
using Bramedor.BTS.Service;
using System;

namespace AutoLine
{
    [Serializable]
    public class CellData
    {
        private string _cellName;
        private int _channelIndex = 0;

        
        public string CellName
        {
            get { return _cellName; }
            set { _cellName = value; }
        }

        public int ChannelIndex
        {
            get { return _channelIndex; }
            set { _channelIndex = value; }
        }
    }
}
