/*
 * Answers two kinds of question for the client: which server features may be used, and where
 * devices and channels sit in the client's in-memory indexes. Most feature gates pair a minimum
 * SvrVersion with the build date that SvrData parses from the bracketed part of SvrVerStr. A
 * missing or unparseable date gives DateTime.MinValue, which fails every date check. Lookups build
 * a key with ValueValidate.MakeDevUid from type and ID and use it across _dicDev, _dicChls,
 * _dicChlInDev and _dicChlReal, while device type 255 is resolved through the comb map to real
 * channels. RemoveOfflineDev deletes one device from all these stores, and query failures are
 * logged or ignored, giving null or an empty or partial list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;

namespace Network
{
	public partial class Client : OnLineEx, IClient
	{
		/// <summary>
		/// 是否已校准
		/// </summary>
		private bool HasConfirm
		{
			get
			{
				// Any server version above 1888 counts as confirmed without looking at the build
				// date; 1888 and below fall through to the date check.
				if ((int)SvrVersion > 1888)
				{
					return true;
				}

				//说明已校准
				try
				{
					// The try block also covers the SvrData call: date parts that parse as numbers
					// but form no valid calendar date make the DateTime constructor there throw,
					// and the catch turns that into false.
					var TIME_CONFIRMED = new DateTime(2018, 11, 5);
					// SvrData carries no time of day, so TotalDays >= 0 means the build date is on
					// or after the cutoff day; a DateTime.MinValue build date gives a large
					// negative value and therefore false.
					if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
					{
						return true;
					}
					return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}


        /// <summary>
        /// 允许设备数量循环启动
        /// </summary>
        public bool AllowCycleStart
        {
            get
            {
                // Same shape as HasConfirm but with a later cutoff: versions above 1888 pass
                // outright, while 1888 and below need a build date on or after the cutoff.
                if ((int)SvrVersion > 1888)
                {
                    return true;
                }

                //说明已校准
                try
                {
                    var TIME_CONFIRMED = new DateTime(2019, 10, 24);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }



		/// <summary>
		/// 是否允许进行设备下载配置(存储位置BmsBaseData.bin)
		/// </summary>
		public bool AllowDownloadNdc
		{
			get
			{
				try
				{
                    // Three version bands. Below 1888 is never allowed; exactly 1888 is checked
                    // against one cutoff; above 1888 is checked against a different, earlier
                    // cutoff, so a build date between the two passes only on the higher versions.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }
                    else if ((int)SvrVersion == 1888)
                    {
                        var TIME_CONFIRMED = new DateTime(2020, 3, 31);
                        if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        var TIME_CONFIRMED = new DateTime(2020, 1, 9);
                        if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                        {
                            return true;
                        }
                        return false;
                    }
                }
				catch (Exception)
				{
					return false;
				}
			}
        }

        /// <summary>
        /// 是否升级了bms烟密度算法
        /// </summary>
        public bool AllowUpgradeSmbus
        {
            get
            {
                try
                {
                    // Pattern shared by most gates below: a minimum SvrVersion (1888, 2048 or 2049
                    // depending on the gate) rules out older servers, then the build date must
                    // reach the gate's own cutoff. Both must hold, so a new version with a missing
                    // or old build date still returns false.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }
                    var TIME_CONFIRMED = new DateTime(2020, 5, 20);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许进行增加了参比采集量子个数"松下"
        /// </summary>
        public bool AllowUpgradeBmsDataBin
        {
            get
            {
                try
                {
                    // Version floor 1888, then this gate's own build-date cutoff; any exception
                    // from reading the date gives false.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }
                    var TIME_CONFIRMED = new DateTime(2021, 2, 1);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许BMS统计时间间隔相邻
        /// </summary>
        public bool AllowUpgradeBmsCommTimeAdjacentInterval
        {
            get
            {
                try
                {
                    // Version floor 1888 followed by a build-date cutoff, as in the neighbouring
                    // gates.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }
                    var TIME_CONFIRMED = new DateTime(2021, 6, 17);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许256个zwj
        /// </summary>
        public bool Allow256Zwj
        {
            get
            {
                try
                {
                    // With 2048 as the floor, servers in the 1888 band are rejected whatever their
                    // build date. The same holds for every other gate that uses 2048 or 2049.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }
                    var TIME_CONFIRMED = new DateTime(2020, 10, 7);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许device func 使用时反馈相关参数
        /// </summary>
        public bool AllowDfUpload
        {
            get
            {
                try
                {
                    // Floor 2048, then a build-date cutoff.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }
                    var TIME_CONFIRMED = new DateTime(2020, 10, 26);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许进行增加参量和分析类型Zwj
        /// </summary>
        public bool AllowZwjFunc
        {
            get
            {
                try
                {
                    // Unlike the version-gated properties, this one checks only the build date, so
                    // any SvrVersion passes once the date reaches the cutoff.
                    var TIME_CONFIRMED = new DateTime(2020, 11, 18);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 新版程序不再保存Zwj配置日志
        /// </summary>
        public bool AllowNotSaveZwjLog
        {
            get
            {
                try
                {
                    // Date-only gate as well: no SvrVersion floor is applied.
                    var TIME_CONFIRMED = new DateTime(2020, 12, 11);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许进行分析类型-3到-6
        /// </summary>
        public bool AllowNegativeRange
        {
            get
            {
                try
                {
                    // Versions are tested from the top down. Above 2048 passes without a date
                    // check. Exactly 2048, caught by the >= after the > test, needs one cutoff.
                    // Exactly 1888 needs another. Every other value, including those between 1888
                    // and 2048, returns false at the end.
                    if ((int)SvrVersion > 2048)
                    {
                        return true;
                    }
                    else if ((int)SvrVersion >= 2048)
                    {
                        var TIME_CONFIRMED = new DateTime(2020, 6, 9);
                        if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else if ((int)SvrVersion == 1888)
                    {
                        var TIME_CONFIRMED = new DateTime(2020, 6, 15);
                        if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                        {
                            return true;
                        }
                        return false;
                    }

                    // Reached for versions below 2048 other than 1888.
                    return false;

                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许CAN FD升级
        /// </summary>
        public bool AllowCanFD
        {
            get
            {
                try
                {
                    // Version floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }
                    var TIME_CONFIRMED = new DateTime(2022, 3, 3);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 软件制作日期
        /// </summary>
        private DateTime SvrData
        {
            get
            {
                // The build date is parsed from SvrVerStr again on every access; nothing is
                // cached, so each gate re-reads the current string.
                if (string.IsNullOrWhiteSpace(SvrVerStr))
                {
                    return DateTime.MinValue;
                }

                // Only the first '(' and the first ')' are used. The start index must be above
                // zero, so a string that begins with '(' is rejected, as is a missing bracket or a
                // ')' that comes before the '('.
                var nfmStart = SvrVerStr.IndexOf('(');
                var nfmEnd = SvrVerStr.IndexOf(')');
                if (nfmStart <= 0 || nfmEnd <= 0 || nfmStart >= nfmEnd)
                {
                    return DateTime.MinValue;
                }

                // The length nfmEnd - nfmStart - 1 takes exactly the characters between the
                // brackets: with '(' at index 4 and ')' at index 13, that is 8 characters starting
                // at index 5.
                var subNfmStr = SvrVerStr.Substring(nfmStart + 1, nfmEnd - nfmStart - 1);
                // The inner text must split on '.' into exactly three parts, read in order as
                // year, month and day; two or four parts give DateTime.MinValue.
                var spNfm = subNfmStr.Split('.');
                if (spNfm.Count() != 3)
                {
                    return DateTime.MinValue;
                }

                var nYear = 0;
                // Each part must parse as an integer. TryParse throws nothing here, and any
                // failure returns DateTime.MinValue, so the callers' date comparisons come out
                // false.
                if (!int.TryParse(spNfm[0], out nYear))
                {
                    return DateTime.MinValue;
                }

                var nMonth = 0;
                if (!int.TryParse(spNfm[1], out nMonth))
                {
                    return DateTime.MinValue;
                }

                var nDay = 0;
                if (!int.TryParse(spNfm[2], out nDay))
                {
                    return DateTime.MinValue;
                }

                // Integers that parse but make no valid date, such as month 13 or day 0, make this
                // constructor throw ArgumentOutOfRangeException. SvrData does not catch it; the
                // try/catch in each gate turns it into false.
                return (new DateTime(nYear, nMonth, nDay));
            }
        }

        /// <summary>
        /// 全局打印++
        /// </summary>
        public bool AllowGlobalPrtPlus
        {
            get
            {
                try
                {
                    // Floor 2048, then a build-date cutoff.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2021, 1, 20);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

		/// <summary>
		/// 允许bms读取最末一次申请参数时间,以此进行自动分析类型标记
		/// </summary>
        public bool AllowGetLastDfTime
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2021, 1, 26);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 允许freedata功能
        /// </summary>
        public bool AllowFreeData
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2021, 4, 16);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许实时采集物理值
        /// </summary>
        public override bool AllowSimRealUnit() {

            // This is an override method rather than a property, but it applies the same 1888
            // floor and build-date cutoff as the gates around it.
            try
            {
                if ((int)SvrVersion < 1888)
                {
                    return false;
                }

                var TIME_CONFIRMED = new DateTime(2021, 11, 23);
                if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 是否允许备份
        /// </summary>
        public bool AllowBackup
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2021, 12, 24);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许可视高度尺
        /// </summary>
        public bool AllowHeightGuage
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2022, 1, 11);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }



        /// <summary>
        /// 是否允许dbc 远程升级bms不重启能返回消息码(禁止收到时发送dbc主动升级消息)
        /// </summary>
        public bool AllowDBC2000
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2022, 8, 26);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 是否允许温质统一/参数手动写入映射
        /// </summary>
        public bool AllowTempModeMap
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2022, 12, 27);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许历史连续ZWJ增加
        /// </summary>
        private bool AllowHisContinueCustom
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff; this gate is private to Client.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2023, 10, 13);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 是否允许配置转接板
        /// </summary>
        public bool AllowAdapter
        {
            get
            {
                try
                {
                    // Floor 1888, then a build-date cutoff.
                    if ((int)SvrVersion < 1888)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2023, 10, 27);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许配置比对类型
        /// </summary>
        public bool AllowMultContinue
        {
            get
            {
                try
                {
                    // Floor 2048, then a build-date cutoff.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2023, 12, 26);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许用户组255
        /// </summary>
        public bool UserGroup255
        {
            get
            {
                try
                {
                    // Floor 2048, then a build-date cutoff.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2024, 4, 9);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许8X快速升级
        /// </summary>
        public bool AllowUpgrade8X
        {
            get
            {
                try
                {
                    // Floor 2048, then a build-date cutoff.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2024, 5, 22);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许测试数据点后能释放内存
        /// </summary>
        public bool AllowTestRecover
        {
            get
            {
                try
                {
                    // Floor 2048, then a build-date cutoff.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2024, 7, 10);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }



        /// <summary>
        /// 是否允许设置历史数据接口中Remark序列
        /// </summary>
        public bool AllowSaveLongRemark
        {
            get
            {
                try
                {
                    // Floor 2048; the cutoff below is earlier than those of the nearby 2048 gates.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2023, 1, 1);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 是否允许CV工步
        /// </summary>
        public bool AllowCVStep
        {
            get
            {
                try
                {
                    // Floor 2048, then a build-date cutoff.
                    if ((int)SvrVersion < 2048)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2024, 9, 26);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }



        /// <summary>
        /// 是否允许设置气象站模块占用/制作用
        /// </summary>
        public bool AllowChlLock
        {
            get
            {
                try
                {
                    // Floor 2049 rather than 2048, so version 2048 is rejected here regardless of
                    // its build date.
                    if ((int)SvrVersion < 2049)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2024, 10, 8);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 是否允许关闭ZWJ条码
        /// </summary>
        public bool AllowCloseZwj
        {
            get
            {
                try
                {
                    // Floor 2049, then a build-date cutoff.
                    if ((int)SvrVersion < 2049)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2024, 11, 4);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 响应条形码修改消息
        /// </summary>
        public bool AllowResetBarcode
        {
            get
            {
                try
                {
                    // Floor 2049, then a build-date cutoff.
                    if ((int)SvrVersion < 2049)
                    {
                        return false;
                    }

                    var TIME_CONFIRMED = new DateTime(2024, 12, 3);
                    if ((SvrData - TIME_CONFIRMED).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }





        /// <summary>
        /// 查找所有设备
        /// </summary>
        /// <param name="devType"></param>
        /// <returns></returns>
        public List<Device> LookForAllDev(DevType.type devType = 0)
		{
			var retList = new List<Device>();
			try
			{
				// Results come out in ascending UID key order, not insertion order. OrderBy reads
				// the whole dictionary before yielding its first item, so a concurrent change that
				// makes the enumerator throw InvalidOperationException does so before anything is
				// added, and the method returns an empty list.
				foreach (var table in _dicDev.OrderBy(table => table.Key))
				{
					// DevType.type.Null means every type: each device is added and the type
					// comparison is skipped.
					if (devType == DevType.type.Null)
					{
						retList.Add(table.Value);
						continue;
					}

					if (devType == table.Value.DevType)
					{
						retList.Add(table.Value);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				// Other exceptions are logged, and whatever retList holds is returned; the method
				// does not throw.
				LogErr($"查找所有设备异常:{e}");
			}

			return retList;
		}

		/// <summary>
		/// 查找所有设备
		/// </summary>
		/// <param name="devType"></param>
		/// <returns></returns>
		public List<Device> LookForAllOnlineDev(DevType.type devType = 0)
		{
			var retList = new List<Device>();
			try
			{
				foreach (var table in _dicDev.OrderBy(table => table.Key))
				{
					// Offline devices are skipped before the type filter, so the result is the
					// online subset of what LookForAllDev gives for the same devType.
					if (table.Value.IsOnline)
					{
						if (devType == DevType.type.Null)
						{
							retList.Add(table.Value);
							continue;
						}

						if (devType == table.Value.DevType)
						{
							retList.Add(table.Value);
						}
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找所有设备异常:{e}");
			}

			return retList;
		}


		/// <summary>
		/// Removes one device and everything indexed under it: its channels in _listChl, its
		/// _dicDev entry, its adapter entry when it owns it, and its entries in _dicChls,
		/// _dicChlInDev and _dicChlReal. A store that lacks the device is simply skipped.
		/// </summary>
		public void RemoveOfflineDev(DevType.type devType, ushort sDevID) {
            try
            {
                // Only the _listChl edits are made under _lockListChl; the dictionary removals
                // below happen after the lock is released.
                lock (_lockListChl)
                {
                    // ToList copies the matches first, so removing items from _listChl does not
                    // disturb the enumeration. Entries whose ChlType is int.MaxValue are left in
                    // place, which matches the way every query in this file excludes them.
                    foreach (var chl in _listChl.Where(table => (int)table.ChlType != int.MaxValue && table.DevType == devType && table.DevID == sDevID).ToList())
                    {
                        _listChl.Remove(chl);
                    }
                }

                var devUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
                if (_dicDev != null && _dicDev.ContainsKey(devUid))
                {
                    var targDev = _dicDev[devUid];
                    // _dicAdapterZwj is keyed by IP, so another device may hold that key. The
                    // entry is removed only when its DevUid matches this device, which leaves
                    // another device's adapter entry at the same IP in place.
                    if(_dicAdapterZwj != null && _dicAdapterZwj.ContainsKey(targDev.IP) && _dicAdapterZwj[targDev.IP].DevUid == targDev.DevUid)
                    {
                        _dicAdapterZwj.Remove(targDev.IP);
                    }

                    // The device leaves _dicDev only after the adapter check, because targDev
                    // supplies the IP used for that lookup.
                    _dicDev.Remove(devUid);
                }

                // The channel indexes share the devUid key with _dicDev and are cleared even when
                // the device itself was absent from _dicDev.
                if (_dicChls != null && _dicChls.ContainsKey(devUid))
                {
                    _dicChls.Remove(devUid);
                }

                if (_dicChlInDev != null && _dicChlInDev.ContainsKey(devUid))
                {
                    _dicChlInDev.Remove(devUid);
                }

                if (_dicChlReal != null && _dicChlReal.ContainsKey(devUid))
                {
                    _dicChlReal.Remove(devUid);
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception e)
            {
                LogErr($"删除脱机设备信息异常:{e}");
            }
        }





        /// <summary>
        /// 查找所有设备ID
        /// </summary>
        /// <param name="devType"></param>
        /// <returns></returns>
        public List<int> LookForAllDevID(DevType.type devType = 0)
		{
			var retList = new List<int>();
			try
			{
				// Type 255 lists the keys of _dicCombMap instead of real devices. Any other value,
				// including Null for all types, goes through LookForAllDev, so with Null the same
				// ID can appear more than once when devices of several types share it.
				if (devType == (DevType.type)255)
				{
					foreach (var table in _dicCombMap)
					{
						retList.Add(table.Key);
					}
				}
				else
				{
					foreach (var dev in LookForAllDev(devType))
					{
						retList.Add(dev.DevID);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找所有设备异常:{e}");
			}

			return retList;
		}


		/// <summary>
		/// 查找指定设备
		/// </summary>
		/// <param name="devType"></param>
		/// <param name="sDevID"></param>
		/// <returns></returns>
		public Device LookForDev(DevType.type devType, ushort sDevID)
		{
			try
			{
				// The same UID keys _dicDev and the channel dictionaries, so a device and its
				// channels are found with one key.
				var devUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
				if (_dicDev.ContainsKey(devUid))
				{
					return _dicDev[devUid];
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找设备异常:{e}");
			}

			// Null means no device has that type and ID, or the lookup threw.
			return null;
		}

		/// <summary>
		/// 查找指定类型为在线设备
		/// </summary>
		/// <param name="devType"></param>
		/// <returns></returns>
		public List<Device> LookForOnlineDev(DevType.type devType)
		{
			var retList = new List<Device>();
			try
			{
				// This reads ListAllChl rather than _dicDev and casts each online entry to Device.
				// An entry that is not a Device throws InvalidCastException, which the general
				// catch logs, and the items added before it are returned.
				if (devType == (DevType.type)0)
				{
					foreach (var table in ListAllChl.Where(table => table.IsOnline).ToList())
					{
						retList.Add((Device)table);
					}
				}
				else
				{
					foreach (var table in ListAllChl.Where(table => table.IsOnline && table.DevType == devType).ToList())
					{
						retList.Add((Device)table);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找在线设备异常:{e}");
			}

			return retList;
		}




		/// <summary> 
		/// 查询某个通道
		/// </summary>
		/// <param name="devType"></param>
		/// <param name="nDevID"></param>
		/// <param name="nUnitID"></param>
		/// <param name="nChlID"></param>
		public Channel LookForChl(DevType.type devType, int nDevID, int nUnitID, int nChlID)
		{
			try
			{
                //通过总辅查找实际通道
                if (devType == (DevType.type)255)
                {
                    // The comb map for nDevID is narrowed to the rows whose comb device, unit and
                    // channel IDs all match. When several rows match, only the first is used.
                    var listCombMap = LookForCombMap(nDevID).Where(table => table.CombDevID == nDevID && table.CombUnitID == nUnitID && table.CombChlID == nChlID).ToList();
                    if (listCombMap.Count <= 0)
                    {
                        return null;
                    }

                    var combMap = listCombMap[0];
                    // Recursive call with the real device type and IDs, so the normal UID lookup
                    // below resolves the physical channel.
                    var realChl = LookForChl((DevType.type)combMap.DevType, combMap.RealDevID, combMap.RealUnitID, combMap.RealChlID);
                    if (realChl == null)
                    {
                        // When no real channel exists, the value returned comes from
                        // GetNullRealChl built from the map row instead of null.
                        realChl = (Channel)GetNullRealChl(combMap);
                    }
                    else
                    {
                        // The comb unit and channel IDs are written onto the real channel object
                        // itself. That shared instance keeps these values after the call, and
                        // later comb lookups overwrite them.
                        realChl.CombUnitID = combMap.CombUnitID;
                        realChl.CombChlID = combMap.CombChlID;
                    }

                    return realChl;
                }

                var iFlag = ValueValidate.MakeDevUid((byte)devType, nDevID);
				if (_dicChls.ContainsKey(iFlag))
				{
					uint iFlag1;
					// For Plus device types with a nonzero unit, units are flattened to eight
					// channels each: unit 3, channel 5 gives 5 + (3 - 1) * 8 = 21. Unit 0, and
					// every other type, use MakeUnitChl instead.
					if (DevType.IsPlus(devType) && nUnitID != 0)
					{
						iFlag1 = (uint)(nChlID + ((nUnitID - 1) * 8));
					}
					else
					{
						iFlag1 = ValueValidate.MakeUnitChl((uint)nUnitID, (uint)nChlID);
					}
					// Both levels must contain the key; a known device with an unknown unit or
					// channel key returns null.
					if (_dicChls[iFlag].ContainsKey(iFlag1))
					{
						return _dicChls[iFlag][iFlag1];
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找通道异常:{e}");
			}

			return null;
		}

		/// <summary>
		/// 查找通道
		/// </summary>
		/// <param name="btDevType"></param>
		/// <param name="sDevID"></param>
		/// <param name="nRealChlID"></param>
		/// <returns></returns>
		public ChlBase LookForChlByRealChlID(byte btDevType, ushort sDevID, int nRealChlID)
		{
			try
			{
				var iFlag = ValueValidate.MakeDevUid(btDevType, sDevID);
				// _dicChlReal indexes channels by device UID and then by the real channel ID, a
				// single number with no separate unit part; both keys must exist.
				if (_dicChlReal.ContainsKey(iFlag) && _dicChlReal[iFlag].ContainsKey(nRealChlID))
				{
					return _dicChlReal[iFlag][nRealChlID];
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找真实通道异常:{e}");
			}

			return null;
		}

		/// <summary>
		/// 获取某个设备所有通道
		/// </summary>
		/// <param name="devType">设备类型</param>
		/// <param name="sDevID">设备ID</param>
		/// <returns></returns>
		public List<Channel> LookForChls(DevType.type devType, ushort sDevID)
		{
			var retList = new List<Channel>();
			try
			{
				if (devType == (DevType.type)255)
				{
					var listTable = LookForCombMap(sDevID);
					foreach (var table in listTable)
					{
						// Same comb resolution as LookForChl, applied to every row of the map, so
						// each row adds one entry: the real channel stamped with comb IDs, or the
						// GetNullRealChl result.
						var realChl = LookForChl((DevType.type)table.DevType, table.RealDevID, table.RealUnitID, table.RealChlID);
						if (realChl != null)
						{
							realChl.CombUnitID = table.CombUnitID;
							realChl.CombChlID = table.CombChlID;
						}
						else
						{
							realChl = (Channel)GetNullRealChl(table);
						}
						retList.Add(realChl);
					}
				}
				else
				{

					var iFlag = ValueValidate.MakeDevUid((byte)devType, sDevID);
					if (_dicChlInDev.ContainsKey(iFlag))
					{
						// This returns the list stored in _dicChlInDev itself, not a copy, so a
						// caller that adds or removes items changes that index.
						retList = _dicChlInDev[iFlag];
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找所有通道异常:{e}");
			}

			return retList;
		}

		/// <summary>
		/// 所有通道
		/// </summary>
		/// <param name="devType"></param>
		/// <returns></returns>
		public List<Channel> LookForAllChls(DevType.type devType = 0) {

            try
            {
                if (devType == DevType.type.Null)
                {
                    // ToList builds a fresh list; entries with ChlType int.MaxValue are excluded.
                    return _listChl.Where(table => (int)table.ChlType != int.MaxValue).ToList();
                }

                return _listChl.Where(table => (int)table.ChlType != int.MaxValue && table.DevType == devType).ToList();
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception e)
            {
                LogErr($"查找所有通道异常2:{e}");
            }

            // Reached only when the query threw, and an empty list is returned.
            return new List<Channel>();
        }

		/// <summary>
		/// 指定单元所有通道
		/// </summary>
		/// <param name="devType"></param>
		/// <param name="sDevID"></param>
		/// <param name="btUnitID"></param>
		/// <returns></returns>
		public List<Channel> LookForChls(DevType.type devType, ushort sDevID, byte btUnitID) {
			var retList = new List<Channel>();
			try
			{
                if (devType == (DevType.type)255)
                {
                    // For comb devices the unit filter uses CombUnitID from the map, not the real
                    // unit, so the result follows the comb layout.
                    var listTable = LookForCombMap(sDevID).Where(table => table.CombUnitID == btUnitID).ToList();
                    foreach (var table in listTable)
                    {
                        var realChl = LookForChl((DevType.type)table.DevType, table.RealDevID, table.RealUnitID, table.RealChlID);
                        if (realChl != null)
                        {
                            realChl.CombUnitID = table.CombUnitID;
                            realChl.CombChlID = table.CombChlID;
                        }
                        else
                        {
                            realChl = (Channel)GetNullRealChl(table);
                        }
                        retList.Add(realChl);
                    }
                }
                else
                {

                    var iFlag = ValueValidate.MakeDevUid((byte)devType, sDevID);
                    if (_dicChlInDev.ContainsKey(iFlag))
                    {
                        // Where and ToList build a new list here, unlike the two-argument
                        // overload, which returns the stored list.
                        retList = _dicChlInDev[iFlag].Where(table => table.UnitID == btUnitID).ToList();
                    }
                }
            }
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找单元内所有通道异常:{e}");
			}

			return retList;
		}

		/// <summary>
		/// 指定下位机
		/// </summary>
		/// <param name="devType"></param>
		/// <param name="sDevID"></param>
		/// <param name="nXwjID"></param>
		/// <returns></returns>
		public List<Channel> LookForChlsByXwjID(DevType.type devType, ushort sDevID, int nXwjID) {
			var retList = new List<Channel>();
			try
			{
				// Each lower unit covers eight consecutive real channel IDs: nXwjID 1 selects
				// RealChlID 0 to 7, and nXwjID 2 selects 8 to 15. An nXwjID of 0 or less gives a
				// negative range, which matches only negative IDs.
				retList = _listChl.Where(table => table.DevType == devType && table.DevID == sDevID && table.RealChlID >= (nXwjID - 1) * 8 && table.RealChlID < nXwjID * 8 && (int)table.ChlType != int.MaxValue).ToList();
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找下位机异常:{e}");
			}

			return retList;
		}

		/// <summary>
		/// 指定下位机
		/// </summary>
		/// <param name="devType"></param>
		/// <param name="sDevID"></param>
		/// <param name="nXwjID"></param>
		/// <returns></returns>
		public List<Channel> LookForChlsByAuxXwjID(DevType.type devType, ushort sDevID, int nXwjID) {
            var retList = new List<Channel>();
			try
			{
                // Goes through LookForChls, so type 255 comb devices are resolved to real channels
                // before their auxiliary channels are examined.
                var allChl = LookForChls(devType, sDevID);
                foreach (var chl in allChl)
                {
                    foreach (var auxChl in chl.ListAuxChl)
                    {
                        // Same eight-per-unit range as LookForChlsByXwjID, tested on each
                        // auxiliary channel's RealChlID. The break adds the main channel once,
                        // even when several of its auxiliary channels fall in range.
                        if(auxChl.RealChlID >= (nXwjID -1) * 8 && auxChl.RealChlID < nXwjID * 8)
                        {
                            retList.Add(chl);
                            break;
                        }
                    }
                }
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找辅助通道下位机异常:{e}");
			}

			return retList;
		}

		/// <summary>
		/// 选中通道
		/// </summary>
		/// <returns></returns>
		public List<Channel> LookForSelectedChl() {
			var retList = new List<Channel>();
			try
			{
				// Selection comes from each channel's IsSelect flag, and channel types equal to
				// int.MaxValue are excluded as in the other list queries.
				retList = _listChl.Where(table => table.IsSelect && (int)table.ChlType != int.MaxValue).ToList();
			}
			catch (InvalidOperationException)
			{
			}
			catch (Exception e)
			{
				LogErr($"查找选中通道异常:{e}");
			}

			return retList;
		}
	}
}
