/*
 * Adapts existing helpers to the argument forms some callers use: a parsed start time, a channel's
 * decoded steps, a file name without its path, and INI reads with defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 拉线工程: 调用者所用的另一种参数形式(在已有实现之上)
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 夹具本次测试的开始时间(取夹具中第一个查到开始时间的通道)
        /// </summary>
        /// <returns>false: 没有通道查到开始时间, 或时间无法解析</returns>
        private bool GetStartTime(FixtureStatus fix, out DateTime dtStart)
        {
            string strStartTime = GetStartTime(fix);
            // The text is parsed with the invariant culture; a result equal to default(DateTime)
            // also counts as a failure.
            if (!DateTime.TryParse(strStartTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtStart)
                || dtStart == new DateTime())
            {
                LogFile.LogErr(string.Format("夹具{0}获取测试开始时间失败:{1}", fix.FixtureID, strStartTime));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通道本次测试(chl.TestID, 0 为当前测试)的工步: 工步文件信息与解码后的工步列表
        /// </summary>
        /// <returns>null: 通道为空或读取失败</returns>
        private Step GetStepInfo(Channel chl)
        {
            if (chl == null)
            {
                return null;
            }
            try
            {
                // Makes two database reads: first the step file's information, then its step rows.
                // Decode turns those rows into the list held by the same Step object, using the
                // channel's charge current range and device type.
                Step step = MySql.GetStepChlInfo(chl);
                if (step == null)
                {
                    return null;
                }
                List<SqlStep> listSqlStep = MySql.GetStepInfo(chl);
                Proto.ProtoStep.Decode(listSqlStep, chl.ChgCurrRange, chl.DevType, step, false);
                return step;
            }
            catch (Exception ex)
            {
                // Any read or decode exception yields null after the channel is logged.
                LogFile.LogErr(string.Format("通道{0}获取工步失败:{1}", chl.ToString(), ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 只取数据文件名(不要保存路径)
        /// </summary>
        private void SetFileName(FixtureStatus fix, FixtureConfig item, string strStartTime, ref string strFileName)
        {
            string strPath = string.Empty;
            // The path output goes into a local variable and is discarded.
            SetFileName(fix, item, strStartTime, string.Empty, ref strFileName, ref strPath);
        }

        /// <summary>
        /// 读运行状态 INI 中的一个值, 没有时为空串
        /// </summary>
        public string ReadIniStr(string key)
        {
            return ReadIniStr(key, string.Empty);
        }

        /// <summary>
        /// 读运行状态 INI 中 section 节的整数, 没有或不是整数时按 strDefault(也不是整数时为 0)
        /// </summary>
        public int ReadIniInt(string section, string key, string strDefault)
        {
            int value;
            // Example: a stored "abc" with strDefault "5" returns 5; with strDefault "x" it
            // returns 0.
            if (int.TryParse(ReadIniStr(section, key, strDefault), out value))
            {
                return value;
            }
            int.TryParse(strDefault, out value);
            return value;
        }
    }
}
