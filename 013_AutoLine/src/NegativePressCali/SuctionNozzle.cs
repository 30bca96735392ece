/*
 * Holds one flag telling whether the nozzle has been given power.
 */
using Common;
using System.Windows.Forms;
using Common.Resource;

namespace AutoLine.NegativePressCali
{
    public class SuctionNozzle
    {
        /// <summary>
        /// 标识是否已给电
        /// </summary>
        public bool IsPowerUp { get; set; }
    }
}
