using System;

namespace Common.Cail
{
    /// <summary>
    /// 校准板上的一个逻辑通道
    /// </summary>
    public class CaliChannel
    {
        public CaliChannel(CailBox box, int nChlIndex)
        {
            Box = box;
            ChlIndex = nChlIndex;
        }

        public CailBox Box;

        /// <summary>板内通道序号, 从0开始</summary>
        public int ChlIndex;
    }
}
