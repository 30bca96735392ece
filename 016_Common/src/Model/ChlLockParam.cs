/*
 * Holds a channel's lock state, user, reason and time text, and the device, unit and channel it
 * applies to.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ChlLockParam
    {
        /// <summary>
        /// The text fields start as empty strings, not null.
        /// </summary>
        public string UserName = string.Empty;
        public string LockReason = string.Empty;
        public string LockTime = string.Empty;
        public byte UnitID;
        public int ChlID;
        public bool Locked;
        public DevType.type DevType;
        public ushort DevID;
        /// <summary>设备标识 (ValueValidate.MakeDevUid; 通道锁文件按它分组, 文件名再拆回类型和设备号)</summary>
        public int DevUid
        {
            // MakeDevUid returns uint and the result is cast to int here.
            get { return (int)ValueValidate.MakeDevUid((byte)DevType, DevID); }
        }
    }
}
