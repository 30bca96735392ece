/*
 * Holds the temperature-instrument enums and the static helpers that translate them. Each enum has
 * a Text method giving display text and a Get method mapping that text back; these pairs match
 * exactly for named values, and anything else yields an empty string or a fallback value. The two
 * GetCmd overloads give the bytes that TempCalibratorJY_951.SetTempValue places in its frame: one
 * for the output type and one for the probe, which can carry a compensation flag. The default type
 * lists live in private static arrays behind public get/set properties, so they are shared across
 * the whole process.
 */
using System;

namespace DorveMex
{
    /// <summary>
    ///     用于管理温度表类别、档位类的枚举
    /// </summary>
    public class TempmeterEnum
    {
        #region 默认类型列表

            /// <summary>
            /// These arrays are static and mutable. A property setter replaces the whole array, and
            /// a getter hands out this same instance, so a caller that edits an element changes it
            /// for every reader.
            /// </summary>
            private static MeterTypes[] _defaultMeterTypes = new MeterTypes[] { MeterTypes.JY_951 };

            /// <summary>
            /// Holds both board kinds, output first, for DefaultBoardTypes.
            /// </summary>
            private static BoardTypes[] _defaultBoardTypes = new BoardTypes[] { BoardTypes.Output, BoardTypes.Measure };

            /// <summary>
            /// Holds both output kinds, TC then RTD, for DefaultTempOutputTypes.
            /// </summary>
            private static OutputTypes[] _defaultTempOutputTypes = new OutputTypes[] { OutputTypes.TC, OutputTypes.RTD };

            /// <summary>
            /// Holds all eight thermocouple types from S to B. It is exposed through
            /// DefaultTempCaliProbeTypes.
            /// </summary>
            private static TempComponentTypes[] _defaultThermocoupleTypes = new TempComponentTypes[]
            {
                TempComponentTypes.Thermocouple_S,
                TempComponentTypes.Thermocouple_R,
                TempComponentTypes.Thermocouple_J,
                TempComponentTypes.Thermocouple_K,
                TempComponentTypes.Thermocouple_T,
                TempComponentTypes.Thermocouple_N,
                TempComponentTypes.Thermocouple_E,
                TempComponentTypes.Thermocouple_B
            };

            /// <summary>
            /// Holds all six resistor types from Pt100 to G. It is exposed through
            /// DefaultThermalResistorTypes.
            /// </summary>
            private static TempComponentTypes[] _defaultThermalResistorTypes = new TempComponentTypes[]
            {
                TempComponentTypes.ThermalResistor_Pt100,
                TempComponentTypes.ThermalResistor_Pt1000,
                TempComponentTypes.ThermalResistor_Cu50,
                TempComponentTypes.ThermalResistor_Ba1,
                TempComponentTypes.ThermalResistor_Ba3,
                TempComponentTypes.ThermalResistor_G
            };

        #endregion 默认类型列表


        #region 仪器类
            #region 温度表类

                /// <summary>
                ///     温度表类型枚举
                /// </summary>
                public enum MeterTypes
                {
                    /// <summary>
                    ///     未定义
                    /// </summary>
                    Undefined = 0,

                    /// <summary>
                    ///     JY_951型温度表
                    /// </summary>
                    JY_951 = 1,

                    /// <summary>
                    ///     个数
                    /// </summary>
                    Count,
                }

                /// <summary>
                ///     默认温度表类型
                /// </summary>
                public static MeterTypes[] DefaultMeterTypes
                {
                    // This returns the live static array, not a copy.
                    get { return _defaultMeterTypes; }
                    // No null check is made, so assigning null makes later reads return null.
                    set { _defaultMeterTypes = value; }
                }

                /// <summary>
                ///     获取温度表类型文本
                /// </summary>
                /// <param name="t"> 温度表类型 </param>
                /// <returns> 温度表类型对应的名称 </returns>
                public static string Text(MeterTypes t)
                {
                    try
                    {
                        string ret = string.Empty;
                        // Only JY_951 has text. Undefined and Count return an empty string.
                        if (t == MeterTypes.JY_951)
                        {
                            ret = "JY951";
                        }
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return string.Empty;
                    }
                }

                /// <summary>
                ///     获取温度表型号
                /// </summary>
                /// <param name="str">温度表型号对应的名称</param>
                /// <returns>温度表型号</returns>
                public static MeterTypes GetMeterTypes(string str)
                {
                    // JY_951 is both the match result and the fallback, so every input, including
                    // unknown text, yields JY_951. A null str throws inside the try and also
                    // returns JY_951.
                    MeterTypes ret = MeterTypes.JY_951;
                    try
                    {
                        // string.Equals(string) compares ordinally and is case-sensitive, so
                        // "jy951" does not match.
                        if (str.Equals("JY951"))
                        {
                            ret = MeterTypes.JY_951;
                        }
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return ret;
                    }
                }
            #endregion 温度表类
        #endregion 仪器类


        #region 温度表功能模块类型

            #region 功能模块类型枚举
                /// <summary>
                ///     功能模块类别(输出/测量)
                /// </summary>
                public enum BoardTypes
                {
                    /// <summary>
                    ///     未定义
                    /// </summary>
                    Undefined = 0,

                    /// <summary>
                    ///     输出模块
                    /// </summary>
                    Output = 1,

                    /// <summary>
                    ///     测量模块
                    /// </summary>
                    Measure = 2,

                    /// <summary>
                    ///     个数
                    /// </summary>
                    Count,
                }

                /// <summary>
                ///     默认功能模块类型
                /// </summary>
                public static BoardTypes[] DefaultBoardTypes
                {
                    // This returns the live static array, as with the other default-list
                    // properties.
                    get { return _defaultBoardTypes; }
                    set { _defaultBoardTypes = value; }
                }

                /// <summary>
                ///     获取功能模块类型文本
                /// </summary>
                /// <param name="t">功能模块类型</param>
                /// <returns>功能模块类型文本</returns>
                public static string Text(BoardTypes t)
                {
                    try
                    {
                        string ret = string.Empty;
                        // Both names come from Common.Resource.Resource, and GetBoardTypes
                        // compares against the same properties, so text from here always maps back
                        // to the same value. Undefined and Count give an empty string.
                        switch (t)
                        {
                            case BoardTypes.Output:
                                ret = Common.Resource.Resource.Output;
                                break;
                            case BoardTypes.Measure:
                                ret = Common.Resource.Resource.Measurement;
                                break;
                            default:
                                break;
                        }
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return string.Empty;
                    }
                }

                /// <summary>
                ///     根据文本获取输出/测量类型(本身)
                /// </summary>
                /// <param name="str">输出/测量文本</param>
                /// <returns>输出/测量类型</returns>
                public static BoardTypes GetBoardTypes(string str)
                {
                    // Unknown text falls back to Output, not Undefined.
                    BoardTypes ret = BoardTypes.Output;
                    try
                    {
                        // A null str throws on this call, and the catch returns the Output
                        // fallback.
                        if (str.Equals(Common.Resource.Resource.Output))
                        {
                            ret = BoardTypes.Output;
                        }
                        else if (str.Equals(Common.Resource.Resource.Measurement))
                        {
                            ret = BoardTypes.Measure;
                        }

                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return ret;
                    }
                }
            #endregion 功能模块枚举
        #endregion 温度表功能模块类型


        #region 温度测量类型
            #region 温度表输入类型(TC/RTD)
                /// <summary>
                ///     温度表输出类型(TC/RTD)
                /// </summary>
                public enum OutputTypes
                {
                    /// <summary>
                    ///     未定义
                    /// </summary>
                    Undefined = 0,

                    /// <summary>
                    ///     热电偶输出类型
                    /// </summary>
                    TC = 1,

                    /// <summary>
                    ///     热电阻输出类型
                    /// </summary>
                    RTD = 2,

                    /// <summary>
                    ///     输出类型个数
                    /// </summary>
                    Count,
                }

                /// <summary>
                ///      默认温度表输出类型
                /// </summary>
                public static OutputTypes[] DefaultTempOutputTypes
                {
                    // This returns the live static array; the setter replaces it for all callers.
                    get { return _defaultTempOutputTypes; }
                    set { _defaultTempOutputTypes = value; }
                }

                /// <summary>
                ///     根据输出类型获取温度表输出类型指令
                /// </summary>
                /// <param name="t">输出类型</param>
                /// <returns>输出类型指令</returns>
                public static byte GetCmd(OutputTypes t)
                {
                    try
                    {
                        // TC, Undefined and Count all produce 0x00, so the returned byte cannot
                        // tell an unset type from TC.
                        byte ret = 0x00;
                        switch (t)
                        {
                            case OutputTypes.TC:
                                ret = 0x00;
                                break;
                            case OutputTypes.RTD:
                                // RTD is the only output type that yields a nonzero byte.
                                ret = 0x01;
                                break;
                            default:
                                break;
                        }
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return 0x00;
                    }
                }

                /// <summary>
                ///     根据输出类型获取输出类型文本
                /// </summary>
                /// <param name="t"></param>
                /// <returns></returns>
                public static string Text(OutputTypes t)
                {
                    try
                    {
                        // Undefined and Count give an empty string, which GetOutputTypes maps back
                        // to Undefined.
                        string ret = string.Empty;
                        switch (t)
                        {
                            case OutputTypes.TC:
                                ret = "TC"; //中文为"热电偶"
                                break;
                            case OutputTypes.RTD:
                                ret = "RTD"; //中文为"热电阻"
                                break;
                            default:
                                break;
                        }
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return string.Empty;
                    }
                }

                /// <summary>
                ///     根据输出类型文本获取输出类型
                /// </summary>
                /// <param name="str"> 输出类型文本 </param>
                /// <returns> 输出类型 </returns>
                public static OutputTypes GetOutputTypes(string str)
                {
                    // Unlike GetMeterTypes and GetBoardTypes, unknown or null text here yields
                    // Undefined rather than a real value.
                    OutputTypes ret = OutputTypes.Undefined;
                    try
                    {

                        // The match is exact and case-sensitive, so "tc" gives Undefined.
                        if (str.Equals("TC")) //"热电偶"
                        {
                            ret = OutputTypes.TC;
                        }
                        else if (str.Equals("RTD")) //"热电阻"
                        {
                            ret = OutputTypes.RTD;
                        }

                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return ret;
                    }
                }

            #endregion

            #region 温度表热电偶/热电阻连接类型
                /// <summary>
                ///     热电偶/热电阻枚举(进入热电偶起始E_TempComponentTypes.Thermocouple_Start + 1,热电偶截至E_TempComponentTypes.Thermocouple_End,
                ///     热电阻起始E_TempComponentTypes.TEMP_POINT +1,热电阻截至为枚举末尾)
                /// </summary>
                public enum TempComponentTypes
                {
                    /// <summary>
                    ///     热电偶/热电阻指令(用于界面选择)
                    /// </summary>
                    Undefined = 0,

                    #region 热电偶类型

                        /// <summary>
                        ///     热电偶起始
                        /// </summary>
                        Thermocouple_Start = 0x00000001,

                        /// <summary>
                        ///     热电偶S型
                        /// </summary>
                        Thermocouple_S = 0x00000002,

                        /// <summary>
                        ///     热电偶R型
                        /// </summary>
                        Thermocouple_R = 0x00000003,

                        /// <summary>
                        ///     热电偶J型
                        /// </summary>
                        Thermocouple_J = 0x00000004,

                        /// <summary>
                        ///     热电偶K型
                        /// </summary>
                        Thermocouple_K = 0x00000005,

                        /// <summary>
                        ///     热电偶T型
                        /// </summary>
                        Thermocouple_T = 0x00000006,

                        /// <summary>
                        ///     热电偶N型
                        /// </summary>
                        Thermocouple_N = 0x00000007,

                        /// <summary>
                        ///     热电偶E型
                        /// </summary>
                        Thermocouple_E = 0x00000008,

                        /// <summary>
                        ///     热电偶B型
                        /// </summary>
                        Thermocouple_B = 0x00000009,

                        /// <summary>
                        ///     热电偶结束
                        /// </summary>
                        Thermocouple_End = 0x0000000A,
                #endregion 热电偶类型

                #region 热电阻类型
                        /// <summary>
                        ///     热电阻起始
                        /// </summary>
                        ThermalResistorStart = 0x000003E8,

                        /// <summary>
                        ///     热电阻PT100
                        /// </summary>
                        ThermalResistor_Pt100 = 0x000003E9,

                        /// <summary>
                        ///     热电阻PT1000
                        /// </summary>
                        ThermalResistor_Pt1000 = 0x000003EA,

                        /// <summary>
                        ///     热电阻CU50
                        /// </summary>
                        ThermalResistor_Cu50 = 0x000003EB,

                        /// <summary>
                        ///     热电阻BA1
                        /// </summary>
                        ThermalResistor_Ba1 = 0x000003EC,

                        /// <summary>
                        ///     热电阻BA3
                        /// </summary>
                        ThermalResistor_Ba3 = 0x000003ED,

                        /// <summary>
                        ///     热电阻G
                        /// </summary>
                        ThermalResistor_G = 0x000003EE,
                #endregion 热电阻类型

                    /// <summary>
                    ///     热电偶/热电阻类型数量
                    /// </summary>
                    Count,
                }

                /// <summary>
                ///     温度表感温探头类型
                /// </summary>
                public static TempComponentTypes[] DefaultTempCaliProbeTypes
                {
                    // Only the thermocouple array is exposed here. The resistor list has its own
                    // property below.
                    get { return _defaultThermocoupleTypes; }
                    set { _defaultThermocoupleTypes = value; }
                }

                /// <summary>
                ///     默认热电阻类型
                /// </summary>
                public static TempComponentTypes[] DefaultThermalResistorTypes
                {
                    // This returns the live static array of six resistor types.
                    get { return _defaultThermalResistorTypes; }
                    set { _defaultThermalResistorTypes = value; }
                }

                /// <summary>
                ///     获取温度器件类型指令
                /// </summary>
                /// <param name="t">温度器件类型</param>
                /// <param name="bTempCompensation">内部补偿使能状态</param>
                /// <returns>温度器件档位对应的命令字节</returns>
                public static byte GetCmd(TempComponentTypes t, bool bTempCompensation = false)
                {
                    try
                    {
                        // Only values strictly inside each family's markers get a nonzero code.
                        // Undefined, the Start and End markers, ThermalResistorStart and Count all
                        // leave the code at 0x00 before the compensation bit is applied.
                        byte ret = 0x00;
                        // Thermocouples run from 2 to 9 and map to t - 1. For example, K (5) gives
                        // 0x04, S (2) gives 0x01 and B (9) gives 0x08.
                        if (t > TempComponentTypes.Thermocouple_Start && t < TempComponentTypes.Thermocouple_End)
                        {
                            ret = (byte)(t - 1);
                        }
                        else if (t > TempComponentTypes.ThermalResistorStart && t < TempComponentTypes.Count) //Count为末尾
                        {
                            // Resistors run from 1001 to 1006, since Count follows
                            // ThermalResistor_G at 1007, and map to t - 1000. Pt100 gives 0x01 and
                            // G gives 0x06. Codes 0x01 to 0x06 are therefore shared with the
                            // thermocouples S to T.
                            ret = (byte)(t - 1000);
                        }

                        if (bTempCompensation)
                        {
                            // The largest base code is 0x08, which never reaches bit 0x20, so the
                            // flag does not disturb the type code. K with compensation gives 0x04
                            // | 0x20 = 0x24, and Undefined with compensation gives 0x20.
                            ret |= 0x20;
                        }
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        // Any exception yields 0x00, the same byte as TC or an unknown probe.
                        Common.LogFile.LogErr(ex.ToString());
                        return 0x00;
                    }
                }

                /// <summary>
                ///     根据温度器件类型获取温度器件类型文本
                /// </summary>
                /// <param name="t">温度器件类型</param>
                /// <returns>温度器件类型文本</returns>
                public static string Text(TempComponentTypes t)
                {
                    try
                    {
                        string ret = string.Empty;
                        // Each of the 14 named probe types has a short code. The Start and End
                        // markers, Undefined and Count fall through to an empty string.
                        switch (t)
                        {
                            case TempComponentTypes.Thermocouple_S:
                                ret = "S";
                                break;
                            case TempComponentTypes.Thermocouple_R:
                                ret = "R";
                                break;
                            case TempComponentTypes.Thermocouple_J:
                                ret = "J";
                                break;
                            case TempComponentTypes.Thermocouple_K:
                                ret = "K";
                                break;
                            case TempComponentTypes.Thermocouple_T:
                                ret = "T";
                                break;
                            case TempComponentTypes.Thermocouple_N:
                                ret = "N";
                                break;
                            case TempComponentTypes.Thermocouple_E:
                                ret = "E";
                                break;
                            case TempComponentTypes.Thermocouple_B:
                                ret = "B";
                                break;
                            case TempComponentTypes.ThermalResistor_Pt100:
                                ret = "Pt100";
                                break;
                            case TempComponentTypes.ThermalResistor_Pt1000:
                                ret = "Pt1000";
                                break;
                            case TempComponentTypes.ThermalResistor_Cu50:
                                ret = "Cu50";
                                break;
                            case TempComponentTypes.ThermalResistor_Ba1:
                                ret = "Ba1";
                                break;
                            case TempComponentTypes.ThermalResistor_Ba3:
                                ret = "Ba3";
                                break;
                            case TempComponentTypes.ThermalResistor_G:
                                ret = "G";
                                break;
                            default:
                                break;
                        }
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return string.Empty;
                    }
                }

                /// <summary>
                ///     获取温度器件类型枚举
                /// </summary>
                /// <param name="str">温度器件类型文本</param>
                /// <returns>温度器件类型枚举</returns>
                public static TempComponentTypes GetTempComponentTypes(string str)
                {
                    // This is the exact inverse of Text(TempComponentTypes). Unmatched text, such
                    // as the empty string Text returns for markers, yields Undefined.
                    TempComponentTypes ret = TempComponentTypes.Undefined;
                    try
                    {
                        // A null str throws here, and the catch returns Undefined. Matches are
                        // ordinal and case-sensitive, so "PT100" yields Undefined.
                        if (str.Equals("S"))
                        {
                            ret = TempComponentTypes.Thermocouple_S;
                        }
                        else if (str.Equals("R"))
                        {
                            ret = TempComponentTypes.Thermocouple_R;
                        }
                        else if (str.Equals("J"))
                        {
                            ret = TempComponentTypes.Thermocouple_J;
                        }
                        else if (str.Equals("K"))
                        {
                            ret = TempComponentTypes.Thermocouple_K;
                        }
                        else if (str.Equals("T"))
                        {
                            ret = TempComponentTypes.Thermocouple_T;
                        }
                        else if (str.Equals("N"))
                        {
                            ret = TempComponentTypes.Thermocouple_N;
                        }
                        else if (str.Equals("E"))
                        {
                            ret = TempComponentTypes.Thermocouple_E;
                        }
                        else if (str.Equals("B"))
                        {
                            ret = TempComponentTypes.Thermocouple_B;
                        }
                        else if (str.Equals("Pt100"))
                        {
                            ret = TempComponentTypes.ThermalResistor_Pt100;
                        }
                        else if (str.Equals("Pt1000"))
                        {
                            ret = TempComponentTypes.ThermalResistor_Pt1000;
                        }
                        else if (str.Equals("Cu50"))
                        {
                            ret = TempComponentTypes.ThermalResistor_Cu50;
                        }
                        else if (str.Equals("Ba1"))
                        {
                            ret = TempComponentTypes.ThermalResistor_Ba1;
                        }
                        else if (str.Equals("Ba3"))
                        {
                            ret = TempComponentTypes.ThermalResistor_Ba3;
                        }
                        else if (str.Equals("G"))
                        {
                            ret = TempComponentTypes.ThermalResistor_G;
                        }

                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.LogErr(ex.ToString());
                        return ret;
                    }
                }
            #endregion 温度表热电偶/热电阻连接类型枚举
        #endregion 温度测量类型
    }
}
