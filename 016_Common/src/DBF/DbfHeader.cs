/*
 * Holds the column list of a dBASE III table with its record count, date and data offset. It
 * converts this to and from the binary header: a 32-byte block, one 32-byte descriptor per column,
 * and a 0x0D terminator. DbfFile reads it on Open or writes it before the first record. Either way
 * it ends up Locked, and after that the column layout cannot change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common.DBF
{
    /// <summary>
    /// dBASE III 文件头: 32字节头 + 每字段32字节描述 + 0x0D
    /// </summary>
    public class DbfHeader
    {
        internal const byte Version = 0x03;
        internal const byte Terminator = 0x0D;

        readonly List<DbfColumn> _columns = new List<DbfColumn>();

        /// <summary>
        /// 头已写入文件(或读自文件)后不能再加字段
        /// </summary>
        internal bool Locked { get; set; }

        internal int RecordCount { get; set; }

        /// <summary>
        /// 文本字段的编码(DbfFile 给出)
        /// </summary>
        internal Encoding Encoding { get; private set; }

        internal DbfHeader(Encoding encoding)
        {
            Encoding = encoding;
        }

        internal DateTime LastUpdate { get; set; } = DateTime.Now;

        /// <summary>
        /// 第一条记录在文件中的位置(读到的头可能比字段描述长)
        /// </summary>
        internal int DataStart { get; set; }

        public int ColumnCount { get { return _columns.Count; } }

        internal IList<DbfColumn> Columns { get { return _columns; } }

        /// <summary>
        /// 头长度: 32 + 32*字段数 + 1
        /// </summary>
        internal int HeaderLength { get { return 32 + 32 * _columns.Count + 1; } }

        /// <summary>
        /// 记录长度: 删除标志1字节 + 各字段宽度
        /// </summary>
        internal int RecordLength
        {
            get
            {
                // Starts at 1 for the delete flag, so columns of widths 10 and 8 give 19.
                int n = 1;
                foreach (DbfColumn c in _columns) n += c.Length;
                return n;
            }
        }

        public void AddColumn(DbfColumn column)
        {
            if (Locked)
                throw new InvalidOperationException("DBF文件头已写入, 不能再添加字段");
            if (column == null)
                throw new ArgumentNullException("column");
            _columns.Add(column);
        }

        internal void Write(BinaryWriter bw)
        {
            // Checked before any byte is written, because the length must fit the two-byte slot.
            if (RecordLength > ushort.MaxValue)
                throw new InvalidOperationException("DBF记录过长");
            bw.Write(Version);
            bw.Write((byte)(LastUpdate.Year - 1900));
            bw.Write((byte)LastUpdate.Month);
            bw.Write((byte)LastUpdate.Day);
            // BinaryWriter writes the int and the ushorts little-endian. With the 20 zero bytes
            // after them, the block is 32 bytes long.
            bw.Write(RecordCount);
            bw.Write((ushort)HeaderLength);
            bw.Write((ushort)RecordLength);
            bw.Write(new byte[20]);
            foreach (DbfColumn c in _columns)
            {
                byte[] name = new byte[11];
                // Non-ASCII characters become '?'. Names are at most 10 characters, so the 11-byte
                // slot always keeps at least one zero byte.
                Encoding.ASCII.GetBytes(c.Name, 0, c.Name.Length, name, 0);
                bw.Write(name);
                bw.Write(c.TypeCode);
                bw.Write(new byte[4]);
                bw.Write((byte)c.Length);
                bw.Write((byte)c.DecimalCount);
                // Name 11, type 1, reserved 4, width 1, decimals 1 and reserved 14 add up to the
                // 32-byte descriptor.
                bw.Write(new byte[14]);
            }
            bw.Write(Terminator);
            // Data follows the written header at once; a header read from a file may give a larger
            // offset instead.
            DataStart = HeaderLength;
        }

        internal static DbfHeader Read(BinaryReader br, Encoding encoding)
        {
            DbfHeader h = new DbfHeader(encoding);
            byte[] head = br.ReadBytes(32);
            // Only the low three bits of the version byte are compared, so version bytes with
            // higher bits set are also accepted.
            if (head.Length < 32 || (head[0] & 0x07) != Version)
                throw new InvalidDataException("不是dBASE III文件");
            // A zero month or day is read as 1.
            h.LastUpdate = new DateTime(1900 + head[1], Math.Max(1, (int)head[2]), Math.Max(1, (int)head[3]));
            h.RecordCount = BitConverter.ToInt32(head, 4);
            int headerLength = BitConverter.ToUInt16(head, 8);
            int recordLength = BitConverter.ToUInt16(head, 10);
            while (true)
            {
                byte[] d = br.ReadBytes(32);
                // Stops at the terminator or at the end of the stream.
                if (d.Length == 0 || d[0] == Terminator)
                    break;
                if (d.Length < 32)
                    throw new InvalidDataException("DBF字段描述不完整");
                // The name ends at the first zero byte. With no zero byte all 11 bytes are taken,
                // and the DbfColumn check rejects that as longer than 10.
                int n = Array.IndexOf(d, (byte)0, 0, 11);
                string name = Encoding.ASCII.GetString(d, 0, n < 0 ? 11 : n);
                // An invalid width or decimal count in the file throws from the DbfColumn
                // constructor.
                h._columns.Add(new DbfColumn(name, DbfColumn.TypeOf(d[11]), d[16], d[11] == 'N' || d[11] == 'F' ? d[17] : 0));
            }
            // The stored header length may exceed the descriptors but not fall short of them. The
            // record length must equal the sum of the widths plus one.
            if (headerLength < h.HeaderLength || h.RecordLength != recordLength)
                throw new InvalidDataException("DBF文件头长度与字段不符");
            h.DataStart = headerLength;
            h.Locked = true;
            return h;
        }
    }
}
