/*
 * Hosts a WCF service over NetTcpBinding and forwards request strings to whatever subscribes to
 * GetStart. Instance returns one shared object created on first use. OpenWcfService builds and
 * opens the ServiceHost, replacing any earlier one, and ColseWCFService closes it.
 * IsStartWCFServer reports the state from the host field and _IsStart together, and GetDataInfo
 * runs the GetStart handler and waits for its string reply.
 */
namespace BTS.PipeAPI
{
    using Common;
    using System;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    public class WcfServiceNotify
    {
        private static readonly object syncLock = new object();
        private static WcfServiceNotify mInstance = null;
        private bool _IsStart;
        /// <summary>
        /// WCFApiManager attaches GetStartData here once the service has opened.
        /// </summary>
        public event Func<string, string> GetStart;

        /// <summary>
        /// BeginInvoke followed at once by EndInvoke blocks the caller until the handler returns
        /// and rethrows any exception the handler raised. With no subscriber, the literal "false"
        /// is returned as the reply.
        /// </summary>
        public string GetDataInfo(string str)
        {
            if (this.GetStart != null)
            {
                IAsyncResult asyncResult = this.GetStart.BeginInvoke(str, null, null);
                return this.GetStart.EndInvoke(asyncResult);
            }
            return "false";
        }

        /// <summary>
        /// The lock is taken on every read, so threads that race on first use still get the same
        /// object.
        /// </summary>
        public static WcfServiceNotify Instance
        {
            get
            {
                lock (syncLock)
                {
                    if (mInstance == null)
                    {
                        mInstance = new WcfServiceNotify();
                    }
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Checks the host first, so this reads false before the first OpenWcfService call and
        /// after a successful close.
        /// </summary>
        public bool IsStartWCFServer
        {
            get
            {
                if (this.serviceHost == null)
                {
                    return false;
                }
                return this._IsStart;
            }
        }

        /// <summary>
        /// Closes any existing host before building a new one, so a second call replaces the
        /// service. The timeouts are 1m10s for close, 1m15s for open, 1m20s for receive and 1m30s
        /// for send, and every size and reader quota is raised to int.MaxValue. On any exception it
        /// logs and returns false, leaving _IsStart at its earlier value.
        /// </summary>
        public bool OpenWcfService(Type NativeServiceMethodType, Type NativeServiceInterfaceType, Type RemoteServiceInterfaceType, string WCFBatteryBaseAddress, string WCFBatteryServiceAddress, byte nTransferMode = 0)
        {
            try
            {
                Uri baseAddress = null;
                baseAddress = new Uri(WCFBatteryBaseAddress);
                if (this.serviceHost != null)
                {
                    this.serviceHost.Close();
                }
                this.serviceHost = new ServiceHost(NativeServiceMethodType, new Uri[] { baseAddress });
                NetTcpBinding binding = new NetTcpBinding();
                binding.Security.Mode = SecurityMode.None;
                binding.CloseTimeout = new TimeSpan(0, 1, 10);
                binding.OpenTimeout = new TimeSpan(0, 1, 15);
                binding.ReceiveTimeout = new TimeSpan(0, 1, 20);
                binding.SendTimeout = new TimeSpan(0, 1, 30);
                binding.MaxBufferSize = 0x7fffffff;
                binding.MaxReceivedMessageSize = 0x7fffffffL;
                binding.MaxBufferPoolSize = 0x7fffffffL;
                binding.ReaderQuotas.MaxDepth = 0x7fffffff;
                binding.ReaderQuotas.MaxArrayLength = 0x7fffffff;
                binding.ReaderQuotas.MaxBytesPerRead = 0x7fffffff;
                binding.ReaderQuotas.MaxStringContentLength = 0x7fffffff;
                binding.ReaderQuotas.MaxNameTableCharCount = 0x7fffffff;
                // A value of 1, 2 or 3 picks Streamed, StreamedRequest or StreamedResponse
                // respectively; 0 or any other value gives Buffered.
                switch (nTransferMode)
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
                this.serviceHost.AddServiceEndpoint(NativeServiceInterfaceType, binding, WCFBatteryServiceAddress);
                if (RemoteServiceInterfaceType != null)
                {
                    this.serviceHost.AddServiceEndpoint(RemoteServiceInterfaceType, binding, WCFBatteryServiceAddress);
                }
                // Metadata is served by HTTP GET, which WCF binds to the HTTP base address given
                // to the host, separate from the net.tcp endpoint address.
                ServiceMetadataBehavior behavior = new ServiceMetadataBehavior();
                behavior.HttpGetEnabled = true;
                this.serviceHost.Description.Behaviors.Add(behavior);
                this.serviceHost.Open();
                LogFile.LogHit("WCF服务启动成功.");
                this._IsStart = true;
                return true;
            }
            catch (Exception exception)
            {
                LogFile.LogErr("OpenWcfService Exception:" + exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// The host field is cleared only after Close succeeds; if Close throws, the method returns
        /// false and both the host and _IsStart stay as they were.
        /// </summary>
        public bool ColseWCFService()
        {
            try
            {
                if (this.serviceHost != null)
                {
                    this.serviceHost.Close();
                    LogFile.LogHit("Wcf 停止服务");
                    this.serviceHost = null;
                }
                this._IsStart = false;
                return true;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("Wcf 异常停止:{0}", exception));
                return false;
            }
        }
        /// <summary>
        /// Current host; null before the first open and after a successful close.
        /// </summary>
        private ServiceHost serviceHost;
    }

    /// <summary>
    /// Service contract with a single operation that takes a string and returns one; WCFApiManager
    /// registers it as the endpoint contract.
    /// </summary>
    [ServiceContract]
    public interface IGetAPIStart
    {
        [OperationContract]
        string GetData(string str);
    }
}
