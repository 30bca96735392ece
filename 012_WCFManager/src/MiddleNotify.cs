/*
 * Hosts a WCF service over net.tcp and hands each incoming request to whichever handler is
 * subscribed to the matching event. One shared instance, reached through Instance, owns a single
 * ServiceHost. StartWcfService or OpenWcfService builds and opens that host, closing any earlier
 * one first, and ColseWCFService tears it down. Each request method passes its argument to its
 * event handler, waits for the result and returns it, or returns an empty default when nothing is
 * subscribed. TrayPutOK is the exception: it does not wait for its handler.
 */
using BatMes.Service.Device.Fc;
using Common;
using Bramedor.BTS.Service;
using Bramedor.BTS.Service.TELLETIA;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace WCFManager
{
    public class MiddleNotify
    {
        /// <summary>
        /// Set only after a successful Open and cleared by ColseWCFService; IsStartWCFServer reads
        /// it together with the host reference.
        /// </summary>
        private bool _IsStart = false;

        private static MiddleNotify mInstance = null;
        private static readonly object syncLock = new object();

        /// <summary>
        /// The only host this instance manages; it is replaced on each open and set to null on
        /// close.
        /// </summary>
        ServiceHost serviceHost = null;

        /// <summary>
        /// Created lazily with double-checked locking: the unlocked null test skips the lock once
        /// the instance exists, and the second test inside the lock stops two threads that both saw
        /// null from creating two instances.
        /// </summary>
        public static MiddleNotify Instance
        {
            get
            {
                if (mInstance == null)
                {
                    lock (syncLock)
                    {
                        if (mInstance == null)
                        {
                            mInstance = new MiddleNotify();
                        }
                    }
                }
                return mInstance;
            }
        }

        /// <summary>
        /// True only when a host exists and the last open succeeded; after ColseWCFService the null
        /// host makes it false whatever the flag holds.
        /// </summary>
        public bool IsStartWCFServer => serviceHost == null ? false : _IsStart;

        /// <summary>
        /// 开启WCF服务
        /// </summary>
        /// <param name="WCFBatteryBaseAddress"></param>
        /// <param name="WCFBatteryServiceAddress"></param>
        /// <returns></returns>
        public bool StartWcfService(string WCFBatteryBaseAddress, string WCFBatteryServiceAddress, byte nTransferMode = (byte)0)
        {
            try
            {
                // Registers the first type as the service type and the other two as endpoint
                // contracts, all at the same service address; OpenWcfService already catches its
                // own exceptions and returns false.
                return OpenWcfService(typeof(IBTSInterface), typeof(Bramedor.BTS.Service.IBTSService), typeof(IFcService), WCFBatteryBaseAddress, WCFBatteryServiceAddress, nTransferMode);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WCF服务启动失败:" + ex.ToString());
                return false;
            }
        }

        public bool OpenWcfService(Type NativeServiceMethodType,Type NativeServiceInterfaceType,Type RemoteServiceInterfaceType,
            string WCFBatteryBaseAddress,string WCFBatteryServiceAddress, byte nTransferMode = 0)
        {
            try
            {
                Uri baseAddress = null;
                // The base address must be an absolute URI; a malformed string throws
                // UriFormatException before the old host is touched, and the catch below turns it
                // into a false return.
                baseAddress = new Uri(WCFBatteryBaseAddress);
                // Any existing host is closed before it is replaced, so calling this again reopens
                // the service rather than adding a second listener.
                if (serviceHost != null)
                {
                    serviceHost.Close();
                }
                // 创建服务宿主，参数是某个wcf服务类的Type类型实例和baseAddress一个或多个基地址
                serviceHost = new ServiceHost(NativeServiceMethodType, baseAddress);

                //通过NetTcpBinding协议发送
                NetTcpBinding tcpBinding = new NetTcpBinding();
                //关闭安全模式
                tcpBinding.Security.Mode = SecurityMode.None;
                // TimeSpan arguments are hours, minutes, seconds: close 1 min 10 s, open 1 min 15
                // s, receive 1 min 20 s, send 1 min 30 s.
                tcpBinding.CloseTimeout = new TimeSpan(0, 1, 10);
                tcpBinding.OpenTimeout = new TimeSpan(0, 1, 15);
                tcpBinding.ReceiveTimeout = new TimeSpan(0, 1, 20);
                tcpBinding.SendTimeout = new TimeSpan(0, 1, 30);
                // Every size and reader quota is raised to int.MaxValue so that large messages are
                // not rejected by WCF's default limits.
                tcpBinding.MaxBufferSize = int.MaxValue;
                tcpBinding.MaxReceivedMessageSize = int.MaxValue;
                tcpBinding.MaxBufferPoolSize = int.MaxValue;
                tcpBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                tcpBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                tcpBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                tcpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                tcpBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

                // Maps the numeric mode: 1 streams both directions, 2 streams only requests and 3
                // only responses; 0 and any other value, e.g. 7, fall back to Buffered.
                switch (nTransferMode)
                {
                    case 1:
                        tcpBinding.TransferMode = TransferMode.Streamed;
                        break;
                    case 2:
                        tcpBinding.TransferMode = TransferMode.StreamedRequest;
                        break;
                    case 3:
                        tcpBinding.TransferMode = TransferMode.StreamedResponse;
                        break;
                    default:
                        tcpBinding.TransferMode = TransferMode.Buffered;
                        break;
                }

                serviceHost.AddServiceEndpoint(NativeServiceInterfaceType, tcpBinding, WCFBatteryServiceAddress);
                // The second contract is optional, and passing null registers just one endpoint;
                // both endpoints share the same binding and relative address.
                if (RemoteServiceInterfaceType != null)
                {
                    serviceHost.AddServiceEndpoint(RemoteServiceInterfaceType, tcpBinding, WCFBatteryServiceAddress);
                }

                ServiceMetadataBehavior smb = new ServiceMetadataBehavior();//创建一个关于WSDL的Behavior 
                // Publishes the service metadata over HTTP GET.
                smb.HttpGetEnabled = true;
                //http://server/servicename?WSDL就可以看到WSDL
                //添加MetaData
                serviceHost.Description.Behaviors.Add(smb);

                //启动服务
                serviceHost.Open();
                LogFile.LogHit("WCF服务启动成功.");
                // Reached only after Open succeeds, so a failed open leaves the flag as it was.
                _IsStart = true;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("OpenWcfService Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 关闭WCF服务
        /// </summary>
        /// <returns></returns>
        public bool ColseWCFService()
        {
            try
            {
                // Can be called repeatedly: with no host it just clears the flag and reports
                // success.
                if (serviceHost != null)
                {
                    serviceHost.Close();
                    LogFile.LogHit($"Wcf 停止服务");
                    // Clearing the reference makes IsStartWCFServer false and lets the next open
                    // skip the extra Close.
                    serviceHost = null;
                }
                _IsStart = false;
                return true;
            }
            catch (Exception ex)
            {
                // If Close throws, the host reference and the flag are kept and false is returned.
                LogFile.LogErr($"Wcf 异常停止:{ex}");
                return false;
            }
        }

        /// <summary>
        /// Each of these events should have at most one subscriber, because delegate BeginInvoke
        /// throws ArgumentException when the invocation list holds more than one target.
        /// </summary>
        public event Action<int, string, int, int> OnTrayInDone;//other-MES
        public event Func<TestSetting, ServiceResult> GetStartTestInfo;
        public event Func<MesResult, ServiceResult> GetActScanReslut;
        public event Func<int, ServiceResult> GetActScanHeartBeat;
        public event Func<ServiceResult> GetActScanTempInfo;
        public event Func<string, string> GetStart;

        public event Func<ServiceResult> GetDevOnline;
        public event Func<ServiceResult> GetChlData;

        /// <summary>
        /// WCF接口
        /// </summary>
        /// <param name="FixID">表示工步（针对设备）道次计、TESTER号，是绝对的的设备号</param>
        /// <param name="trayCode">下线的工序Tray Code</param>
        /// <param name="opsID">下线工序号</param>
        /// <param name="times">测试次数，没啥用，车间说要多传</param>
        public void TrayPutOK(int FixID, string trayCode, int opsID, int times)
        {
            // Starts the handler on a thread-pool thread and returns at once; EndInvoke is never
            // called, so the caller gets neither a result nor an exception from the handler.
            OnTrayInDone?.BeginInvoke(FixID, trayCode, opsID, times, null, null);
        }

        public ServiceResult GetStartinfo(TestSetting info)
        {
            if (GetStartTestInfo != null)
            {
                // BeginInvoke followed at once by EndInvoke blocks the calling thread until the
                // handler finishes, and EndInvoke rethrows any exception from the handler to the
                // caller.
                var r = GetStartTestInfo.BeginInvoke(info, null, null);
                ServiceResult all = GetStartTestInfo.EndInvoke(r);
                return all;
            }
            // With no subscriber the caller gets a newly constructed default result.
            return new ServiceResult();
        }


        public ServiceResult GetReslut(MesResult info)
        {
            if (GetActScanReslut != null)
            {
                var r = GetActScanReslut.BeginInvoke(info, null, null);
                ServiceResult all = GetActScanReslut.EndInvoke(r);
                return all;
            }
            return new ServiceResult();
        }

        public ServiceResult<int> HeartBeat(int beatCount)
        {
            if (GetActScanHeartBeat != null)
            {
                var r = GetActScanHeartBeat.BeginInvoke(beatCount, null, null);
                // The event is typed to return ServiceResult, so this cast requires the handler to
                // actually return a ServiceResult<int>; otherwise InvalidCastException reaches the
                // caller.
                ServiceResult<int> all = (ServiceResult<int>)GetActScanHeartBeat.EndInvoke(r);
                return all;
            }
            return new ServiceResult<int>();
        }

        public ServiceResult<Dictionary<string, CellInfo>> CellsInfo()
        {
            if (GetActScanTempInfo != null)
            {
                var r = GetActScanTempInfo.BeginInvoke(null, null);
                // Same cast rule: the handler must return a ServiceResult<Dictionary<string,
                // CellInfo>>.
                ServiceResult<Dictionary<string, CellInfo>> all = (ServiceResult<Dictionary<string, CellInfo>>)GetActScanTempInfo.EndInvoke(r);
                return all;
            }
            return new ServiceResult<Dictionary<string, CellInfo>>();
        }

        public string GetDataInfo(string str)
        {
            if (GetStart != null)
            {
                var r = GetStart.BeginInvoke(str, null, null);
                return GetStart.EndInvoke(r);
            }
            // The literal string "false" is the reply when nothing is subscribed.
            return "false";
        }

        public ServiceResult<Dictionary<string, bool>> GetDevStatus()
        {
            if (GetDevOnline != null)
            {
                var r = GetDevOnline.BeginInvoke(null, null);
                // The handler must return a ServiceResult<Dictionary<string, bool>>, or the cast
                // throws.
                ServiceResult<Dictionary<string, bool>> r_ = (ServiceResult<Dictionary<string, bool>>)GetDevOnline.EndInvoke(r);
                return r_;
            }
            return new ServiceResult<Dictionary<string, bool>>();
        }
        public ServiceResult<List<DevProInfos>> GetChlDataN()
        {
            if (GetChlData != null)
            {
                var r = GetChlData.BeginInvoke(null, null);
                // The handler must return a ServiceResult<List<DevProInfos>>, or the cast throws.
                ServiceResult<List<DevProInfos>> r_ = (ServiceResult<List<DevProInfos>>)GetChlData.EndInvoke(r);
                return r_;
            }
            return new ServiceResult<List<DevProInfos>>();
        }
    }
}
