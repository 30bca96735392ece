/*
 * Zips each data directory under CompressFilePath, except the one named CompressFileName, into a
 * sibling .zip, and runs the temperature/pressure upload loop for running fixtures. CompressThread
 * passes only directories without a zip to CompressBaseData. Both thread bodies refresh the
 * language first, end quietly on thread abort and log any other exception.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 备份数据的压缩: 每天的数据文件移到 CompressFilePath 下以 "电脑名_yyyy-MM-dd" 命名的目录,
    /// 压缩成同名 .zip
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 把目录压缩为同名 .zip (已有的 zip 被替换); 目录本身保留
        /// </summary>
        private bool CompressBaseData(string strDirectory)
        {
            try
            {
                // Trailing separators are trimmed so that appending ".zip" gives a sibling file:
                // "root\X\" becomes "root\X", and the archive is "root\X.zip", not a file inside
                // the directory.
                string strDir = strDirectory.TrimEnd('\\', '/');
                if (!Directory.Exists(strDir))
                {
                    return false;
                }
                string strZip = strDir + ".zip";
                if (File.Exists(strZip))
                {
                    // CreateFromDirectory throws if the archive file already exists, so an old zip
                    // is removed first.
                    File.Delete(strZip);
                }
                // includeBaseDirectory is true, so the entries sit under the directory's own name
                // inside the archive.
                ZipFile.CreateFromDirectory(strDir, strZip, CompressionLevel.Optimal, true);
                LogFile.LogHit(string.Format("<==CompressBaseData() {0} -> {1}", strDir, strZip));
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CompressBaseData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 日期变化时运行一次: 把压缩目录下以前各天还没有 zip 的数据目录压缩
        /// </summary>
        private void CompressThread()
        {
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language, null, true);
                string strRoot = CompressFilePath;
                if (!Directory.Exists(strRoot))
                {
                    return;
                }
                string strToday = CompressFileName;
                foreach (string strDir in Directory.GetDirectories(strRoot))
                {
                    // The comparison ignores case, so a differently cased name of today's
                    // directory is still skipped.
                    if (string.Equals(Path.GetFileName(strDir), strToday, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // A directory that already has a zip is not compressed again, so repeated runs
                    // only pick up new directories.
                    if (!File.Exists(strDir + ".zip"))
                    {
                        CompressBaseData(strDir);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CompressThread()" + ex.ToString());
            }
        }

        /// <summary>
        /// 温压上报线程: 每 UploadInterval 秒 (无效时 10 秒) 给在线且测试中的工装上报一次温压
        /// </summary>
        private void RunTempPressThread()
        {
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language, null, true);
                while (true)
                {
                    int nInterval;
                    // The interval is re-read every cycle, so a changed UploadInterval takes
                    // effect on the next pass; "abc", "0" or "-5" all fall back to 10 seconds.
                    if (!int.TryParse(_config.UploadInterval, out nInterval) || nInterval <= 0)
                    {
                        nInterval = 10;
                    }
                    // The loop goes by position because IsFixOnLine takes the zero-based fixture
                    // index, not FixtureID.
                    for (int i = 0; i < _listFistureStatus.Count; i++)
                    {
                        FixtureStatus fix = _listFistureStatus[i];
                        if (fix.Progres == FixtureStatus.Progress.Running && IsFixOnLine(i))
                        {
                            UploadTempPressDataMqtt(fix);
                        }
                    }
                    // For example, UploadInterval "30" sleeps 30000 ms. Any exception other than
                    // ThreadAbortException leaves the loop and ends the thread after logging.
                    Thread.Sleep(nInterval * 1000);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunTempPressThread()" + ex.ToString());
            }
        }
    }
}
