// Stand-in for BTSZip, the 7z library (a renamed SevenZipSharp) that 006, 007 and 019 call: not served by NuGet.
// It hands the work to the 7za.exe beside the program, the same call FileHelper.UseCmdUnZip7z makes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace BTSZip
{
    /// <summary>7z 包中的一个条目</summary>
    public class ArchiveFileInfo
    {
        public int Index { get; set; }

        public string FileName { get; set; } = string.Empty;

        public ulong Size { get; set; }

        public bool IsDirectory { get; set; }
    }

    /// <summary>
    /// 读 7z 包：用程序目录下的 7za.exe(与 FileHelper.UseCmdUnZip7z 相同)列出条目、取出单个文件
    /// </summary>
    public class SevenZipExtractor : IDisposable
    {
        private readonly string _archive;
        private List<ArchiveFileInfo> _listData;

        public SevenZipExtractor(string archivePath)
        {
            _archive = archivePath;
        }

        private static string ExePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "7za.exe"); }
        }

        private Process Start(string args)
        {
            Process p = new Process();
            p.StartInfo.FileName = ExePath;
            p.StartInfo.Arguments = args;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();
            return p;
        }

        /// <summary>包内的条目(7za l -slt 的技术列表：每个条目以 Path = 开始)</summary>
        public List<ArchiveFileInfo> ArchiveFileData
        {
            get
            {
                if (_listData != null)
                    return _listData;
                List<ArchiveFileInfo> list = new List<ArchiveFileInfo>();
                using (Process p = Start(string.Format("l -slt \"{0}\"", _archive)))
                {
                    ArchiveFileInfo curr = null;
                    bool bEntries = false;
                    string line;
                    while ((line = p.StandardOutput.ReadLine()) != null)
                    {
                        // 条目列表在 "----------" 之后，之前的 Path = 是包本身
                        if (line.StartsWith("----------"))
                        {
                            bEntries = true;
                            continue;
                        }
                        if (!bEntries)
                            continue;
                        int pos = line.IndexOf(" = ", StringComparison.Ordinal);
                        if (pos < 0)
                            continue;
                        string key = line.Substring(0, pos);
                        string value = line.Substring(pos + 3);
                        if (key == "Path")
                        {
                            curr = new ArchiveFileInfo { Index = list.Count, FileName = value };
                            list.Add(curr);
                        }
                        else if (curr != null && key == "Size")
                        {
                            ulong size;
                            ulong.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out size);
                            curr.Size = size;
                        }
                        else if (curr != null && key == "Folder")
                        {
                            curr.IsDirectory = value == "+";
                        }
                        else if (curr != null && key == "Attributes" && value.StartsWith("D"))
                        {
                            curr.IsDirectory = true;
                        }
                    }
                    // The exit code of 7za is not read, so a missing or broken archive gives an
                    // empty or short list here, where SevenZipSharp throws.
                    p.WaitForExit();
                }
                _listData = list;
                return list;
            }
        }

        /// <summary>把第 index 个条目的内容写入 stream(7za e -so)</summary>
        public void ExtractFile(int index, Stream stream)
        {
            ArchiveFileInfo info = ArchiveFileData[index];
            using (Process p = Start(string.Format("e -so \"{0}\" \"{1}\"", _archive, info.FileName)))
            {
                p.StandardOutput.BaseStream.CopyTo(stream);
                // Likewise, a failed extraction only leaves the stream short or empty, without an
                // exception.
                p.WaitForExit();
            }
        }

        /// <summary>把给出序号的条目按包内的相对路径解压到 directory 下(已有的文件被覆盖)</summary>
        public void ExtractFiles(string directory, params int[] indexes)
        {
            foreach (int index in indexes)
            {
                ArchiveFileInfo info = ArchiveFileData[index];
                string path = Path.Combine(directory, info.FileName);
                if (info.IsDirectory)
                {
                    Directory.CreateDirectory(path);
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    ExtractFile(index, fs);
                }
            }
        }

        /// <summary>
        /// This is empty because each call starts and ends its own 7za process; SevenZipSharp's
        /// Dispose releases the archive it opened.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
