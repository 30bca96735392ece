namespace AutoLineLogistics.Offer.Plc.MitsubiShiPLC
{
    /// <summary>
    /// Frame format used for PLC communication.
    /// </summary>
    public enum McFrame
    {
        MC3E = 0,
        MC4E = 1
    }


    /// <summary>
    /// PLC元件代码
    /// </summary>
    public enum PLCDeviceType
    {
        /// <summary>
        /// M
        /// </summary>
        M = 144,
        /// <summary>
        /// SM
        /// </summary>
        SM = 145,
        /// <summary>
        /// L
        /// </summary>
        L = 146,
        /// <summary>
        /// F
        /// </summary>
        F = 147,
        /// <summary>
        /// V
        /// </summary>
        V = 148,
        /// <summary>
        /// S
        /// </summary>
        S = 152,
        /// <summary>
        /// X
        /// </summary>
        X = 156,
        /// <summary>
        /// Y
        /// </summary>
        Y = 157,
        /// <summary>
        /// B
        /// </summary>
        B = 160,
        /// <summary>
        /// SB
        /// </summary>
        SB = 161,
        /// <summary>
        /// DX
        /// </summary>
        DX = 162,
        /// <summary>
        /// DY
        /// </summary>
        DY = 163,
        /// <summary>
        /// D
        /// </summary>
        D = 168,
        /// <summary>
        /// SD
        /// </summary>
        SD = 169,
        /// <summary>
        /// R
        /// </summary>
        R = 175,
        /// <summary>
        /// ZR
        /// </summary>
        ZR = 176,
        /// <summary>
        /// W
        /// </summary>
        W = 180,
        /// <summary>
        /// SW
        /// </summary>
        SW = 181,
        /// <summary>
        /// TC
        /// </summary>
        TC = 192,
        /// <summary>
        /// TS
        /// </summary>
        TS = 193,
        /// <summary>
        /// TN
        /// </summary>
        TN = 194,
        /// <summary>
        /// CC
        /// </summary>
        CC = 195,
        /// <summary>
        /// CS
        /// </summary>
        CS = 196,
        /// <summary>
        /// CN
        /// </summary>
        CN = 197,
        /// <summary>
        /// SC
        /// </summary>
        SC = 198,
        /// <summary>
        /// SS
        /// </summary>
        SS = 199,
        /// <summary>
        /// SN
        /// </summary>
        SN = 200,
        /// <summary>
        /// Z
        /// </summary>
        Z = 204,
        /// <summary>
        /// TT
        /// </summary>
        TT = 205,
        /// <summary>
        /// TM
        /// </summary>
        TM = 206,
        /// <summary>
        /// CT
        /// </summary>
        CT = 207,
        /// <summary>
        /// CM
        /// </summary>
        CM = 208,
        /// <summary>
        /// A
        /// </summary>
        A = 209,
        /// <summary>
        /// Max is implicitly 210, one past A. It is a sentinel for the end of the list, not a
        /// device code.
        /// </summary>
        Max
    }


}
