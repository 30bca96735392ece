using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        // DZDS_DCIR_S7: 启动后通知 PLC 测试中/测试完成 (同 WH_LT_AutoSetTesting / WH_LT_AutoSetTestingFinish)

        //通知PLC Testing地址状态
        // DZDS_DCIR_S7AddrDic has no "testing" entry; StartOrMtselSignalAddr (接收信号) is the signal that
        // the test has been received and runs.
        public void DZDS_DCIR_S7SetTesting(int cellNo, bool flag)
        {
            if (!_config.EnablePLC)
                return;

            WriteBoolToPlcSiemensS7(DZDS_DCIR_S7AddrDic[DZDS_DCIR_S7_SignalName.StartOrMtselSignalAddr], flag, cellNo);
        }

        //通知PLC测试完成地址状态
        // The finish of the test is the fixture going off line, LineDownAddr (下线).
        public void DZDS_DCIR_S7SetTestingFinish(int cellNo, bool flag)
        {
            if (!_config.EnablePLC)
                return;

            WriteBoolToPlcSiemensS7(DZDS_DCIR_S7AddrDic[DZDS_DCIR_S7_SignalName.LineDownAddr], flag, cellNo);
        }
    }
}
