// Stand-in for the Solace .NET messaging API (SolaceSystems.Solclient.Messaging): the factory, context,
// session, flow, queue and message members LGQMSManager calls. A session's Connect opens a TCP connection
// to its host (default SMF port 55555) and then fails, since this stand-in has no broker protocol: the
// caller sees the same exception as with no broker, and Send on an unconnected session fails too.
using System;
using System.Net.Sockets;

namespace SolaceSystems.Solclient.Messaging
{
    public enum SolLogLevel { Emergency, Alert, Critical, Error, Warning, Notice, Info, Debug }

    public enum MessageAckMode { AutoAck, ClientAck }

    public enum MessageDeliveryMode { Direct, Persistent, NonPersistent }

    public enum ReturnCode { SOLCLIENT_OK, SOLCLIENT_FAIL, SOLCLIENT_NOT_READY }

    /// <summary>Raised when an operation fails (as the real API throws it)</summary>
    public class OperationErrorException : Exception
    {
        public OperationErrorException(string message) : base(message) { }
    }

    public class ContextFactoryProperties
    {
        public SolLogLevel SolClientLogLevel { get; set; } = SolLogLevel.Notice;

        internal bool ToConsoleError { get; private set; }

        public void LogToConsoleError()
        {
            ToConsoleError = true;
        }
    }

    public class ContextProperties
    {
    }

    public class SessionProperties
    {
        public string Host { get; set; }
        public string VPNName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ClientName { get; set; }
        public int ConnectRetries { get; set; }
        public int ReconnectRetries { get; set; }
        public int ReconnectRetriesWaitInMsecs { get; set; }
        public int ConnectRetriesPerHost { get; set; }
        /// <summary>connect timeout (ms)</summary>
        public int ConnectTimeoutInMsecs { get; set; } = 3000;
    }

    public class FlowProperties
    {
        public MessageAckMode AckMode { get; set; } = MessageAckMode.AutoAck;
        public bool BindBlocking { get; set; } = true;
        public string Selector { get; set; }
    }

    public interface IDestination
    {
        string Name { get; }
    }

    public interface IQueue : IDestination
    {
    }

    public interface IMessage : IDisposable
    {
        byte[] BinaryAttachment { get; set; }
        long ADMessageId { get; }
        IDestination Destination { get; set; }
        MessageDeliveryMode DeliveryMode { get; set; }
        bool AckImmediately { get; set; }
        string CorrelationId { get; set; }
        IDestination ReplyTo { get; set; }
    }

    public class SessionEventArgs : EventArgs
    {
        public string Info { get; set; }
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(IMessage message) { Message = message; }

        public IMessage Message { get; }
    }

    public class FlowEventArgs : EventArgs
    {
        public string Info { get; set; }
    }

    public interface IFlow : IDisposable
    {
        ReturnCode Ack(long adMessageId);
    }

    public interface ISession : IDisposable
    {
        ReturnCode Connect();
        ReturnCode Send(IMessage message);
        IFlow CreateFlow(FlowProperties flowProperties, IDestination destination, object subscription,
            EventHandler<MessageEventArgs> messageEventHandler, EventHandler<FlowEventArgs> flowEventHandler);
    }

    public interface IContext : IDisposable
    {
        ISession CreateSession(SessionProperties sessionProperties, EventHandler<MessageEventArgs> messageEventHandler,
            EventHandler<SessionEventArgs> sessionEventHandler);
    }

    public class ContextFactory
    {
        public static ContextFactory Instance { get; } = new ContextFactory();

        private bool _init;

        public void Init(ContextFactoryProperties properties)
        {
            // The properties, including log level and console logging, are ignored here, whereas
            // the Solace API applies them when it initialises.
            _init = true;
        }

        public void Cleanup()
        {
            _init = false;
        }

        public IContext CreateContext(ContextProperties properties, EventHandler<ContextEventArgs> handler)
        {
            if (!_init)
            {
                throw new OperationErrorException("ContextFactory is not initialised");
            }
            return new Context();
        }

        public IQueue CreateQueue(string name)
        {
            return new Queue(name);
        }

        public IMessage CreateMessage()
        {
            return new Message();
        }
    }

    public class ContextEventArgs : EventArgs
    {
    }

    internal class Queue : IQueue
    {
        public Queue(string name) { Name = name ?? string.Empty; }

        public string Name { get; }
    }

    internal class Message : IMessage
    {
        public byte[] BinaryAttachment { get; set; }
        public long ADMessageId { get; set; }
        public IDestination Destination { get; set; }
        public MessageDeliveryMode DeliveryMode { get; set; }
        public bool AckImmediately { get; set; }
        public string CorrelationId { get; set; }
        public IDestination ReplyTo { get; set; }
        public void Dispose() { }
    }

    internal class Context : IContext
    {
        public ISession CreateSession(SessionProperties sessionProperties, EventHandler<MessageEventArgs> messageEventHandler,
            EventHandler<SessionEventArgs> sessionEventHandler)
        {
            // The message handler is dropped here, so no message ever reaches it, whereas in the
            // Solace API it receives the messages that arrive on the session.
            return new Session(sessionProperties, sessionEventHandler);
        }

        public void Dispose() { }
    }

    internal class Flow : IFlow
    {
        public ReturnCode Ack(long adMessageId)
        {
            // This stub always fails, whereas the Solace API acknowledges the guaranteed message
            // with that id and returns SOLCLIENT_OK.
            return ReturnCode.SOLCLIENT_FAIL;
        }

        public void Dispose() { }
    }

    internal class Session : ISession
    {
        private readonly SessionProperties _props;
        private readonly EventHandler<SessionEventArgs> _handler;
        private bool _connected;

        public Session(SessionProperties props, EventHandler<SessionEventArgs> handler)
        {
            _props = props ?? new SessionProperties();
            _handler = handler;
        }

        /// <summary>
        /// Host is "host[:port]" (port 55555 when none). The TCP connection is tried; with or without it
        /// no broker session comes up here, and the failure is thrown as the real API does.
        /// </summary>
        public ReturnCode Connect()
        {
            // This stub never reads the connect and reconnect retries, their wait, the VPN name,
            // user name, password or client name, whereas the Solace API uses them to retry the
            // connection and to log in to the broker.
            string host = (_props.Host ?? string.Empty).Trim();
            int port = 55555;
            int colon = host.LastIndexOf(':');
            if (colon > 0 && int.TryParse(host.Substring(colon + 1), out int p))
            {
                port = p;
                host = host.Substring(0, colon);
            }
            if (host.Length == 0)
            {
                throw new OperationErrorException("no host");
            }
            string reason;
            try
            {
                using (TcpClient tcp = new TcpClient())
                {
                    IAsyncResult ar = tcp.BeginConnect(host, port, null, null);
                    reason = ar.AsyncWaitHandle.WaitOne(_props.ConnectTimeoutInMsecs) && tcp.Connected
                        ? "no Solace broker protocol in this stand-in"
                        : string.Format("connect {0}:{1} timed out", host, port);
                }
            }
            catch (SocketException ex)
            {
                reason = ex.Message;
            }
            _handler?.Invoke(this, new SessionEventArgs { Info = "DownError: " + reason });
            throw new OperationErrorException("session connect failed: " + reason);
        }

        public ReturnCode Send(IMessage message)
        {
            if (!_connected)
            {
                throw new OperationErrorException("session is not connected");
            }
            return ReturnCode.SOLCLIENT_FAIL;
        }

        public IFlow CreateFlow(FlowProperties flowProperties, IDestination destination, object subscription,
            EventHandler<MessageEventArgs> messageEventHandler, EventHandler<FlowEventArgs> flowEventHandler)
        {
            // _connected is never set to true in this stub, so CreateFlow and Send always throw,
            // whereas on a connected Solace session they bind a flow or send the message.
            if (!_connected)
            {
                throw new OperationErrorException("session is not connected");
            }
            return new Flow();
        }

        public void Dispose() { }
    }
}
