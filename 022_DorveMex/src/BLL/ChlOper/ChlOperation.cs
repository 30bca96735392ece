/*
 * Occupies, releases and shuts down channels on a lower-level box by forwarding each request to
 * CaliFunction with the channel's Box. The mutual-calibration variants keep that Box but let the
 * caller pick another channel number on it. Each method returns CaliFunction's result unchanged.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Cail;
using Network;

namespace DorveMex.BLL
{
    /// <summary>
    /// 通道的占用、释放与关断(经 CaliFunction 发给下位机); 互校时按板内通道号操作同一下位机的通道
    /// </summary>
    public class ChlOperation
    {
        private CaliSystemConfig _configCali;
        private List<Client> _listClient;
        private CaliFunction _caliFunction;
        private ITipLog _logInfo;

        public ChlOperation(CaliSystemConfig configCali, List<Client> listClient, CaliFunction caliFunction, ITipLog logInfo)
        {
            _configCali = configCali;
            _listClient = listClient;
            _caliFunction = caliFunction;
            _logInfo = logInfo;
        }

        /// <summary>占用通道</summary>
        public bool Qccupy(CaliChannel caliChl)
        {
            // Occupying and releasing share QccupyXwjChl: the last argument is true to occupy and
            // false to release.
            return _caliFunction.QccupyXwjChl(caliChl.Box, caliChl.ChlID, true);
        }

        /// <summary>释放通道</summary>
        public bool Release(CaliChannel caliChl)
        {
            return _caliFunction.QccupyXwjChl(caliChl.Box, caliChl.ChlID, false);
        }

        /// <summary>关断通道的输出</summary>
        public bool ChlShut(CaliChannel caliChl)
        {
            return _caliFunction.ChlShut(caliChl.Box, caliChl.ChlID);
        }

        /// <summary>互校: 占用同一下位机的第 chlID 通道</summary>
        public bool Qccupy_caliMutualChl(CaliChannel caliChl, int chlID)
        {
            // Only the Box comes from caliChl; chlID names the partner channel on that same box,
            // so caliChl.ChlID is not used here.
            return _caliFunction.QccupyXwjChl(caliChl.Box, chlID, true);
        }

        /// <summary>互校: 释放同一下位机的第 chlID 通道</summary>
        public bool Release_caliMutualChl(CaliChannel caliChl, int chlID)
        {
            return _caliFunction.QccupyXwjChl(caliChl.Box, chlID, false);
        }

        /// <summary>互校: 关断同一下位机的第 chlID 通道</summary>
        public bool MutualChlShut(CaliChannel caliChl, int chlID)
        {
            return _caliFunction.ChlShut(caliChl.Box, chlID);
        }
    }
}
