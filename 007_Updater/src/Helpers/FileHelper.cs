using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using log4net;
using System.Windows.Forms;
using BTSZip;
using Application = System.Windows.Application;

namespace Updater.Helpers
{
    internal class FileHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly object _lock = new object();

        private static FileHelper _Instance;

        public static FileHelper Instance
        {
            get
            {
                if (_Instance == null)
                    lock (_lock)
                        if (_Instance == null)
                            _Instance = new FileHelper();
                return _Instance;
            }
        }


        /// <summary>
        /// 备份文件
        /// </summary>
        /// <param name="list"></param>
        /// <param name="sourceCatalog"></param>
        /// <param name="backupCatalog"></param>
        public bool BackupFile(List<FileInfo> list, string sourceCatalog, string backupCatalog)
        {
            if (list != null && list.Any())
                try
                {
                    var di = new DirectoryInfo(backupCatalog);
                    if (di.Exists)
                    {
                        di.Delete(true);
                        Thread.Sleep(1000);
                    }
                    di.Create();
                    foreach (var file in list)
                    {
                        var dirPath = file.DirectoryName.Replace(sourceCatalog, backupCatalog);
                        if (!Directory.Exists(dirPath))
                            Directory.CreateDirectory(dirPath);
                        var dest = dirPath + '\\' + file.Name;
                        if (File.Exists(dest))
                            File.Delete(dest);
                        File.Copy(file.FullName, dest);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("备份出现异常：" + ex.Message);
                    return false;
                }
            return true;
        }

        /// <summary>
        /// 解压zip
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="strPath"></param>
        public void UnZip(string zipPath, string strPath)
        {
            var zipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(zipPath));
            try
            {
                ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry;
                while ((zipEntry = zipStream.GetNextEntry()) != null)
                {
                    if (zipEntry.IsDirectory) continue;
                    var fileName = Path.GetFileName(zipEntry.Name);
                    var dirPath = Path.GetDirectoryName(zipEntry.Name);
                    var destDir = Path.Combine(strPath, dirPath);
                    var destFile = Path.Combine(destDir, fileName);
                    if (!IsInsideDirectory(strPath, destDir + Path.DirectorySeparatorChar) || !IsInsideDirectory(strPath, destFile))
                    {
                        Log.Warn("解压文件路径无效：" + zipEntry.Name);
                        continue;
                    }
                    //创建目录
                    Directory.CreateDirectory(destDir);
                    //解压文件

                    if (fileName == string.Empty) continue;

                    var streamWriter = File.Create(destFile);
                    var size = 2097152;
                    var data = new byte[2097152];
                    while (true)
                    {
                        size = zipStream.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                            continue;
                        }
                        break;
                    }
                    streamWriter.Close();//流关闭1
                    streamWriter.Dispose();
                    streamWriter.Close();//流关闭2
                    streamWriter.Dispose();
                }
            }
            finally
            {
                zipStream.Close();//流关闭4
                zipStream.Dispose();
            }
        }

        /// <summary>
        /// 解压7z
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="strPath"></param>
        /// <param name="progressChanged">已解压大小与总大小</param>
        public void UnZip7z(string zipPath, string strPath, Action<Tuple<double, double>> progressChanged)
        {
            using (SevenZipExtractor extractor = new SevenZipExtractor(zipPath))
            {
                FileStream fs = null;
                try
                {
                    double totalSize = 0d;
                    double extractedSize = 0d;
                    foreach (ArchiveFileInfo fileInfo in extractor.ArchiveFileData)
                        totalSize += fileInfo.Size;

                    for (int i = 0; i < extractor.ArchiveFileData.Count; i++)
                    {
                        string tmpName;
                        string tmpPath;
                        if (!extractor.ArchiveFileData[i].IsDirectory)
                        {
                            tmpName = extractor.ArchiveFileData[i].FileName;
                            tmpPath = strPath + @"\" + tmpName;
                            if (!IsInsideDirectory(strPath + @"\", tmpPath))
                            {
                                Log.Warn("解压文件路径无效：" + tmpName);
                                continue;
                            }
                            DirectoryInfo dirinfo = new DirectoryInfo(Path.GetDirectoryName(tmpPath));
                            dirinfo.Create();//根据路径创建文件夹
                            fs = new FileStream(tmpPath, FileMode.Create);
                            extractor.ExtractFile(extractor.ArchiveFileData[i].Index, fs);
                            fs.Close();
                            fs = null;
                            if (i > 0)
                                extractedSize += extractor.ArchiveFileData[i - 1].Size;
                            progressChanged(new Tuple<double, double>(extractedSize, totalSize));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("解压文件异常：" + ex.Message, ex);
                    throw;
                }
                finally
                {
                    if (extractor != null)
                        extractor.Dispose();
                    if (fs != null)
                    {
                        fs.Flush();//把缓冲区数据写入文件
                        fs.Close();
                    }
                }
            }
        }


        /// <summary>
        /// 使用7za命令解压
        /// </summary>
        /// <param name="str7zFilePath"></param>
        /// <param name="strDir"></param>
        public void UseCmdUnZip7z(string str7zFilePath, string strDir)
        {
            var local7zPath=Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"7za.exe");
            using (Process p = new Process())
            {
                p.StartInfo.FileName = local7zPath;
                p.StartInfo.Arguments = string.Format(@"x ""{0}"" -o""{1}"" -y",
                    EscapeArgument(str7zFilePath), EscapeArgument(strDir));
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
                // 7za exits with 2 or above on a fatal error (corrupt archive, file not written,
                // disk full); the caller must not go on with a partly extracted update.
                if (p.ExitCode > 1)
                    throw new IOException("7za解压失败，退出码：" + p.ExitCode);
            }
        }

        private static bool IsInsideDirectory(string baseDir, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private static string EscapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            value = value.Replace("\"", string.Empty);
            var trailing = value.Length - value.TrimEnd('\\').Length;
            return value + new string('\\', trailing);
        }

        /// <summary> 
        /// 复制目录 
        /// </summary> 
        /// <param name="sourceDir">要复制的目录路径</param> 
        /// <param name="destDir">目标目录路径</param> 
        /// <param name="excludes">需要排除不复制的目录名称</param> 
        public bool CopyDirectory(string sourceDir, string destDir, List<string> excludes = null)
        {
            try
            {
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                    File.SetAttributes(destDir, File.GetAttributes(sourceDir));
                }

                if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                    destDir += Path.DirectorySeparatorChar;

                var files = Directory.GetFiles(sourceDir);
                foreach (var file in files)
                {
                    File.Copy(file, destDir + Path.GetFileName(file), true);
                    File.SetAttributes(destDir + Path.GetFileName(file), FileAttributes.Normal);
                }

                var dirs = Directory.GetDirectories(sourceDir);
                foreach (var dir in dirs)
                {
                    var dirName = Path.GetFileName(dir);

                    if (excludes != null && excludes.Contains(dirName)) continue;
                    if (!CopyDirectory(dir, destDir + dirName)) return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("复制文件错误", ex);
                return false;
            }
        }


        /// <summary> 
        /// 恢复目录 
        /// </summary> 
        /// <param name="backupDir">备份目录路径</param> 
        /// <param name="destDir">目标目录路径</param> 
        public bool RecoverDirectory(string backupDir, string destDir)
        {
            try
            {
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                    File.SetAttributes(destDir, File.GetAttributes(backupDir));
                }

                if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                    destDir += Path.DirectorySeparatorChar;

                var files = Directory.GetFiles(backupDir);
                var destFile = string.Empty;
                var backFileHash = string.Empty;
                var destFilePath = string.Empty;
                foreach (var file in files)
                {
                    destFile = destDir + Path.GetFileName(file);
                    backFileHash = GetFileHashValue(file);
                    destFilePath = GetFileHashValue(destFile);
                    if (!string.IsNullOrEmpty(backFileHash) && !string.IsNullOrEmpty(destFilePath) && backFileHash.Equals(destFilePath))
                        continue;
                    File.Copy(file, destFile, true);
                    File.SetAttributes(destFile, FileAttributes.Normal);                 
                }

                var dirs = Directory.GetDirectories(backupDir);
                foreach (var dir in dirs)
                {
                    var dirName = Path.GetFileName(dir);
                    if (!RecoverDirectory(dir, destDir + dirName))
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("恢复文件错误", ex);
                return false;
            }
        }

        private string GetFileHashValue(string filePath)
        {
            var hashAlg = HashAlgorithm.Create();
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    byte[] bHashValue = hashAlg.ComputeHash(fs);
                    fs.Close();
                    return BitConverter.ToString(bHashValue);
                }

            }
            catch (Exception ex)
            {
                Log.Error("Hash值转换出现错误：" + ex.Message);
            }
            return string.Empty;
        }
    }
}
