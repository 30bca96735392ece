/*
 * Converts the two upgrade enums, software kind and upgrade step, to and from display strings
 * taken from the Resource class. It also packs a software/step pair into one uint key and unpacks
 * it, and gives a fixed time estimate per pair. Text and the matching Get...Types method are
 * inverses for every defined value except Undefine. Input that matches nothing gives an empty
 * string or Undefine. Keys carry the software type in the high 16 bits and the step in the low 16
 * bits.
 */
using Common.Resource;
using System;

namespace SoftwareVersionUpdate
{
    public class UpdateEnum
    {
        /// <summary>
        /// 升级软件类型
        /// </summary>
        public enum SoftwareTypes
        {
            /// <summary>
            /// Undefine = 0 is what both string parsers return when no text matches, and what a key
            /// with zero in that half decodes to.
            /// </summary>
            Undefine = 0,
            /// <summary>
            /// 软件
            /// </summary>
            Client,
            /// <summary>
            /// 服务器商店
            /// </summary>
            Server,
            /// <summary>
            /// VCRuntime has no resource string; the literal "VC_redist" is used in both Text and
            /// GetSoftwareTypes, so the two must be changed together.
            /// </summary>
            VCRuntime,
        };
        /// <summary>
        /// 升级处理类型
        /// </summary>
        public enum UpgradeProcessTypes
        {
            Undefine = 0,
            Download,
            BackupFile,
            Decompression,
            Installer,
            UpgradeFinish
        };
        /// <summary>
        /// 类型转字符串
        /// </summary>
        public static string Text(UpgradeProcessTypes t)
        {
            // Undefine, or any value not listed in the switch, falls to default and returns the
            // empty string.
            string temp = string.Empty;
            switch (t)
            {
                case (UpgradeProcessTypes.Download):
                    temp = Resource.DownloadFile;
                    break;
                case (UpgradeProcessTypes.BackupFile):
                    temp = Resource.BackupFile;
                    break;
                case (UpgradeProcessTypes.Decompression):
                    temp = Resource.Decompression;
                    break;
                case (UpgradeProcessTypes.Installer):
                    temp = Resource.Installer;
                    break;
                case (UpgradeProcessTypes.UpgradeFinish):
                    temp = Resource.upgradeFinish;
                    break;
                default:
                    break;
            }
            return temp;
        }
        /// <summary>
        /// 字符串转类型
        /// </summary>
        public static UpgradeProcessTypes GetUpgradeProcessTypes(string str)
        {
            UpgradeProcessTypes type = UpgradeProcessTypes.Undefine;
            // The comparison is exact and case-sensitive. A null str throws NullReferenceException
            // at the first Equals call.
            if (str.Equals(Resource.DownloadFile))
            {
                type = UpgradeProcessTypes.Download;
            }
            else if (str.Equals(Resource.BackupFile))
            {
                type = UpgradeProcessTypes.BackupFile;
            }
            else if (str.Equals(Resource.Decompression))
            {
                type = UpgradeProcessTypes.Decompression;
            }
            else if (str.Equals(Resource.Installer))
            {
                type = UpgradeProcessTypes.Installer;
            }
            else if (str.Equals(Resource.upgradeFinish))
            {
                type = UpgradeProcessTypes.UpgradeFinish;
            }
            return type;
        }
        /// <summary>
        /// 类型转字符串
        /// </summary>
        public static string Text(SoftwareTypes t)
        {
            // There is no default case, so Undefine or an unlisted value returns the empty string.
            string str = string.Empty;
            switch (t)
            {
                case (SoftwareTypes.Client):
                    str = Resource.client;
                    break;
                case (SoftwareTypes.Server):
                    str = Resource.service;
                    break;
                case (SoftwareTypes.VCRuntime):
                    str = "VC_redist";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 字符串转类型
        /// </summary>
        public static SoftwareTypes GetSoftwareTypes(string str)
        {
            var type = SoftwareTypes.Undefine;
            // The same exact-match rule applies, and a null str throws here as well.
            if (str.Equals(Resource.client))
            {
                type = SoftwareTypes.Client;
            }
            else if (str.Equals(Resource.service))
            {
                type = SoftwareTypes.Server;
            }
            else if (str.Equals("VC_redist"))
            {
                type = SoftwareTypes.VCRuntime;
            }
            return type;
        }
        /// <summary>
        /// 获取类型值
        /// </summary>
        public static uint GetTypeKey(SoftwareTypes t, UpgradeProcessTypes processType)
        {
            // Example: Server (2) with Installer (4) gives (4 & 0xffff) + (2 << 16) = 0x00020004 =
            // 131076. Masking keeps each value within 16 bits, so the two fields cannot overlap.
            return ((uint)processType & 0xffff) + (((uint)t & 0xffff) << 16);
        }
        public static SoftwareTypes GetSoftwareTypeFromKey(uint nKey)
        {
            // Shifts the high half back down, so 0x00020004 yields 2 (Server). Numbers outside the
            // enum are cast without any check.
            return ((SoftwareTypes)((nKey >> 16) & 0xffff));
        }
        public static UpgradeProcessTypes GetUpgradeProcessTypeFromKey(uint nKey)
        {
            // Keeps only the low 16 bits, so 0x00020004 yields 4 (Installer).
            return ((UpgradeProcessTypes)(nKey & 0xffff));
        }
        public static double GetEstimatedTime(SoftwareTypes t, UpgradeProcessTypes processType)
        {
            // 1500 is the fallback for Download, UpgradeFinish, Undefine and any pair not matched
            // below.
            double tick = 1500;
            if (processType == UpgradeProcessTypes.BackupFile)
            {
                if (t == SoftwareTypes.Server)
                {
                    tick = 1000;
                }
                else
                {
                    tick = 500;
                }
            }
            else if (processType == UpgradeProcessTypes.Decompression)
            {
                // Client decompression is estimated at 8000. Every other software type gets 2000.
                if (t == SoftwareTypes.Client)
                {
                    tick = 8000;
                }
                else
                {
                    tick = 2000;
                }
            }
            else if (processType == UpgradeProcessTypes.Installer)
            {
                // The Installer estimates are Server 28000, VCRuntime 2000, and 1000 for Client or
                // Undefine.
                if (t == SoftwareTypes.Server)
                {
                    tick = 28000;
                }
                else if (t == SoftwareTypes.VCRuntime)
                {
                    tick = 2000;
                }
                else
                {
                    tick = 1000;
                }
            }
            return tick;
        }
    }
}
