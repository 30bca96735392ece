/*
 * Exposes the local WCF service (one instance per call, calls allowed to run concurrently) through
 * two contracts. Every operation except TestReadyWithFile hands its arguments to the shared
 * MiddleNotify.Instance and returns that handler's reply, so the real handling lives behind
 * MiddleNotify's events.
 */
using System.Collections.Generic;
using System.ServiceModel;
using BatMes.Service.Device.Fc;
using Bramedor.BTS.Service;
using Bramedor.BTS.Service.TELLETIA;

namespace WCFManager
{
    /// <summary>
    /// 本机 WCF 服务的实现 (StartWcfService 以它为服务类型): 每个调用转给 MiddleNotify 的事件, 由拉线工程处理
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class IBTSInterface : IBTSService, IFcService
    {
        public ServiceResult TestResultWithAtlMes(MesResult mesResult)
        {
            return MiddleNotify.Instance.GetReslut(mesResult);
        }

        public ServiceResult<long> Heartbeat(long time)
        {
            // MiddleNotify's heartbeat takes an int, so the long time is cast down to int before
            // the call.
            ServiceResult<int> r = MiddleNotify.Instance.HeartBeat((int)time);
            // Repackages the int reply as the contract's long reply, copying code and message and
            // widening Data.
            return new ServiceResult<long> { Code = r.Code, Message = r.Message, Data = r.Data };
        }

        public ServiceResult<Dictionary<string, CellInfo>> CellsInfo()
        {
            return MiddleNotify.Instance.CellsInfo();
        }

        public ServiceResult TestReady(TestSetting testSetting)
        {
            return MiddleNotify.Instance.GetStartinfo(testSetting);
        }

        /// <summary>
        /// 本机不接收带文件的启动 (MiddleNotify 没有对应的处理), 回复失败
        /// </summary>
        public ServiceResult TestReadyWithFile(FileSetting fileSetting)
        {
            // Answers directly with a Failure result and never reaches MiddleNotify.
            return new ServiceResult { Code = ResultCode.Failure, Message = "TestReadyWithFile is not supported" };
        }

        public ServiceResult<Dictionary<string, bool>> CheckDeviceOn()
        {
            return MiddleNotify.Instance.GetDevStatus();
        }

        public ServiceResult<List<DevProInfos>> ChemicalDevProInfo()
        {
            return MiddleNotify.Instance.GetChlDataN();
        }

        public void TrayPutOK(int FixID, string trayCode, int opsID, int times)
        {
            // The contract returns void, so nothing is reported back to the caller.
            MiddleNotify.Instance.TrayPutOK(FixID, trayCode, opsID, times);
        }
    }
}
