/*
 * Node types for the calibration device tree: devices, lower boxes, calibration channels, address
 * nodes for the temperature calibrator, the direct multimeter and the DLB meter, and three fixed
 * group nodes. Each item node keeps its object in a field and also in Tag. ToString returns the
 * node's label and returns an empty string when the object is null.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.UserInterface.上位机校准平台.UI
{
    /// <summary>设备树的设备(中位机下的设备)节点: 文本为 IP-设备号</summary>
    public class DevNode : TreeNode
    {
        public Device dev;

        public DevNode(Device device)
        {
            dev = device;
            // Tag holds the same object, so code that only sees a TreeNode can get the device
            // back.
            Tag = device;
        }

        public override string ToString()
        {
            // When IP is empty, SvrIP is used instead; for example, a device with ID 3 gives
            // "<address>-3".
            return dev == null ? string.Empty : string.Format("{0}-{1}", string.IsNullOrEmpty(dev.IP) ? dev.SvrIP : dev.IP, dev.DevID);
        }
    }

    /// <summary>下位机(校准板/工装)节点</summary>
    public class BoxNode : TreeNode
    {
        public CailBox box;

        public BoxNode(CailBox cailBox)
        {
            box = cailBox;
            Tag = cailBox;
        }

        public override string ToString()
        {
            // Shows the device ID, the lower box ID and the version string, e.g. "2-5 <version>".
            return box == null ? string.Empty : string.Format("{0}-{1} {2}", box.DevID, box.xwjID, box.strVerStr);
        }
    }

    /// <summary>校准通道节点</summary>
    public class CaliChlNode : TreeNode
    {
        public CaliChannel caliChl;

        public CaliChlNode(CaliChannel chl)
        {
            caliChl = chl;
            Tag = chl;
        }

        public override string ToString()
        {
            return caliChl == null ? string.Empty : caliChl.ToString();
        }
    }

    /// <summary>外设地址节点的基类: 文本为地址</summary>
    public class AddressNode : TreeNode
    {
        public string Address;

        public AddressNode(string strAddress)
        {
            Address = strAddress;
            // For address nodes, Tag is the address string itself.
            Tag = strAddress;
        }

        public override string ToString()
        {
            return Address;
        }
    }

    /// <summary>温度校验仪的 IP</summary>
    public class ConTempIPNode : AddressNode
    {
        public ConTempIPNode(string strIP) : base(strIP) { }
    }

    /// <summary>直连万用表的 IP</summary>
    public class ConMultIPNode : AddressNode
    {
        public ConMultIPNode(string strIP) : base(strIP) { }
    }

    /// <summary>DLB 电流表的串口(或 IP:端口)</summary>
    public class ConDLBNode : AddressNode
    {
        public ConDLBNode(string strPort) : base(strPort) { }
    }

    /// <summary>温度校验仪分组</summary>
    public class TemperatureInstrumentNode : TreeNode
    {
        /// <summary>
        /// Group nodes carry no object and return fixed text.
        /// </summary>
        public override string ToString() { return "JY-951"; }
    }

    /// <summary>直连万用表分组</summary>
    public class DirectlyConnectMultNode : TreeNode
    {
        public override string ToString() { return "Multimeter"; }
    }

    /// <summary>DLB 电流表分组</summary>
    public class DLBSerialPortNode : TreeNode
    {
        public override string ToString() { return "DLB-1000D"; }
    }
}
