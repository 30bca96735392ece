/*
 * A NegaPressCali variant for 3PT-type fixtures that overrides only the high-vacuum valve control.
 * Valve state comes from dev.Plc3PT.ListStatus at this fixture's index, not from a bit offset.
 * Each failure string starts with "ng@". A command goes to _client only when the requested state
 * differs from the reported one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;
using Common.Resource;

namespace AutoLine.NegativePressCali
{
    public class OneKeyVacuum3PT : NegaPressCali
    {
        /// <summary>
        /// Designer container released in Dispose; it stays null unless InitializeComponent runs.
        /// </summary>
        private IContainer components = null;

        public OneKeyVacuum3PT(SystemSet.StartMode startMode)
            : base(startMode)
        {

        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override string OpenHighVacuum()
        {
            string str = "";
            try
            {
                str = SendBedCtrl(Device.PlcLY3PTItem.type.高真空阀, PlcStatus.CtrlType.高真空阀, Resource.Resource.highVacuum, true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开高真空异常：" + ex.Message);
            }
            return str;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override string CloseHighVacuum()
        {
            string str = "";
            try
            {
                str = SendBedCtrl(Device.PlcLY3PTItem.type.高真空阀, PlcStatus.CtrlType.高真空阀, Resource.Resource.highVacuum, false); //20200519
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合高真空异常：" + ex.Message);
            }
            return str;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sType"></param>
        /// <param name="ctrlType"></param>
        /// <param name="strCtrlType"></param>
        /// <param name="bOpen"></param>
        /// <returns></returns>
        protected override string SendBedCtrl(object sType, PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen) //20200519
        {
            string str = "";
            try
            {
                // Only a boxed Device.PlcLY3PTItem.type is accepted; anything else returns ng@
                // plus the type error and sends nothing.
                Device.PlcLY3PTItem.type? st = sType as Device.PlcLY3PTItem.type?;
                if (st == null)
                {
                    str = "ng@" + String.Format(Resource.Resource.plcTypeErr);
                    return str;
                }

                string strOpen = Resource.Resource.Open;
                if (!bOpen)
                    strOpen = Resource.Resource.close;
                Device dev = Dev;
                if (dev == null)
                {
                    return "ng@" + String.Format(Resource1.empty, "dev");
                }

                // Enable true means the valve is reported open. A command is sent only for
                // open-while-closed or close-while-open, and only those two messages get the
                // success suffix; the other two cases just print tip3 or tip4.
                if (dev.Plc3PT.ListStatus[this._fixIndexInDev].Enable(st.Value)) //打开时 电磁阀未打开
                {
                    if (!bOpen)
                    {
                        str = String.Format(Resource2.sendBedCtrlTip1, strOpen, strCtrlType) + " " + Resource.Resource.success;
                        OutPrintStr(str);
                        _client.SendBedCtrl(this.DeviceType, DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen); //17:55:54
                    }
                    else
                    {
                        str = String.Format(Resource2.sendBedCtrlTip3, strCtrlType, strOpen, strCtrlType);//18:05:33
                        OutPrintStr(str);
                    }
                }
                else //关闭时  电磁阀打开
                {
                    if (bOpen)
                    {
                        str = String.Format(Resource2.sendBedCtrlTip1, strOpen, strCtrlType) + " " + Resource.Resource.success;
                        OutPrintStr(str);
                        _client.SendBedCtrl(this.DeviceType, DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);//18:10:28
                    }
                    else
                    {
                        str = String.Format(Resource2.sendBedCtrlTip4, strCtrlType, strOpen, strCtrlType);//18:07:20
                        OutPrintStr(str);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // An exception returns ng@ followed by the exception message, so the caller sees
                // the failure in the returned string.
                return "ng@" + ex.Message;
            }
            return str;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "OneKeyVacuum";
        }
    }
}
