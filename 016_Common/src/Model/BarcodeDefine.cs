using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BarcodeDefine
    {
        public byte DevType;
        public ushort DevID;
        public byte UnitID;
        public int ChlID;
        public string Barcode;
        public bool Retest;
        public string FormResult;
        public uint DevUid;
        public byte SubType;
        public string Remark = string.Empty;
        public string BdmsBarcode = string.Empty;
        public string BatteryMass;
        public int Index;
        public string Uid;
    }
}
