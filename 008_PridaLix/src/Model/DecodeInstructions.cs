namespace PridaLix
{
    /// <summary>
    /// Text of one instruction word for the debug listing (log\): class in bits 29..31 (0..5
    /// register operations, 6 load, 7 store), width in bits 24..25, registers in 17..21 and 12..16.
    /// </summary>
    public class DecodeInstructions
    {
        private static readonly string[] m_strClass = { "MOV", "ADD", "SUB", "MUL", "DIV", "CMP", "LD", "ST" };
        private static readonly string[] m_strWidth = { "b", "h", "w", "d" };

        public string getInstType(uint dwInst)
        {
            uint nClass = (dwInst & 0xE0000000) >> 29;
            uint nWidth = (dwInst & 0x3000000) >> 24;
            return m_strClass[nClass] + "." + m_strWidth[nWidth];
        }

        public string getReg(uint dwReg)
        {
            if (dwReg == 26) return "X";
            if (dwReg == 27) return "Y";
            return "R" + dwReg.ToString();
        }

        /// <summary>a multiple load/store: the low 26 bits are a register mask</summary>
        public string ParseSTMLLDML(uint dwOperand)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(" {");
            bool bFirst = true;
            for (int i = 0; i < 26; i++)
            {
                if ((dwOperand & (1u << i)) == 0) continue;
                if (!bFirst) sb.Append(",");
                sb.Append(getReg((uint)i));
                bFirst = false;
            }
            sb.Append("}");
            return sb.ToString();
        }
    }
}
