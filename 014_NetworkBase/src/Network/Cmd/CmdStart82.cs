/*
 * Starts BTS82 channels with the inherited CmdStart80 sequence and adds only the
 * AllowStartConfirm82 property. No sending step is overridden.
 */
namespace Network
{
    /// <summary>
    /// 旧协议(BTS82)启动：同 CmdStart80，工步前下发 DBC/SMBUS(SetSmbusAndDBC)，支持启动工步组(SetChlStep)
    /// </summary>
    public class CmdStart82 : CmdStart80
    {
        /// <summary>中位机启动后回启动确认(0x80E3)，成功事件由启动确认回应发出</summary>
        public bool AllowStartConfirm82 { get; set; }

        public CmdStart82(OnLineInterface netWork)
            : base(netWork)
        {
        }
    }
}
