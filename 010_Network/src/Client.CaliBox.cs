/*
 * Adds an overload that casts a raw device-type byte to DevType.type and delegates to the
 * enum-typed GetCailBox.
 */
using System;

namespace Network
{
    public partial class Client
    {
        /// <summary>
        /// 校准回应里设备类型是帧头的字节: 同 GetCailBox(DevType.type, ...)
        /// </summary>
        public Common.Cail.CailBox GetCailBox(byte btDevType, ushort sDevID, int nXwjIndex)
        {
            return GetCailBox((Common.DevType.type)btDevType, sDevID, nXwjIndex);
        }
    }
}
