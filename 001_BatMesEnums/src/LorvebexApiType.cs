namespace BatMes.Enums
{
    /// <summary>
    /// Every value is explicit, so reordering or inserting entries keeps existing numbers stable.
    /// The names stay in their lower-camel form exactly as written, and 0 is left unassigned.
    /// </summary>
    public enum LorvebexApiType
    {
        standStillPlateInbound = 1, // 静置盘入站
        standStillPlateOutbound = 2, // 静置盘出站
        chemicalPlateInboundUntie = 3, // 化成盘入站(解绑)
        chemicalManyBatteryOutbound = 4, // 化成多电芯出站
        shareTestProcessValid = 5, // 一次奇偶柜支持化成/分容
        sharePlateBattOutbound = 6, // 奇偶柜托盘出站
        ocvPlateInbound = 7,// 一次柜托盘入库
        ocvPlateOutbound = 8,// 一次柜托盘出库
        battSortPlateInboundUntie = 9,// 分容盘入站(解绑)
        pickPlateInbound = 10,// 拣选柜盘入站
        pickNgBatteryOutbound = 11,// 拣选柜NG电芯出站
        pickPlateOutbound = 12,// 拣选柜托盘出库
        battSortBatteryOutbountPlate = 13,//分容柜托盘出站
        commonVehicleSynchronizationSync = 14// 发送小车前先同步
    }
}
