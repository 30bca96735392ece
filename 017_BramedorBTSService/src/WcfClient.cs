/*
 * A generic WCF client for a service contract TService over net.tcp. The constructor fixes the
 * binding and the address once. Each UseService call then builds its own ChannelFactory and
 * channel, opens it, runs the given expression against the proxy, and closes or aborts both the
 * channel and the factory before the result is returned or an exception propagates.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;

namespace Bramedor.BTS.Service
{
    public class WcfClient<TService> where TService : class
    {
        /// <summary>
        /// Shared by every UseService call. The parameterless constructor leaves it null and the
        /// address empty.
        /// </summary>
        private readonly NetTcpBinding ws;

        /// <summary>
        /// Ip地址
        /// </summary>
        private readonly String tcpAddress = String.Empty;

        /// <summary>
        /// WCF客户端构造函数
        /// </summary>
        public WcfClient()
        { }

        /// <summary>
        /// ws://127.0.0.1:3311/ServiceTest/orders
        /// </summary>
        /// <param name="TCPStr">ip</param>
        public WcfClient(String tcpStr, TransferMode transferMode = TransferMode.Buffered)
        {
            this.tcpAddress = tcpStr;

            this.ws = new NetTcpBinding();

            this.ws.Security.Mode = SecurityMode.None;
            this.ws.TransferMode = transferMode;

            this.ws.CloseTimeout = new TimeSpan(0, 1, 0);
            // Opening must finish within 5 seconds, while sends and closes get 1 minute and
            // receives 1 minute 1 second.
            this.ws.OpenTimeout = new TimeSpan(0, 0, 5);
            this.ws.ReceiveTimeout = new TimeSpan(0, 1, 1);
            this.ws.SendTimeout = new TimeSpan(0, 1, 0);

            // Size limits and reader quotas are all set to Int32.MaxValue so that large replies
            // are not cut off by default quotas.
            this.ws.MaxBufferSize = Int32.MaxValue;
            this.ws.MaxReceivedMessageSize = Int32.MaxValue;
            this.ws.MaxBufferPoolSize = Int32.MaxValue;

            this.ws.ReaderQuotas.MaxDepth = Int32.MaxValue;
            this.ws.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            this.ws.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            this.ws.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            this.ws.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
        }

        public TReturn UseService<TReturn>(Expression<Func<TService, TReturn>> operation)
        {
            // A new factory is created on every call, so no channel state carries over between
            // calls.
            ChannelFactory<TService> factory = new ChannelFactory<TService>(ws, tcpAddress);

            TService channel = factory.CreateChannel();
            IClientChannel proxy = (IClientChannel)channel;
            TReturn result;
            try
            {
                proxy.Open();

                // The expression is compiled again on every call and then invoked with the live
                // channel. Exceptions from the operation propagate after the finally block has
                // cleaned up.
                var func = operation.Compile();
                result = func(channel);
            }
            finally
            {
                try
                {
                    // A faulted channel cannot be closed gracefully, so it is aborted instead.
                    if (proxy.State != CommunicationState.Faulted)
                    {
                        proxy.Close();
                    }
                    else
                    {
                        proxy.Abort();
                    }
                }
                catch
                {
                    // If Close itself throws, for example on a timeout, Abort still releases the
                    // channel, and the original exception, if any, is not hidden.
                    proxy.Abort();
                }

                // The factory is closed after the channel, with Abort as the fallback if Close
                // fails.
                try
                {
                    factory.Close();
                }
                catch
                {
                    factory.Abort();
                }
            }
            return result;
        }
    }
}
