/*
 * Client side of the dispatch system: each public method wraps one IWCSService operation in a
 * lambda and passes it to Call. Call picks the per-call address if it is not blank, otherwise the
 * constructor's. It builds a fresh ChannelFactory with the shared NetTcpBinding, runs the
 * operation, and turns the ServiceResult into a WcfReturnResult. Methods that fetch data copy the
 * reply's Data into a local inside the lambda and write the ref argument only when that Data is
 * not null. A failed call or an empty reply therefore leaves the caller's value as it was. The
 * only state kept between calls is the read-only default address.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Bramedor.BTS.Service;
using Common;

namespace WCFManager
{
    /// <summary>
    /// 调度系统 (WCS) 的 WCF 客户端: 每个调用向调度地址的 IWCSService 发一次请求,
    /// 结果码与说明放在 WcfReturnResult 中, 应答数据经 ref 参数带回.
    /// 调用时给出的地址优先, 为空时用构造时的地址.
    /// </summary>
    public class IWCSInterface
    {
        /// <summary>
        /// 调度结果码 (与 Bramedor.BTS.Service.ResultCode 同值)
        /// </summary>
        public enum ResultCodeType
        {
            /// <summary>
            /// The members take ResultCode's values, so Call can cast a reply's Code straight to
            /// this enum.
            /// </summary>
            Success = ResultCode.Success,
            Failure = ResultCode.Failure,
            Exception = ResultCode.Exception,
            /// <summary>
            /// 同 Success (AutoLinePlus 的写法)
            /// </summary>
            Succeed = Success,
        }

        /// <summary>
        /// 一次调用的结果
        /// </summary>
        public struct WcfReturnResult
        {
            /// <summary>
            /// Stays Exception when Call catches an error; otherwise it carries the service's own
            /// code.
            /// </summary>
            public ResultCodeType resultCode;
            public string resultMessage;
        }

        /// <summary>
        /// Fallback target, used by Call when the per-call address is null, empty or whitespace.
        /// </summary>
        private readonly string _serviceAddress;

        /// <summary>
        /// Starts with an empty default address, so calls that pass no address have no fallback
        /// target.
        /// </summary>
        public IWCSInterface()
            : this(string.Empty)
        {
        }

        public IWCSInterface(string serviceAddress)
        {
            _serviceAddress = serviceAddress;
        }

        /// <summary>
        /// Succeed has the same value as Success, so both count as success here.
        /// </summary>
        public bool IsResultSuccess(ResultCodeType code)
        {
            return code == ResultCodeType.Success;
        }

        /// <summary>
        /// 请求出盘 (OutReady)
        /// </summary>
        /// <param name="normalTray">true 为产品托盘, false 为校准托盘</param>
        public bool SendOutPutCmdToM2DPL(string cell, string trayCode, string address, bool normalTray, int transferMode = 0)
        {
            // true sends TrayType.Normal and false sends TrayType.Calibration. Only success is
            // returned, so the message is dropped.
            WcfReturnResult r = Call(address, transferMode, s => s.OutReady(cell, normalTray ? TrayType.Normal : TrayType.Calibration, trayCode, string.Empty));
            return IsResultSuccess(r.resultCode);
        }

        /// <summary>
        /// 取托盘信息 (托盘码与各位置电池码)
        /// </summary>
        public WcfReturnResult TrayInfoResult(string cell, ref TrayInfo trayInfo, string address, int transferMode = 0)
        {
            TrayInfo data = null;
            // The lambda stores Data in a local before returning the reply, because Call itself
            // only keeps Code and Message.
            WcfReturnResult r = Call(address, transferMode, s => { var x = s.TrayInfo(cell); data = x.Data; return x; });
            // trayInfo is replaced whenever Data came back non-null, even if the code is not
            // Success.
            if (data != null)
            {
                trayInfo = data;
            }
            return r;
        }

        /// <summary>
        /// 取库位各通道的状态
        /// </summary>
        public WcfReturnResult ChannelStatusWithBatmesResult(string cell, ref Dictionary<int, ChannelStatus> dicStatus, string address, int transferMode = 0)
        {
            Dictionary<int, ChannelStatus> data = null;
            WcfReturnResult r = Call(address, transferMode, s => { var x = s.ChannelStatusWithBatmes(cell); data = x.Data; return x; });
            if (data != null)
            {
                dicStatus = data;
            }
            return r;
        }

        /// <summary>
        /// 按工序取工艺文件
        /// </summary>
        public WcfReturnResult TestFileWithBatmesResult(string ops, ref FileSetting fileSetting, string address, int transferMode = 0)
        {
            FileSetting data = null;
            WcfReturnResult r = Call(address, transferMode, s => { var x = s.TestFileWithBatmes(ops); data = x.Data; return x; });
            if (data != null)
            {
                fileSetting = data;
            }
            return r;
        }

        /// <summary>
        /// 按库位从 ATL MES 取工艺文件
        /// </summary>
        public WcfReturnResult fnTestFileWithAtlMes(string cell, ref FileSetting fileSetting, string address, int transferMode = 0)
        {
            FileSetting data = null;
            WcfReturnResult r = Call(address, transferMode, s => { var x = s.TestFileWithAtlMes(cell); data = x.Data; return x; });
            if (data != null)
            {
                fileSetting = data;
            }
            return r;
        }

        /// <summary>
        /// 测试完成 (ATL MES 结果)
        /// </summary>
        public WcfReturnResult fnTestFinishWithAtlMes(Bramedor.BTS.Service.TELLETIA.TestResult testResult, string address, int transferMode = 0)
        {
            // Takes the TELLETIA TestResult type, which differs from the TestResult that
            // fnGetFinishTest sends.
            return Call(address, transferMode, s => s.TestFinishWithAtlMes(testResult));
        }

        /// <summary>
        /// 测试完成
        /// </summary>
        public WcfReturnResult fnGetFinishTest(TestResult testResult, string address, int transferMode = 0)
        {
            return Call(address, transferMode, s => s.TestFinish(testResult));
        }

        /// <summary>
        /// 接触检测完成
        /// </summary>
        public WcfReturnResult fnGetContactTest(string cell, bool result, string message, string address, int transferMode = 0)
        {
            return Call(address, transferMode, s => s.ContactFinish(cell, result, message));
        }

        /// <summary>
        /// 库位报警
        /// </summary>
        public WcfReturnResult fnGetAlarm(string cell, string code, string message, string address, int transferMode = 0)
        {
            return Call(address, transferMode, s => s.CellAlarm(cell, code, message));
        }

        /// <summary>
        /// 夹具报警 (库位为夹具号), 发往构造时的地址
        /// </summary>
        public WcfReturnResult fnAlarmValue(int nFixID, string code, string message)
        {
            // A null address sends the call to the constructor's address with buffered transfer.
            // The fixture number becomes the cell string, e.g. 7 gives "7".
            return Call(null, 0, s => s.CellAlarm(nFixID.ToString(), code, message));
        }

        /// <summary>
        /// 校准/清洁完成
        /// </summary>
        public WcfReturnResult fnGetCalibrationOrCleanTest(Bramedor.BTS.Service.RALLEDOR.CaliResult caliResult, string address, int transferMode = 0)
        {
            return Call(address, transferMode, s => s.CaliFinishWithRALLEDOR(caliResult));
        }

        private WcfReturnResult Call(string address, int transferMode, Func<IWCSService, ServiceResult> call)
        {
            // Defaults to Exception, so any path that throws before the code is set returns
            // Exception.
            WcfReturnResult result = new WcfReturnResult { resultCode = ResultCodeType.Exception };
            string url = string.IsNullOrWhiteSpace(address) ? _serviceAddress : address;
            ChannelFactory<IWCSService> factory = null;
            try
            {
                // A new factory is built and torn down for every call; none is reused.
                factory = new ChannelFactory<IWCSService>(CreateBinding(transferMode), new EndpointAddress(url));
                ServiceResult r = call(factory.CreateChannel());
                // A code with no named member is still cast through, and IsResultSuccess then
                // reports failure.
                result.resultCode = (ResultCodeType)r.Code;
                result.resultMessage = r.Message;
                // Close is only reached when the call succeeded.
                factory.Close();
            }
            catch (Exception ex)
            {
                // Abort rather than Close, because closing a faulted factory can throw again; the
                // factory is null here if its constructor threw.
                factory?.Abort();
                result.resultMessage = ex.Message;
                // The log keeps the full exception with the URL, while the result only carries its
                // message.
                LogFile.LogErr(string.Format("WCS {0}: {1}", url, ex));
            }
            return result;
        }

        /// <summary>
        /// 与本机服务 (MiddleNotify) 相同的 NetTcpBinding: 无安全, 传输模式 0 缓冲/1 流/2 请求流/3 应答流
        /// </summary>
        private static NetTcpBinding CreateBinding(int transferMode)
        {
            NetTcpBinding binding = new NetTcpBinding();
            // Security is off on both ends, and the quotas are raised to int.MaxValue. Large
            // replies such as FileSetting then do not hit the default 64 KB message limit.
            // Buffered mode needs MaxBufferSize equal to MaxReceivedMessageSize.
            binding.Security.Mode = SecurityMode.None;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            // Any transferMode other than 1, 2 or 3 (e.g. 0, 5 or -1) falls to Buffered.
            switch (transferMode)
            {
                case 1:
                    binding.TransferMode = TransferMode.Streamed;
                    break;
                case 2:
                    binding.TransferMode = TransferMode.StreamedRequest;
                    break;
                case 3:
                    binding.TransferMode = TransferMode.StreamedResponse;
                    break;
                default:
                    binding.TransferMode = TransferMode.Buffered;
                    break;
            }
            return binding;
        }
    }
}
