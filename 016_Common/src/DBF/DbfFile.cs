/*
 * Reads and appends records of a dBASE III table through one FileStream that is opened for both
 * reading and writing. Open either reads the header or, for an empty file, starts a blank one.
 * Columns are added to that header before the first Write, which writes the header and locks it.
 * Reading and appending can be mixed, because each seeks by record index. Close, or Write with
 * flush, rewrites the date and record count and puts the 0x1A marker after the last record.
 */
using System;
using System.IO;
using System.Text;

namespace Common.DBF
{
    /// <summary>
    /// dBASE III 表文件(.DBF)的顺序读写.
    /// FileMode.Create: 新建, 先 Header.AddColumn 再 Write; 头在第一次 Write 或 Close 时写入.
    /// FileMode.Open: 读出头, ReadNext 逐条读, Write 追加到末尾.
    /// Close 时更新头里的记录数和日期, 补上文件结束符 0x1A
    /// </summary>
    public class DbfFile
    {
        const byte EndOfFile = 0x1A;

        readonly Encoding _encoding;
        FileStream _stream;
        DbfHeader _header;
        int _readIndex;
        /// <summary>
        /// Set when Close must rewrite the header's count and date and the end marker.
        /// </summary>
        bool _changed;

        public DbfFile(Encoding encoding)
        {
            _encoding = encoding ?? Encoding.Default;
            _header = new DbfHeader(_encoding);
        }

        public DbfHeader Header { get { return _header; } }

        /// <summary>
        /// 打开文件; 已打开的文件先关闭
        /// </summary>
        public void Open(string path, FileMode mode)
        {
            // Open replaces the header, so columns added through Header before Open are discarded;
            // add them after Open.
            Close();
            FileStream fs = new FileStream(path, mode, FileAccess.ReadWrite, FileShare.Read);
            try
            {
                if (fs.Length == 0)
                {
                    _header = new DbfHeader(_encoding);
                    // An empty file is marked changed so that Close writes its header even if no
                    // record is written.
                    _changed = true;
                }
                else
                {
                    _header = DbfHeader.Read(new BinaryReader(fs), _encoding);
                    _changed = false;
                }
            }
            catch
            {
                // On a bad header the stream is released and the file stays closed.
                fs.Dispose();
                throw;
            }
            _stream = fs;
            _readIndex = 0;
        }

        /// <summary>
        /// 读下一条未删除的记录, 读完返回 null
        /// </summary>
        public DbfRecord ReadNext()
        {
            if (_stream == null)
                throw new InvalidOperationException("DBF文件未打开");
            // A new file whose header is not written yet has no records to read.
            if (!_header.Locked)
                return null;
            while (_readIndex < _header.RecordCount)
            {
                DbfRecord rec = new DbfRecord(_header);
                // The position is computed from the index each time, so appends between calls do
                // not disturb reading.
                _stream.Position = _header.DataStart + (long)_readIndex * _header.RecordLength;
                _readIndex++;
                // A short read or the end marker ends reading, and the index has already moved
                // past that slot.
                if (_stream.Read(rec.Data, 0, rec.Data.Length) < rec.Data.Length || rec.Data[0] == EndOfFile)
                    return null;
                if (!rec.IsDeleted)
                    return rec;
            }
            return null;
        }

        public void Write(DbfRecord rec)
        {
            Write(rec, false);
        }

        /// <summary>
        /// 在文件末尾追加一条记录; bFlush 为 true 时立即更新头里的记录数并刷到磁盘,
        /// 程序中途退出时文件仍可读
        /// </summary>
        public void Write(DbfRecord rec, bool bFlush)
        {
            if (_stream == null)
                throw new InvalidOperationException("DBF文件未打开");
            if (rec == null)
                throw new ArgumentNullException("rec");
            // A record built from another header is still accepted when its byte length matches.
            if (rec.Header != _header && rec.Data.Length != _header.RecordLength)
                throw new ArgumentException("记录与DBF文件的字段不符", "rec");
            if (!_header.Locked)
                WriteHeader();
            // The new record starts where the end marker was and overwrites it.
            _stream.Position = _header.DataStart + (long)_header.RecordCount * _header.RecordLength;
            // Clears the delete flag so that ReadNext never skips an appended record.
            rec.Data[0] = (byte)' ';
            _stream.Write(rec.Data, 0, rec.Data.Length);
            _header.RecordCount++;
            _changed = true;
            if (bFlush)
            {
                UpdateHeader();
                _stream.Flush(true);
            }
        }

        /// <summary>
        /// 关闭文件(未打开时什么也不做)
        /// </summary>
        public void Close()
        {
            if (_stream == null)
                return;
            try
            {
                if (_changed)
                {
                    if (!_header.Locked)
                        WriteHeader();
                    UpdateHeader();
                }
            }
            finally
            {
                // The stream is released even if writing the header throws.
                _stream.Dispose();
                _stream = null;
            }
        }

        void WriteHeader()
        {
            _header.LastUpdate = DateTime.Now;
            _stream.Position = 0;
            // The writer is not disposed, because disposing it would close the shared stream.
            BinaryWriter bw = new BinaryWriter(_stream);
            _header.Write(bw);
            bw.Flush();
            _header.Locked = true;
        }

        /// <summary>
        /// 头里的更新日期和记录数, 以及末尾的 0x1A
        /// </summary>
        void UpdateHeader()
        {
            DateTime now = DateTime.Now;
            _stream.Position = 1;
            _stream.WriteByte((byte)(now.Year - 1900));
            _stream.WriteByte((byte)now.Month);
            _stream.WriteByte((byte)now.Day);
            // BitConverter writes the count into bytes 4 to 7 in the machine's byte order.
            _stream.Write(BitConverter.GetBytes(_header.RecordCount), 0, 4);
            // Example: two columns give DataStart 97. With record length 11 and 3 records the
            // marker goes at offset 130, and the file is cut to 131 bytes, dropping anything
            // beyond.
            long end = _header.DataStart + (long)_header.RecordCount * _header.RecordLength;
            _stream.Position = end;
            _stream.WriteByte(EndOfFile);
            _stream.SetLength(end + 1);
        }
    }
}
