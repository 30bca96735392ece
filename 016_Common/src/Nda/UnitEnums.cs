namespace Common
{
    // 各物理量的显示单位档位, 值即 SystemUnit.Volt/Curr/Cap... 存的档位号(见 Unit.FromRadio)

    public enum VOLTAGEUNIT { v = 0, mv = 1 }

    public enum CURRENTUNIT { A = 0, mA = 1 }

    public enum CAPACITYUNIT { Ah = 0, mAh = 1 }

    public enum ENERGYUNIT { Wh = 0, kWh = 1 }

    public enum POWERUNIT { W = 0, kW = 1 }

    /// <summary>时间: 秒、分、时、时:分:秒; ms 没有单独的档位, 显示同秒</summary>
    public enum TIMEUNIT { s = 0, min = 1, h = 2, hhmmss = 3, ms = 4 }

    /// <summary>温度只有一档(℃)</summary>
    public enum TEMPERATUREUNIT { C = 0 }

    /// <summary>压力只有一档</summary>
    public enum PRESSUREUNIT { MPa = 0 }

    /// <summary>内阻只有一档(mΩ)</summary>
    public enum IRUNIT { mΩ = 0 }
}
