/*
 * Copies directory trees for backup, and moves the existing CellNameTable and ScheduleTable files
 * aside before a new export writes them. BackAllData recurses through subdirectories and stops on
 * the first failure.
 */
using System;
using System.IO;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 把目录 strSrcDir (含子目录) 全部拷贝到 strDestDir, 同名文件覆盖; 源目录不存在时什么都不做
        /// </summary>
        private bool BackAllData(string strSrcDir, string strDestDir)
        {
            try
            {
                // Despite the summary, a missing source is logged and reported as false.
                if (!Directory.Exists(strSrcDir))
                {
                    LogFile.LogErr(string.Format("BackAllData: {0} 不存在", strSrcDir));
                    return false;
                }
                Directory.CreateDirectory(strDestDir);
                foreach (string strFile in Directory.GetFiles(strSrcDir))
                {
                    // An existing file of the same name in the destination is overwritten.
                    File.Copy(strFile, Path.Combine(strDestDir, Path.GetFileName(strFile)), true);
                }
                foreach (string strDir in Directory.GetDirectories(strSrcDir))
                {
                    // A failure in any subdirectory ends the copy at once; files already copied
                    // stay in place.
                    if (!BackAllData(strDir, Path.Combine(strDestDir, Path.GetFileName(strDir))))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("BackAllData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 导出新的 CellNameTable/ScheduleTable 之前, 把备份目录里已有的两张表移到当天的压缩目录
        /// (MoveDBFFileTo: 文件名加上化成名和时间)
        /// </summary>
        // The tables ExportScheduleTable/ExportCellNameTable append to in
        // BackUpPath are moved aside before the fixture's export writes them.
        private void CompressCellNameAndSchedule(FixtureStatus fix)
        {
            // A blank BackUpPath falls back to the D:\backupdata folder.
            string strPath = string.IsNullOrWhiteSpace(Config.BackUpPath) ? "D:\\backupdata" : Config.BackUpPath;
            MoveDBFFileTo(Path.Combine(strPath, CellNameTableFileName), fix.FormationName);
            MoveDBFFileTo(Path.Combine(strPath, ScheduleTableFileName), fix.FormationName);
        }
    }
}
