/*
 * Provides the file work of an update run through one shared instance. BackupFile copies a list of
 * files into a fresh backup tree. UnZip, UnZip7z and UseCmdUnZip7z extract a package into a
 * folder. CopyDirectory copies an extracted tree over a target, and RecoverDirectory copies a
 * backup tree back, skipping files whose contents already match. UnZip and UnZip7z check every
 * entry path with IsInsideDirectory before writing and let exceptions reach the caller, while the
 * copy methods log failures and return false.
 */
using Common;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;

namespace SoftwareVersionUpdate.Helpers
{
    internal class FileHelper
    {
        private static readonly object _lock = new object();
        private static FileHelper _Instance;

        public static FileHelper Instance
        {
            get
            {
                // The unlocked check avoids the lock once the instance exists. The second check
                // inside the lock stops two threads that both saw null from each creating an
                // instance.
                if (_Instance == null)
                {
                    lock (_lock)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new FileHelper();
                        }
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 备份文件
        /// </summary>
        /// <param name="list">备份文件列表</param>
        /// <param name="sourceCatalog">源目录</param>
        /// <param name="backupCatalog">一备份目录</param>
        public bool BackupFile(List<FileInfo> list, string sourceCatalog, string backupCatalog)
        {
            // A null or empty list skips all work and still returns true, and the existing backup
            // folder is left as it is.
            if (list != null && list.Any())
            {
                try
                {
                    // The backup folder is deleted with all its contents and then rebuilt, so
                    // after this call it holds only the files from this list.
                    var dir = new DirectoryInfo(backupCatalog);
                    if (dir.Exists)
                    {
                        dir.Delete(true);
                        Thread.Sleep(1000);
                    }
                    dir.Create();
                    foreach (var source in list)
                    {
                        // Maps the file's folder into the backup tree by text replacement. With
                        // sourceCatalog C:\App and backupCatalog C:\Bak, a file in C:\App\bin
                        // lands in C:\Bak\bin. Every occurrence in the path is replaced, and the
                        // match is case-sensitive.
                        string dest = source.DirectoryName.Replace(sourceCatalog, backupCatalog);
                        if (!Directory.Exists(dest))
                        {
                            Directory.CreateDirectory(dest);
                        }
                        // An existing destination file is deleted first because File.Copy without
                        // the overwrite flag throws when the target exists.
                        string destFile = dest + "\\" + source.Name;
                        if (File.Exists(destFile))
                        {
                            File.Delete(destFile);
                        }
                        File.Copy(source.FullName, destFile);
                    }
                }
                catch (Exception ex)
                {
                    // The first failing file ends the loop, so the backup may already hold some
                    // files when false is returned.
                    LogFile.LogErr("备份出现异常：" + ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="zipPath">源文件</param>
        /// <param name="strPath">解压路径</param>
        public void UnZip(string zipPath, string strPath)
        {
            // ZipInputStream reads the archive in order, and after GetNextEntry, Read returns only
            // the current entry's bytes, which is why the copy loop reads until it gets zero.
            var inputStream = new ZipInputStream(File.OpenRead(zipPath));
            try
            {
                var rootDir = Path.GetFullPath(Path.Combine(strPath, "."));
                ZipEntry entry;
                while ((entry = inputStream.GetNextEntry()) != null)
                {
                    if (!entry.IsDirectory)
                    {
                        var fileName = Path.GetFileName(entry.Name);
                        var parentCatalog = Path.GetDirectoryName(entry.Name);
                        var subCatalog = Path.Combine(strPath, parentCatalog);
                        var filePath = Path.Combine(subCatalog, fileName);
                        // An entry whose name leads out of strPath, for example through ..\
                        // segments, aborts the extraction with InvalidDataException, and files
                        // already written stay on disk.
                        if (!IsInsideDirectory(rootDir, filePath))
                        {
                            throw new InvalidDataException($"压缩包条目路径超出解压目录:{entry.Name}");
                        }
                        Directory.CreateDirectory(subCatalog);
                        if (fileName != String.Empty)
                        {
                            var output = System.IO.File.Create(filePath);

                            // Copies the entry through a 2 MiB buffer. File.Create truncates any
                            // file already at filePath.
                            int size = 2097152;
                            byte[] data = new byte[size];
                            while (true)
                            {
                                size = inputStream.Read(data, 0, data.Length);
                                if (size <= 0) break;
                                output.Write(data, 0, size);
                            }
                            output.Close();
                            output.Dispose();
                            output.Close();
                            output.Dispose();
                        }
                    }
                }
            }
            finally
            {
                inputStream.Close();
                inputStream.Dispose();
            }
        }

        /// <summary>
        /// 使用SevenZipExtractor类解压7z文件到指定文件夹
        ///  <param name="zipFilePath">源文件</param>
        /// </summary>
        public void UnZip7z(string zipPath, string strPath, Action<Tuple<double, double>> progressChanged)
        {
            // Extracts file by file, calling progressChanged after each file with (bytes counted
            // so far, total bytes). The total is the sum of Size over every entry, directories
            // included.
            using (var ext = new BTSZip.SevenZipExtractor(zipPath))
            {
                FileStream fs = null;
                try
                {
                    var rootDir = Path.GetFullPath(strPath + "\\");
                    double totalFileSize = 0;
                    double currFileSize = 0;
                    foreach (var info in ext.ArchiveFileData)
                    {
                        totalFileSize += info.Size;
                    }
                    for (int i = 0; i < ext.ArchiveFileData.Count; i++)
                    {
                        string extractFile;
                        if (!ext.ArchiveFileData[i].IsDirectory)
                        {
                            extractFile = ext.ArchiveFileData[i].FileName;
                            // 包含文件
                            string fileName = strPath + "\\" + extractFile;
                            if (!IsInsideDirectory(rootDir, fileName))
                            {
                                throw new InvalidDataException($"压缩包条目路径超出解压目录:{extractFile}");
                            }
                            DirectoryInfo finfo = new DirectoryInfo(Path.GetDirectoryName(fileName));
                            finfo.Create();
                            fs = new FileStream(fileName, FileMode.Create);
                            ext.ExtractFile(ext.ArchiveFileData[i].Index, fs);
                            fs.Flush();
                            fs.Close();
                            fs = null;
                            if (i > 0)
                            {
                                currFileSize += ext.ArchiveFileData[i - 1].Size;
                            }
                            progressChanged(new Tuple<double, double>(currFileSize, totalFileSize));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr($"解压文件异常:{ex.Message}");
                    // The error is logged and rethrown, so the caller still receives the original
                    // exception.
                    throw;
                }
                finally
                {
                    // Closes a stream that was left open when extracting its file threw.
                    ext?.Dispose();
                    if (fs != null)
                    {
                        fs.Flush();
                        fs.Close();
                    }
                }
            }
        }

        public void UseCmdUnZip7z(string str7zFilePath, string strDir)
        {
            // Runs 7za.exe from the application's base folder with no window. The x command keeps
            // the archive's folders, -o sets the output folder and -y answers yes to every prompt,
            // overwrites included, and the call blocks until the tool exits.
            var exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "7za.exe");
            using (var process = new Process())
            {
                process.StartInfo.FileName = exePath;
                process.StartInfo.Arguments = $"x \"{str7zFilePath}\" -o\"{strDir}\" -y";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;//不显示窗口
                process.Start();
                process.WaitForExit();
            }
        }

        /// <summary>
        /// 复制目录
        /// </summary>
        /// <param name="sourceDir">源目录</param>
        /// <param name="destDir">目标目录</param>
        /// <param name="excludes">需要忽略的目录名称(暂时只支持忽略第一层目录)</param>
        /// <returns></returns>
        public bool CopyDirectory(string sourceDir, string destDir, List<string> excludes = null)
        {
            // Copies recursively and overwrites files of the same name. A false from any subfolder
            // is passed up through every level, and any exception is logged and turned into false.
            try
            {
                // A newly created target folder takes the source folder's attributes, while an
                // existing one keeps its own.
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                    File.SetAttributes(destDir, File.GetAttributes(sourceDir));
                }
                if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                {
                    destDir = destDir + Path.DirectorySeparatorChar;
                }
                string[] files = Directory.GetFiles(sourceDir);
                foreach (string file in files)
                {
                    File.Copy(file, destDir + Path.GetFileName(file), true);
                    // Each copied file is set to Normal attributes, which clears read-only and
                    // similar flags carried over from the source.
                    File.SetAttributes(destDir + Path.GetFileName(file), FileAttributes.Normal);
                }
                string[] dirs = Directory.GetDirectories(sourceDir);
                foreach (string dir in dirs)
                {
                    string name = Path.GetFileName(dir);
                    // excludes applies only to the direct subfolders of the first call, because
                    // the recursive call passes null.
                    if (excludes != null && excludes.Contains(name))
                    {
                        continue;
                    }
                    if (!CopyDirectory(dir, destDir + name, null))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"复制文件错误:{ex}");
                return false;
            }
        }

        /// <summary>
        /// 恢复备份的文件
        /// </summary>
        /// <param name="destDir">要替换的目录</param>
        /// <param name="backupDir">备份文件的目录</param>
        /// <returns></returns>
        public bool RecoverDirectory(string backupDir, string destDir)
        {
            // Works like CopyDirectory without exclusions, but copies a file only when its hash
            // differs from the file already in destDir.
            try
            {
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                    File.SetAttributes(destDir, File.GetAttributes(backupDir));
                }
                if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                {
                    destDir = destDir + Path.DirectorySeparatorChar;
                }
                string[] files = Directory.GetFiles(backupDir);
                var destFile = string.Empty;
                var srcHash = string.Empty;
                var destHash = string.Empty;
                foreach (string file in files)
                {
                    destFile = destDir + Path.GetFileName(file);
                    // If the target file does not exist, hashing it fails and returns an empty
                    // string, so the empty check below forces the copy.
                    srcHash = GetFileHashValue(file);
                    destHash = GetFileHashValue(destFile);
                    if (!string.IsNullOrEmpty(srcHash) && !string.IsNullOrEmpty(destHash) && srcHash.Equals(destHash))
                    {
                        continue;
                    }
                    File.Copy(file, destFile, true);
                    File.SetAttributes(destFile, FileAttributes.Normal);
                }
                string[] dirs = Directory.GetDirectories(backupDir);
                foreach (string dir in dirs)
                {
                    string name = Path.GetFileName(dir);
                    if (!RecoverDirectory(dir, destDir + name))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"恢复文件错误:{ex}");
                return false;
            }
        }

        /// <summary>
        /// Compares absolute paths as text, case-insensitively, after giving both exactly one
        /// trailing separator. Because of that separator, C:\out does not contain C:\outer\a.txt,
        /// and the root itself counts as inside. GetFullPath resolves .. first, so C:\out\..\x.txt
        /// becomes C:\x.txt and fails.
        /// </summary>
        private static bool IsInsideDirectory(string rootFullPath, string path)
        {
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            var root = rootFullPath.TrimEnd(separators) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Hashes the file with the default algorithm of HashAlgorithm.Create() and returns the
        /// bytes as hyphen-separated hex pairs. On any failure, such as a missing file, it logs and
        /// returns an empty string.
        /// </summary>
        private string GetFileHashValue(string filePath)
        {
            var hash = HashAlgorithm.Create();
            try
            {
                using (var fs = new FileStream(filePath, FileMode.Open))
                {
                    byte[] data = hash.ComputeHash(fs);
                    fs.Close();
                    return BitConverter.ToString(data);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Hash值转换出现错误：" + ex.Message);
            }
            return string.Empty;
        }
    }
}
