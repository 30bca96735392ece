using System.IO;

namespace PridaLix
{
    /// <summary>
    /// 文件索引区: the 40-byte head of the compiled step image. dwVersion at 0, dwFileLen at 4,
    /// dwSectionCnt at 8, dwCRC32 at 12 (zero while the CRC is computed), the word offsets of the
    /// image parts at 16..32 and the step-info offset at 36. The section index follows it.
    /// </summary>
    public class FileProsAndIndex
    {
        public const int SECTION_MAX = 11;
        public uint dwVersion;
        public uint dwFileLen;
        public uint dwSectionCnt;
        public uint dwCRC32;
        public uint nImageOffset;
        public uint nRunStackOffset;
        public uint nCustomOffset;
        public uint nDBCValueOffset;
        public uint nInMediateOffset;
        public uint dwStepInfoOffset;
        public SectionIndex[] sectionIndex = new SectionIndex[SECTION_MAX];

        public FileProsAndIndex()
        {
            for (int i = 0; i < sectionIndex.Length; i++)
                sectionIndex[i] = new SectionIndex();
        }

        public int Encode(BinaryWriter w, ref string strError)
        {
            w.Write(dwVersion);
            w.Write(dwFileLen);
            w.Write(dwSectionCnt);
            w.Write(dwCRC32);
            w.Write(nImageOffset);
            w.Write(nRunStackOffset);
            w.Write(nCustomOffset);
            w.Write(nDBCValueOffset);
            w.Write(nInMediateOffset);
            w.Write(dwStepInfoOffset);
            return 40;
        }

        public int Decode(BinaryReader r, ref string strError)
        {
            dwVersion = r.ReadUInt32();
            dwFileLen = r.ReadUInt32();
            dwSectionCnt = r.ReadUInt32();
            dwCRC32 = r.ReadUInt32();
            nImageOffset = r.ReadUInt32();
            nRunStackOffset = r.ReadUInt32();
            nCustomOffset = r.ReadUInt32();
            nDBCValueOffset = r.ReadUInt32();
            nInMediateOffset = r.ReadUInt32();
            dwStepInfoOffset = r.ReadUInt32();
            return 40;
        }
    }

    /// <summary>one 12-byte entry of the section index: type, 3 pad bytes, start offset, length</summary>
    public class SectionIndex
    {
        public byte btSectionType;
        public uint dwSectionStartPos;
        public uint dwSectionSize;

        public int Encode(BinaryWriter w, ref string strError)
        {
            w.Write(btSectionType);
            w.Write(new byte[3]);
            w.Write(dwSectionStartPos);
            w.Write(dwSectionSize);
            return 12;
        }

        public int Decode(BinaryReader r, ref string strError)
        {
            btSectionType = r.ReadByte();
            r.ReadBytes(3);
            dwSectionStartPos = r.ReadUInt32();
            dwSectionSize = r.ReadUInt32();
            return 12;
        }
    }

    /// <summary>a step parameter reference: which parameter (dwValID) takes which value ID; 8 bytes</summary>
    public class IDRefValueID
    {
        public uint dwValID;
        public uint dwValueID;

        public int Encode(BinaryWriter w)
        {
            w.Write(dwValID);
            w.Write(dwValueID);
            return 8;
        }

        public int Decode(BinaryReader r)
        {
            if (r.BaseStream.Length - r.BaseStream.Position < 8)
                return 0;
            dwValID = r.ReadUInt32();
            dwValueID = r.ReadUInt32();
            return 8;
        }
    }
}
