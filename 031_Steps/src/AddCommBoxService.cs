/*
 * Probes one communication box by IP over UDP and fills a CommBoxParam from its reply. OnOK
 * validates the address, then repeatedly sends a search keyword while udpComm_ReceiveEvent parses
 * any reply into the shared _commBoxEdit; OnOK only polls its Name to see whether an answer came.
 * The UdpComm is created once and reused across calls, while _commBoxEdit is replaced on each
 * OnOK. Dispose stops receiving on the socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Net.Sockets;
using Common;
using Common.Resource;

namespace Steps
{
    public class AddCommBoxService : IDisposable
    {
        private UdpComm udpComm;
        private CommBoxParam _commBoxEdit;
        public CommBoxParam commBoxEdit { get { return _commBoxEdit; } set { _commBoxEdit = value; } }
        /// <summary>
        /// IPs already in use; OnOK rejects an IP found here by exact string match. The list can
        /// only be replaced through the setter, never read from outside.
        /// </summary>
        private List<string> _listCommBoxIp = new List<string>();
        public List<string> ListCommBoxIp { set { _listCommBoxIp = value; } }
      
        #region 端口通道通用方法
        private void InitUdpComm(CommBoxParam.BoxType boxType)
        {
            if (udpComm == null)
            {
                udpComm = new UdpComm(CommBoxParam.SEARCH_PORT, true);
            }
            // Removing before adding keeps exactly one subscription, so repeated OnOK calls on the
            // same UdpComm don't handle each reply several times.
            udpComm.ReceiveEvent -= udpComm_ReceiveEvent;
            udpComm.ReceiveEvent += udpComm_ReceiveEvent;
            // A fresh parameter object per call, so nothing from an earlier probe survives; its
            // box type may still be changed by the reply handler.
            _commBoxEdit = new CommBoxParam(boxType);
        }
        #endregion
        #region Usercan事件
        private void udpComm_ReceiveEvent(string strData,string strIp)
        {
            try
            {
                LogFile.LogHit(string.Format("接收数据为:{0}, IP:{1}, ", strData,strIp));
                List<string> listSplit = strData.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (listSplit == null || listSplit.Count <= 0)
                {
                    return;
                }
                List<string> listSplitTemp = listSplit.Last().TrimEnd().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (listSplitTemp == null || listSplitTemp.Count == 0)
                {
                    return;
                }
                // Only a reply that splits on '=' into a single non-empty piece with exactly four
                // comma fields is used, e.g. "a,b,c,d" sets IP a, MAC b and name c, and the fourth
                // field is ignored; anything else leaves _commBoxEdit unchanged.
                if (listSplit.Count == 1 && listSplitTemp.Count == 4)
                {
                    _commBoxEdit.BoxIP = listSplitTemp[0];
                    _commBoxEdit.BoxMac = listSplitTemp[1];
                    _commBoxEdit.Name = listSplitTemp[2];
                    // A name containing "BRAMEDOR" overrides the box type chosen in OnOK, whichever
                    // search keyword was sent.
                    if (listSplitTemp[2].IndexOf("BRAMEDOR") != -1)
                    {
                        _commBoxEdit.boxType = CommBoxParam.BoxType.BOX_BRAMEDOR;
                    }                                  
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 按钮事件
        /// <summary>
        /// Returns true only when a box at strIP answered with a CANET200 or BRAMEDOR name; otherwise
        /// msg holds the reason. Exceptions are logged and return false with msg left empty.
        /// </summary>
        public bool OnOK(string strIP,bool bIsUsr,ref string  msg)
        {
            msg = string.Empty;
            try
            {
                CommBoxParam.BoxType boxType = CommBoxParam.BoxType.BOX_USER;
                if (bIsUsr == false)
                {
                    boxType = CommBoxParam.BoxType.BOX_BRAMEDOR;
                }
                // Runs before the IP checks, so even a rejected IP resets _commBoxEdit for this
                // call.
                InitUdpComm(boxType);
                if (string.IsNullOrWhiteSpace(strIP))
                {
                   msg = Resource.ipEmpty;
                    return false;
                }
                if (!strIP.IsIP())
                {
                    msg = Resource.ipFormatErr;
                    return false;
                }
                if (_listCommBoxIp.Contains(strIP))              
                {
                    msg = Resource.ipRepeat;
                    return false;
                }
                udpComm.SetIPEndPoint(strIP);
                //提取最多2s
                _commBoxEdit.Name = string.Empty;
                // Up to 20 rounds of send, check, sleep 100 ms, roughly 2 s in all; the keyword is
                // resent each round and the loop exits as soon as the reply handler has set Name.
                for (int i = 0; i < 20; i++)
                {
                    if (bIsUsr)
                    {
                        udpComm.Send(CommBoxParam.SEARCH_KEYWORDS_USR);
                        LogFile.LogHit(CommBoxParam.SEARCH_KEYWORDS_USR);
                    }
                    else
                    {
                        udpComm.Send(CommBoxParam.SEARCH_KEYWORDS_BRAMEDOR);
                        LogFile.LogHit(CommBoxParam.SEARCH_KEYWORDS_BRAMEDOR);
                    }
                    if (!string.IsNullOrWhiteSpace(_commBoxEdit.Name))
                        break;
                    System.Threading.Thread.Sleep(100);
                }
                // A reply must both arrive and carry CANET200 or BRAMEDOR in its name; a box that
                // answers with another name fails too, and that name goes into the message next to
                // the IP.
                if (commBoxEdit == null||string.IsNullOrWhiteSpace(_commBoxEdit.Name)|| (!_commBoxEdit.Name.Contains("CANET200") && !commBoxEdit.Name.Contains("BRAMEDOR")))
                {
                    msg = string.Format(Resource2.SearchCommBoxFail, strIP, _commBoxEdit.Name);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Stops receiving on the shared UdpComm if OnOK ever created it; errors are logged rather
        /// than thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (udpComm != null)
                {
                    udpComm.StopReceive();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
  
    }
}
