/*
 * Records, per server address, whether a password update has been received, through a single
 * shared instance. InitPwd and InitPwdNoWait open a Client to the server and subscribe
 * Client_OnLineMsg, which records the address once an UpdateDBPwd message arrives. InitPwd and
 * HasSvrPwdWait then poll that record every 100 ms for up to 1000 tries, about 100 seconds in all.
 */
using System;
using System.Threading;
using Common;
using System.Collections.Generic;
using Common.Version;

namespace Network
{
    public class SvrPwd
    {
        private static SvrPwd _Instance = null;
        /// <summary>
        /// Keyed by the address string the Client reports as SvrIP; only true is ever written.
        /// </summary>
        private Dictionary<string, bool> _dicPwd = new Dictionary<string, bool>();
        private SvrPwd()
        {
        }

        public static SvrPwd Instance()
        {
            // Created on the first call and reused after that.
            if (_Instance == null)
            {
                _Instance = new SvrPwd();
            }

            return _Instance;
        }

        public bool InitPwd(String strIP)
        {
            if (HasSvrPwd(strIP))
            {
                return true;
            }
            // For the loopback address the local BtsServer service must exist and be running;
            // otherwise the call fails at once without connecting.
            if (strIP == "127.0.0.1")
            {
                if (!MyServiceControl.IsServiceIsExisted("BtsServer")
                    || !MyServiceControl.IsServiceStart("BtsServer"))
                {
                    return false;
                }
            }
            // The Client is not kept in a field; the handler disposes it once the update arrives.
            Client cl2 = new Client(strIP, this, ClientVersion.VERSION_NEW, true);
            cl2.OnLineMsg += new NetMsg(Client_OnLineMsg);
            for (int i = 0; i < 1000; i++)
            {
                Thread.Sleep(100);
                lock (_dicPwd)
                {
                    // Matches only when e.SvrIP equals strIP as a string, so a different spelling
                    // of the same address ends in the timeout below.
                    if (_dicPwd.ContainsKey(strIP))
                    {
                        return true;
                    }
                }
            }
            LogFile.LogErr(string.Format("获取服务密码失败：{0}", strIP));
            return false;
        }

        private void Client_OnLineMsg(NetEvent e)
        {
            try
            {
                // Other message types are ignored, and the Client stays open.
                if (e.MsgType == NetEvent.type.UpdateDBPwd)
                {
                    e.Client.Dispose();
                    lock (_dicPwd)
                    {
                        _dicPwd[e.SvrIP] = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Starts the same request without waiting; HasSvrPwdWait can block for the result later.
        /// </summary>
        public void InitPwdNoWait(String strIP)
        {
            if (HasSvrPwd(strIP))
            {
                return;
            }
            if (strIP == "127.0.0.1")
            {
                if (!MyServiceControl.IsServiceIsExisted("BtsServer")
                    || !MyServiceControl.IsServiceStart("BtsServer"))
                {
                    return;
                }
            }
            Client cl2 = new Client(strIP, this, ClientVersion.VERSION_NEW, true);
            cl2.OnLineMsg += new NetMsg(Client_OnLineMsg);
        }

        public bool HasSvrPwd(String strIP)
        {
            lock (_dicPwd)
            {
                if (_dicPwd.ContainsKey(strIP) && _dicPwd[strIP])
                {
                    return true;
                }
            }

            return false;
        }

        public bool HasSvrPwdWait(String strIP)
        {
            int i = 0;
            // Waits for the password of any address, not only loopback, although the log message
            // on timeout names the local service.
            while (!SvrPwd.Instance().HasSvrPwd(strIP))
            {
                Thread.Sleep(100);
                ++i;
                if (i >= 1000)
                {
                    LogFile.LogErr(string.Format("获取本地服务密码失败"));
                    return false;
                }
            }
            return true;
        }
    }
}
