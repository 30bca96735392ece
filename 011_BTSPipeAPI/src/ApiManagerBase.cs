/*
 * Tracks the outcome of commands sent to device channels. A caller first seeds keys in the three
 * dictionaries. Callbacks from the device side then mark those keys finished and store a bool or
 * object result. WaitActionResultObject polls until every seeded object slot is non-null or two
 * minutes pass. Each callback changes only keys that are already present, so unseeded channels are
 * ignored.
 */
using System.Collections.Generic;
using Common;
using System.Threading;

namespace BTS.PipeAPI
{
    public class ApiManagerBase
    {
        /// <summary>
        /// Keyed by SvrIP plus chl.ToString(); holds the last bool result for each seeded channel.
        /// </summary>
        private Dictionary<string, bool> _dicActionResult = new Dictionary<string, bool>();
        /// <summary>
        /// Uses the same key as _dicActionResult; any result callback for a seeded channel sets its
        /// entry to true.
        /// </summary>
        private Dictionary<string, bool> _dicActionFinished = new Dictionary<string, bool>();
        /// <summary>
        /// The outer key is the server IP and the inner key is devUidUnitChl_ID_ToString(). A null
        /// value means that result has not arrived, which WaitActionResultObject treats as pending.
        /// </summary>
        private Dictionary<string, Dictionary<string, object>> _dicActionResultObject = new Dictionary<string, Dictionary<string, object>>();
        private readonly object _resultObjectLock = new object();

        public Dictionary<string, bool> DicActionResult
        {
            get { return _dicActionResult; }
            set { _dicActionResult = value; }
        }
        public Dictionary<string, bool> DicActionFinished
        {
            get { return _dicActionFinished; }
            set { _dicActionFinished = value; }
        }
        public Dictionary<string, Dictionary<string, object>> DicActionResultObject
        {
            get { return _dicActionResultObject; }
            set { _dicActionResultObject = value; }
        }

        //命令执行结果
        public virtual void OnActionResult(object objChl, bool bResult)
        {
            // Any argument that is not a List<Channel>, including null, makes the call a no-op.
            List<Channel> lstChl = objChl as List<Channel>;
            if (lstChl == null)
            {
                return;
            }

            foreach (Channel chl in lstChl)
            {
                // This must match the key format used when seeding, or the update is skipped
                // without any error.
                string key = chl.SvrIP + chl.ToString();

                if (_dicActionFinished.ContainsKey(key))
                {
                    _dicActionFinished[key] = true;
                }

                if (_dicActionResult.ContainsKey(key))
                {
                    _dicActionResult[key] = bResult;
                }

                if (_dicActionResult.ContainsKey(key))
                {
                    _dicActionResult[key] = bResult;
                }
            }
        }

        //命令执行结果,返回对象
        public virtual void OnActionResultObject(object objChl, object bResultObj)
        {
            List<Channel> lstChl = objChl as List<Channel>;
            if (lstChl == null)
            {
                return;
            }

            foreach (Channel chl in lstChl)
            {
                string key = chl.SvrIP + chl.ToString();


                if (_dicActionFinished.ContainsKey(key))
                {
                    _dicActionFinished[key] = true;
                }

                // The lock keeps this write from interleaving with the null scan in
                // WaitActionResultObject.
                lock (_resultObjectLock)
                {
                    if (_dicActionResultObject.ContainsKey(chl.SvrIP))
                    {
                        if (_dicActionResultObject[chl.SvrIP].ContainsKey(chl.devUidUnitChl_ID_ToString()))
                        {
                            _dicActionResultObject[chl.SvrIP][chl.devUidUnitChl_ID_ToString()] = bResultObj;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Builds a Channel from raw ids so the key matches the list overload. The casts truncate,
        /// so nDevID 65536 becomes DevID 0 and nUnitID 256 becomes UnitID 0.
        /// </summary>
        public virtual void OnActionResult(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChl, bool bResult)
        {
            Channel chl = new Channel();
            chl.SvrIP = strSvrIP;
            chl.DevType = devType;
            chl.DevID = (ushort)nDevID;
            chl.UnitID = (byte)nUnitID;
            chl.ChlID = (int)nChl;

            string key = chl.SvrIP + chl.ToString();

            if (_dicActionFinished.ContainsKey(key))
            {
                _dicActionFinished[key] = true;
            }

            if (_dicActionResult.ContainsKey(key))
            {
                _dicActionResult[key] = bResult;
            }

            if (_dicActionResult.ContainsKey(key))
            {
                _dicActionResult[key] = bResult;
            }
        }

        public virtual void OnActionResultObject(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChl, object bResultObj)
        {
            Channel chl = new Channel();
            chl.SvrIP = strSvrIP;
            chl.DevType = devType;
            chl.DevID = (ushort)nDevID;
            chl.UnitID = (byte)nUnitID;
            chl.ChlID = (int)nChl;

            string key = chl.SvrIP + chl.ToString();

            if (_dicActionFinished.ContainsKey(key))
            {
                _dicActionFinished[key] = true;
            }

            lock (_resultObjectLock)
            {
                // An unseeded server returns here, but only after the finished flag above has
                // already been set.
                if (!_dicActionResultObject.ContainsKey(chl.SvrIP))
                {
                    return;
                }

                if (_dicActionResultObject[chl.SvrIP].ContainsKey(chl.devUidUnitChl_ID_ToString()))
                {
                    _dicActionResultObject[chl.SvrIP][chl.devUidUnitChl_ID_ToString()] = bResultObj;
                }
            }
        }

        public void WaitActionResultObject()
        {
            // 1200 passes of a 100 ms sleep give the two-minute cap; the first check runs after
            // the first sleep.
            for (int i = 0; i < 20 * 60; i++)//最多等待2分钟
            {
                Thread.Sleep(100);

                bool bAllFinished = true;//是否所有设备都完成了

                lock (_resultObjectLock)
                {
                    foreach (KeyValuePair<string, Dictionary<string, object>> kv in DicActionResultObject)
                    {
                        foreach (KeyValuePair<string, object> kvDevUnitID in kv.Value)
                        {
                            // Any null slot means a result is still pending. The break leaves only
                            // the inner loop. An empty map counts as all finished, so the method
                            // returns after 100 ms.
                            if (kvDevUnitID.Value == null)
                            {
                                bAllFinished = false;
                                break;
                            }
                        }
                    }
                }

                if (bAllFinished)
                {
                    break;
                }

                // On the last pass the timeout is logged and the method returns normally, so
                // callers can tell a timeout only from the null slots that remain.
                if (i == 20 * 60 - 1)
                {
                    LogFile.LogErr(string.Format("启动测试超时"));
                }
            }
        }
    }
}
