using System;
using System.Collections.Generic;
using System.ServiceModel;
using Bramedor.BTS.Service;
using WCFManager;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// 调度系统 WCF 客户端 (012 IWCSInterface): 请求发到调度地址, 应答数据与结果码带回.
    /// </summary>
    public class WcsClientTests
    {
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class FakeWcs : IWCSService
        {
            public string LastCell;
            public ServiceResult<TrayInfo> TrayInfo(string cell)
            {
                LastCell = cell;
                if (cell != "C01")
                {
                    return new ServiceResult<TrayInfo> { Code = ResultCode.Failure, Message = "no tray" };
                }
                return new ServiceResult<TrayInfo> { Code = ResultCode.Success, Data = new TrayInfo { TrayCode = "T1", Batteries = new Dictionary<int, string> { { 1, "B1" } } } };
            }
            public ServiceResult CaliFinishWithRALLEDOR(Bramedor.BTS.Service.RALLEDOR.CaliResult caliResult) { throw new NotSupportedException(); }
            public ServiceResult<FileSetting> TestFileWithAtlMes(string cell) { throw new NotSupportedException(); }
            public ServiceResult TestFinishWithAtlMes(Bramedor.BTS.Service.TELLETIA.TestResult testResult) { throw new NotSupportedException(); }
            public ServiceResult<bool> TrayValidWithBatmes(string trayCode, string ops) { throw new NotSupportedException(); }
            public ServiceResult<Dictionary<int, string>> TrayBatteriesWithBatmes(string trayCode) { throw new NotSupportedException(); }
            public ServiceResult<FileSetting> TestFileWithBatmes(string ops) { throw new NotSupportedException(); }
            public ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatusWithBatmes(string cell) { throw new NotSupportedException(); }
            public ServiceResult<Dictionary<string, BatteryResult>> TestResult(string cell, string[] batterycode) { throw new NotSupportedException(); }
            public ServiceResult ContactFinish(string cell, bool result, string message = "") { throw new NotSupportedException(); }
            public ServiceResult TestFinish(TestResult testResult) { throw new NotSupportedException(); }
            public ServiceResult OutReady(string cell, TrayType trayType, string trayCode, string ops) { throw new NotSupportedException(); }
            public ServiceResult CellAlarm(string cell, string code, string message = "") { throw new NotSupportedException(); }
            public ServiceResult CellFire(string cell, string code, string message = "") { throw new NotSupportedException(); }
        }

        [Fact]
        public void TrayInfoComesBackFromTheDispatchServiceAndFailureCodeIsKept()
        {
            string url = "net.tcp://127.0.0.1:" + new Random().Next(41000, 49000) + "/wcs";
            var fake = new FakeWcs();
            var binding = new NetTcpBinding();
            binding.Security.Mode = SecurityMode.None;
            var host = new ServiceHost(fake);
            host.AddServiceEndpoint(typeof(IWCSService), binding, url);
            host.Open();
            try
            {
                var client = new IWCSInterface();
                TrayInfo info = new TrayInfo();

                IWCSInterface.WcfReturnResult ok = client.TrayInfoResult("C01", ref info, url);
                IWCSInterface.WcfReturnResult fail = client.TrayInfoResult("C02", ref info, url);

                Assert.True(client.IsResultSuccess(ok.resultCode));
                Assert.Equal("T1", info.TrayCode);
                Assert.Equal("B1", info.Batteries[1]);
                Assert.Equal(IWCSInterface.ResultCodeType.Failure, fail.resultCode);
                Assert.Equal("no tray", fail.resultMessage);
            }
            finally
            {
                host.Abort();
            }
        }
    }
}
