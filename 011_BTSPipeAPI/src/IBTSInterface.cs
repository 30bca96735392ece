/*
 * Implements GetData by forwarding to WcfServiceNotify.Instance.GetDataInfo; any exception is
 * logged and the string "false" is returned instead.
 */
using System;

namespace BTS.PipeAPI
{
    class IBTSInterface : IGetAPIStart
    {
        public string GetData(string str)
        {
            try
            {
                return WcfServiceNotify.Instance.GetDataInfo(str);
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
                return ("false");
            }

        }
    }
}
