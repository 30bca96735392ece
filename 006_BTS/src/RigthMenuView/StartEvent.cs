/*
 * Event data for a floor start, carrying the sending client, the step, the device type and ID, and
 * the barcodes of the channels to start.
 */
using System;
using System.Collections.Generic;
using Common;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 按层启动的启动事件：发送的客户端、工步、设备和要启动通道的条码
    /// </summary>
    public class StartEvent : EventArgs
    {
        public Network.Client Client;
        public Step Stepp;
        public DevType.type DevTypee;
        public ushort DevID;
        public List<BarcodeDefine> ListBarcode = new List<BarcodeDefine>();
    }
}
