/*
 * Tray-info response that extends SelleTecResponse with an array of SFC values, each paired with a
 * DateTime.
 */
using System;

namespace BatMes.Service.Model.Custom.VelteLin
{
    public class SelleTecTrayInfoResponse : SelleTecResponse
    {
        public SFCParam[] SFCs { get; set; }
    }

    public class SFCParam
    {
        public DateTime Date { get; set; }

        public string SFC { get; set; }
    }
}
