/*
 * Writes the DBC list that this form edits to a text .dbc file. SaveDBCFile first settles on a
 * target path, either from a dialog or from the given folder and name, and refuses paths that
 * IsWorkPath flags while in build-test mode without the permission code. It then rebuilds
 * m_MsgPackSTmp from the non-space rows of m_vcMsgSubPack and copies the settings controls into
 * its properties through UpdateShowToDBCPros. Finally CreateDBCFile writes a fixed header followed
 * by messages, signals and attributes. CreateNewDBCFile can save through SaveDBCFile before
 * ClearCurrDBCList empties the list, the path and the grid. The writer reads only m_MsgPackSTmp
 * and m_btsmbusdbcModeTmp, so the rebuild and the property copy must run before it.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using System.IO;
using System.Globalization;
namespace PridaLix
{
	public partial class winFormManageDBC : System.Windows.Forms.Form
	{
        /// <summary>
        /// Saves the grid rows as a .dbc file. btSaveModel only picks the dialog title: 1 save, 2
        /// save as, 3 copy. Any other value leaves the default title. Returns false when the
        /// user cancels the dialog or a row check below stops the rebuild. Otherwise it writes the
        /// file and clears m_bDBCFileEdit.
        /// </summary>
        public bool SaveDBCFile(byte btSaveModel, bool bShowfileDialog, string strName, string strFullPath)
        {
            string FilePath = "";
            // Loops until a path is accepted. A path rejected by the work-folder check shows a
            // message and forces the dialog on the next pass, so a caller that passed
            // bShowfileDialog false gets the dialog instead. The only other way out is cancelling
            // the dialog, which returns false.
            while (true)
            {
                FilePath = "";
                if (bShowfileDialog)
                {                              //选择保存文件路径
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    if (btSaveModel == 1)
                    {
                        saveFileDialog.Title = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveDBCFile);
                    }
                    else if (btSaveModel == 2)
                    {
                        saveFileDialog.Title = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAsStepFile);
                    }
                    else if (btSaveModel == 3)
                    {
                        saveFileDialog.Title = multLangMng.GetLangStr(EnumLangID.BuildTest_CopyDBCHit);
                    }
                    // An empty strName offers the default name DBC_1 in the dialog.
                    if (strName != "")
                    {
                        saveFileDialog.FileName = strName;
                    }
                    else
                    {
                        saveFileDialog.FileName = "DBC_1";
                    }
                    // In build-test mode without the permission code the dialog always starts in
                    // D:\ whatever folder the caller passed. The assignment also replaces
                    // strFullPath for any later pass of the loop.
                    if (m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode)
                    {
                        strFullPath = "D:\\";
                    }
                    saveFileDialog.InitialDirectory = strFullPath;
                    string fileType = " DBC文件(*.dbc)|*.dbc||";
                    saveFileDialog.Filter = fileType;
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    FilePath = saveFileDialog.FileName;
                }
                else
                {
                    // Without the dialog the path is joined by hand: strFullPath "C:\data" and
                    // strName "x.dbc" give "C:\data\x.dbc". No extension is added here, so strName
                    // must already carry it.
                    FilePath = strFullPath + "\\" + strName;
                }
                //解决非创建者用户不能在创建者文件夹下生成DBC文件
                if (m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode && IsWorkPath(FilePath))
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_UnLoginSavePathError));
                    bShowfileDialog = true;
                }
                else
                {
                    break;
                }
            }

            //对文件进行保存
            //清除控件中的STactionStep信息，对Grid的数据加载到DBC信息结构体中
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count; i++)
            {
                m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Clear();
            }
            m_MsgPackSTmp.m_vcMsgPack.Clear();
            m_MsgPackSTmp.m_vcAttributePack.Clear();
            //将grid中列表重新加载到对应的DBC包及dbc的子信息包中
            for (int i = 0; i < m_vcMsgSubPack.Count(); i++)
            {
                // Rows marked m_bSpaceRow are skipped. Every other row needs a message name and a
                // variable name. new string on a char array keeps any '\0' padding, so a name made
                // only of padding does not count as empty here.
                if (!m_vcMsgSubPack[i].m_bSpaceRow)
                {
                    string strMsgName = new string(m_vcMsgSubPack[i].m_vcchMsgName);
                    if (strMsgName.Equals(""))
                    {
                        MessageBox.Show("MsgName Empty!");
                        // Returning ends the whole rebuild, not just this row. No file is written
                        // and m_bDBCFileEdit stays set.
                        return false;
                    }
                    string strVarName = new string(m_vcMsgSubPack[i].m_vcchName);
                    if (strVarName.Equals(""))
                    {
                        MessageBox.Show("VarName Empty!");
                        return false;
                    }
                    // WriteDBCBody iterates the messages and sub-packs that these calls put into
                    // m_MsgPackSTmp. If a later row fails a name check, the rows added before it
                    // stay in m_MsgPackSTmp.
                    m_MsgPackSTmp.AddOneSubPack(m_vcMsgSubPack[i]);
                }
            }
            // The settings must be copied into m_StDBCFilePros before writing. WriteDBCBody reads
            // the rates, port, interval, voltage, pull-up and CRC values from there, not from the
            // controls.
            UpdateShowToDBCPros(ref m_MsgPackSTmp.m_StDBCFilePros);
            //创建或修改DBC文件
            CreateDBCFile(FilePath);
            // The edit flag is cleared only after CreateDBCFile returns, so an exception while
            // writing leaves it set.
            m_bDBCFileEdit = false;
            return true;
        }
        //搜索路径是不是在neware文件夹下
        public bool IsWorkPath(string strPath)
        {

            // Splits on "//", backslash and space, dropping empty pieces. For example
            // "D:\a\Bramedor\x.dbc" gives D:, a, Bramedor, x.dbc, so a folder name matches only as a
            // whole piece.
            string[] split = strPath.Split(new string[] { "//", "\\", " " }, StringSplitOptions.RemoveEmptyEntries);
            // Stays false for an empty or separator-only path, and such a path then counts as
            // outside the work folder.
            bool founded = false;
            // A single forward slash is not a separator, so "D:/Bramedor/x.dbc" stays one piece
            // and does not match.
            for (int i = 0; i < split.Count(); i++)
            {
                // 去掉空白字符
                string separateStr = split[i].Trim();
                // Only these three casings match. Mixed forms such as "brameDor" do not, and a piece
                // that only contains the word, such as "Bramedor2", also does not.
                if (separateStr == "bramedor" || separateStr == "Bramedor" || separateStr == "BRAMEDOR")
                {
                    founded = true;
                    break;
                }
            }
            if (founded)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Offers to save the current list and then clears it. Returns false when the user
        /// chose to save but is not allowed to or the save did not complete, and in that case the
        /// list is kept.
        /// </summary>
        public bool CreateNewDBCFile(string strDefaultPath, bool bPoem)
        {
            // bSave stays false when the list has one row or none, so such a list is cleared
            // without any prompt.
            bool bSave = false;
            //检测当前的对话框是否已经加载了DBC文件
            if (m_vcMsgSubPack.Count() > 1)
            {
                // Yes asks to save. No is the default button, so pressing Enter discards the list
                // without saving.
                if (MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SaveCurrDBCFile), multLangMng.GetLangStr(EnumLangID.BuildTest_SaveCurrDBCFile), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bSave = true;
                }
                else
                {
                    bSave = false;
                }
            }
            // Saving is allowed when bPoem is true or when the form is in build-test mode without
            // the permission code. Any other case shows the permission error and keeps the list.
            // The save always goes through the dialog with title mode 1 and a blank name, so DBC_1
            // is offered.
            if (bSave)
            {
                //没有激活状态的时候不让保存
                if (bPoem || (m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode))
                {
                    // If the user cancels the save dialog, the list is kept.
                    if (!SaveDBCFile(1, true, "", strDefaultPath))
                    {
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                    return false;
                }
            }
            // Reached when the user declined to save, when there was nothing to ask about, or
            // after a successful save.
            ClearCurrDBCList();
            return true;
        }

        //申请一个空的列表框，更新文件路径
        public void ClearCurrDBCList()
        {
            // The empty path goes into the field, the text box and the DBC properties so all three
            // agree. ToArray on an empty string gives a zero-length char array.
            strDBCPathTmp = "";
            textDBCPath.Text = strDBCPathTmp;
            m_MsgPackSTmp.m_StDBCFilePros.chDBCFilePath = strDBCPathTmp.ToArray();
            m_vcMsgSubPack.Clear();
            bHasLoadDBCFileTmp = false;
            //清空grid控件
            FreshFormMangeDBCList();
        }
        /// <summary>
        /// Copies the settings controls into the DBC properties passed by reference, which
        /// SaveDBCFile points at m_MsgPackSTmp.m_StDBCFilePros. A numeric text box that fails
        /// Misc.IsIntegerNum yields 0. Text that passes the check but lies outside the uint range
        /// makes Convert.ToUInt32 throw.
        /// </summary>
        private void UpdateShowToDBCPros(ref DBCFilePros mStDBCFilePros)//更新自定义界面的DBC属性到DBC信息包中
        {
            uint dwPortIndex = 0;
            uint dwInterval = 0;
            uint dwNominalRate = 0;
            uint dwFlexibleRate = 0;
            string strPortIndex = textBoxPort.Text;
            string strInterval = textBoxInterval.Text;
            string strNominalRate = textBoxNominalRate.Text;
            string strFlexibleRate = textBoxFlexibleRate.Text;
            if (Misc.IsIntegerNum(strNominalRate))
            {
                dwNominalRate = Convert.ToUInt32(strNominalRate);
            }
            if (Misc.IsIntegerNum(strFlexibleRate))
            {
                dwFlexibleRate = Convert.ToUInt32(strFlexibleRate);
            }
            if (Misc.IsIntegerNum(strPortIndex))
            {
                dwPortIndex = Convert.ToUInt32(strPortIndex);
            }
            if (Misc.IsIntegerNum(strInterval))
            {
                dwInterval = Convert.ToUInt32(strInterval);
            }
            // Port and interval are cut to a byte. In the default unchecked context "300" keeps
            // its low 8 bits and is stored as 44. The two rates keep the full uint.
            mStDBCFilePros.m_StDBCPros.m_btPortNo = (byte)dwPortIndex;
            mStDBCFilePros.m_StDBCPros.m_btInterval = (byte)dwInterval;
            mStDBCFilePros.m_StDBCPros.dwFlexibleRate = dwFlexibleRate;
            mStDBCFilePros.m_StDBCPros.dwNominalRate = dwNominalRate;
            // Only index 1 stores CRC type 1. Index 0, any other index and no selection (-1) all
            // store 0.
            if (CombCRCSel.SelectedIndex == 1)
            {
                mStDBCFilePros.m_StDBCPros.m_btCRCType = 1;
            }
            else
            {
                mStDBCFilePros.m_StDBCPros.m_btCRCType = 0;
            }
            int index = -1;
            TagBusType mode = TagBusType.eModeInvalid;
            index = CombTrafMode.SelectedIndex;
            // With no selection (-1), m_btTrafMode keeps its previous value. Index 1 gives SMBus
            // and 2 gives I2C, while 0 or any higher index stores eModeInvalid. The BusType line
            // in the file is not built from this field; WriteDBCBody uses m_btsmbusdbcModeTmp.
            if (index >= 0)
            {
                if (index == 1)
                {
                    mode = TagBusType.eModeSMBus;
                }
                else if (index == 2)
                {
                    mode = TagBusType.eModeI2C;
                }
                else
                {
                    mode = TagBusType.eModeInvalid;
                }
                mStDBCFilePros.m_StDBCPros.m_btTrafMode = mode;
            }
            // SelectedIndex is stored as it is, so the saved voltage and pull-up values are list
            // positions. No selection (-1) becomes 255 in the default unchecked context.
            mStDBCFilePros.m_StDBCPros.m_btPortVolt = (byte)cBxPortVolt.SelectedIndex;
            mStDBCFilePros.m_StDBCPros.m_btPullRes = (byte)cBxPullRes.SelectedIndex;
        }
        private void CreateDBCFile(string fileNamePath)
        {
            // FileMode.Create makes a new file or truncates an existing one, so the whole file is
            // rewritten on every save. The StreamWriter writes UTF-8 without a byte order mark by
            // default.
            FileStream fs = new FileStream(fileNamePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            // The header must come first because the DBC layout puts NS_, BS_ and BU_ before any
            // BO_ message.
            WriteDBCHeader(ref sw);
            WriteDBCBody(ref sw);
            // Flush pushes buffered text to the stream. Closing the writer also closes the
            // FileStream it wraps.
            sw.Flush();
            sw.Close(); //关闭文件 
            fs.Close();
        }
        /// <summary>
        /// Writes the fixed DBC preamble: an empty VERSION string, the NS_ list of section
        /// keywords, an empty bit-timing section BS_ and an empty node list BU_. None of it depends
        /// on the loaded data.
        /// </summary>
        private void WriteDBCHeader(ref StreamWriter sw)
        {
            //写dbc头文件
            sw.Write("VERSION \"\"  \n\n\n");
            sw.Write("NS_ :\n");
            sw.Write("    NS_DESC_\n");
            sw.Write("    CM_\n");
            sw.Write("    BA_DEF_\n");
            sw.Write("    BA_\n");
            sw.Write("    VAL_\n");
            sw.Write("    CAT_DEF_\n");
            sw.Write("    CAT_\n");
            sw.Write("    FILTER\n");
            sw.Write("    BA_DEF_DEF_\n");
            sw.Write("    EV_DATA_\n");
            sw.Write("    ENVVAR_DATA_\n");
            sw.Write("    SGTYPE_\n");
            sw.Write("    SGTYPE_VAL_\n");
            sw.Write("    BA_DEF_SGTYPE_\n");
            sw.Write("    BA_SGTYPE_\n");
            sw.Write("    SIG_TYPE_REF_\n");
            sw.Write("    VAL_TABLE_\n");
            sw.Write("    SIG_GROUP_\n");
            sw.Write("    SIG_VALTYPE_\n");
            sw.Write("    SIGTYPE_VALTYPE_\n\n");
            sw.Write("BS_:\n\n");
            // No nodes are declared. That is why every message and signal below names Vector__XXX,
            // the DBC placeholder for no sending or receiving node.
            sw.Write("BU_:\n\n");
        }
        /// <summary>
        /// Writes messages and signals, then attribute definitions, their defaults, per-signal
        /// values, file-level values and finally signal value types. Each entry starts with \n
        /// rather than ending with one, so the file ends without a trailing line break. Two flags
        /// found during the first pass gate optional parts. bAttribute (any signal type above 1)
        /// gates the SIG_VALTYPE_ lines, and bUse (any type above 3) gates the ExtendType
        /// definition, default and values.
        /// </summary>
        private void WriteDBCBody(ref StreamWriter sw)
        {
            //写dbc主体
            bool bAttribute = false;
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                // Message line format: ID 256, name Batt and 8 data bytes give "\nBO_ 256 Batt: 8
                // Vector__XXX\n". The ID is written in decimal, and the name is written from the
                // char array as it stands.
                string strMsg = "\n";
                strMsg += "BO_ ";
                int btdatbyte = (int)(m_MsgPackSTmp.m_vcMsgPack[i].m_btDataByte);
                strMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                strMsg += " ";
                strMsg += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcchName);
                strMsg += ": ";
                strMsg += btdatbyte.ToString();
                strMsg += " ";
                strMsg += "Vector__XXX" + "\n";
                sw.Write(strMsg);
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    // Signal lines begin with a space and follow their message's BO_ line
                    // directly, which is how a DBC reader ties them to that message.
                    string strSubMsg = " ";
                    strSubMsg += "SG_ ";
                    strSubMsg += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                    // A switch signal gets " M". A signal that depends on a switch gets " m" plus
                    // its multiplexer value, so value 3 gives " m3". A signal with neither flag
                    // gets no marker.
                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_bIsSwitch)
                    {
                        strSubMsg += " M";
                    }
                    else if (!m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_bIsSwitch && m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_bHasSwitch)
                    {
                        strSubMsg += " m";
                        strSubMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dwMultiPlexValue.ToString();
                    }
                    strSubMsg += " : ";
                    // Start bit and length are joined by "|", so start bit 0 with 16 bits gives
                    // "0|16".
                    strSubMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dwStartBit.ToString();
                    strSubMsg += "|";
                    strSubMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dwBisCount.ToString();
                    strSubMsg += "@";
                    // m_btDataMode 1 writes @0 and any other value writes @1. In DBC syntax @0
                    // means Motorola (big-endian) byte order and @1 means Intel (little-endian).
                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataMode == 1)
                    {
                        strSubMsg += "0";
                    }
                    else
                    {
                        strSubMsg += "1";
                    }
                    // Only type 0 is written as unsigned "+". Every other type, including float,
                    // double and the extended types, is written as signed "-".
                    if ((byte)m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType == 0)
                    {
                        strSubMsg += "+ ";
                    }
                    else
                    {
                        strSubMsg += "- ";
                    }
                    // A type above 1 sets bAttribute so that the SIG_VALTYPE_ section at the end
                    // of the file is considered.
                    if ((byte)m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType > 1)
                    {
                        bAttribute = true;
                    }
                    // Factor 0.1, offset 0, min 0, max 6553.5 and unit V give "(0.1,0) [0|6553.5]
                    // "V" Vector__XXX".
                    strSubMsg += "(";
                    // Factor, offset, min and max are written with the invariant culture, so the
                    // decimal point never collides with the "," separator in (factor,offset) and
                    // the file reads back the same.
                    strSubMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dFactor.ToString(CultureInfo.InvariantCulture);
                    strSubMsg += ",";
                    strSubMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dOffset.ToString(CultureInfo.InvariantCulture);
                    strSubMsg += ") ";
                    strSubMsg += "[";
                    strSubMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dMin.ToString(CultureInfo.InvariantCulture);
                    strSubMsg += "|";
                    strSubMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_dMax.ToString(CultureInfo.InvariantCulture);
                    strSubMsg += "] ";
                    strSubMsg += "\"";
                    // The unit text is trimmed of '\0' padding, and the placeholder None becomes
                    // an empty unit, written as "".
                    string chSubUnit = new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUnitName);
                    chSubUnit = chSubUnit.Trim('\0');
                    if (chSubUnit.Equals("None"))
                        chSubUnit = "";
                    strSubMsg += chSubUnit;
                    strSubMsg += "\"";
                    strSubMsg += " " + "Vector__XXX" + "\n";
                    sw.Write(strSubMsg);
                }
            }
            // bUse is set when any signal has a type above 3. Searching only when bAttribute is
            // set loses nothing, because any such type is also above 1.
            bool bUse = false;
            if (bAttribute)
            {
                for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
                {
                    for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                    {
                        if ((byte)m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType > 3)
                        {
                            bUse = true;
                        }
                    }
                }
            }

            string strVal = "";
            string strAttrdef = "";
            // The ExtendType definition, its default and its values share the bUse flag, so the
            // definition is present exactly when values refer to it.
            if (bUse)
            {
                strVal = "\nBA_DEF_ SG_ \"ExtendType\" INT;";
                sw.Write(strVal);
            }
            // Signal-level attributes are declared with SG_, while file-level ones, from BusType
            // on, have no object type. Each of these definitions is written on every save.
            strAttrdef = "\nBA_DEF_ SG_ \"Address\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ SG_ \"UpdateRate\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ SG_ \"FixPoint\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ SG_ \"ShowType\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ SG_ \"ToWrite\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ SG_ \"WriteMsg\" STRING;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ SG_ \"RefSwitch\" STRING;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"BusType\" STRING;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"NominalRate\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"FlexibleRate\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"PortVolt\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"PullRes\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"PortNo\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"InterVal\" INT;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_ \"CRCFlag\" INT;";
            sw.Write(strAttrdef);


            if (bUse)
            {
                strVal = "\nBA_DEF_DEF_ \"ExtendType\" 0;";
                sw.Write(strVal);
            }
            // Defaults: integer attributes default to 0, the two string signal attributes default
            // to the text "0", and BusType defaults to CAN.
            strAttrdef = "\nBA_DEF_DEF_ \"Address\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"UpdateRate\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"FixPoint\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"ShowType\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"ToWrite\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"WriteMsg\" \"0\";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"RefSwitch\" \"0\";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"BusType\" \"CAN\";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"NominalRate\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"FlexibleRate\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"PortVolt\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"PullRes\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"PortNo\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"InterVal\" 0;";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_DEF_DEF_ \"CRCFlag\" 0;";
            sw.Write(strAttrdef);

            if (bUse)
            {
                // ExtendType values repeat the type test used for bUse. A signal Volt in message
                // 256 with type 4 gives "BA_ "ExtendType" SG_ 256 Volt 4 ;".
                for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
                {
                    for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                    {
                        if ((byte)m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType > 3)
                        {
                            string strValType = "\nBA_ \"ExtendType\" SG_ ";
                            strValType += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                            strValType += " ";
                            strValType += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                            strValType += " ";
                            strValType += ((int)m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType).ToString();
                            strValType += " ;";
                            sw.Write(strValType);
                        }
                    }
                }
            }
            // Address, UpdateRate and ShowType are written for every signal, so each signal gets
            // one line of each even when its value is 0.
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    string strSubAdrress = "\nBA_ \"Address\" SG_ ";
                    strSubAdrress += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                    strSubAdrress += " ";
                    strSubAdrress += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                    strSubAdrress += " ";
                    strSubAdrress += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btAddress.ToString();
                    strSubAdrress += " ;";
                    sw.Write(strSubAdrress);
                }
            }
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    string strSubUpdate = "\nBA_ \"UpdateRate\" SG_ ";
                    strSubUpdate += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                    strSubUpdate += " ";
                    strSubUpdate += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                    strSubUpdate += " ";
                    strSubUpdate += (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btUpdateRate).ToString();
                    strSubUpdate += " ;";
                    sw.Write(strSubUpdate);
                }
            }
            // FixPoint is written only for signals of the fixed-point type.
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType == DBCValueType.eDBCValType_FixPoint)
                    {
                        string strSubFixpoint = "\nBA_ \"FixPoint\" SG_ ";
                        strSubFixpoint += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                        strSubFixpoint += " ";
                        strSubFixpoint += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                        strSubFixpoint += " ";
                        strSubFixpoint += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btFixPoint.ToString();
                        strSubFixpoint += " ;";
                        sw.Write(strSubFixpoint);
                    }
                }
            }
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    string strSubShow = "\nBA_ \"ShowType\" SG_ ";
                    strSubShow += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                    strSubShow += " ";
                    strSubShow += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                    strSubShow += " ";
                    strSubShow += m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btShowType.ToString();
                    strSubShow += " ;";
                    sw.Write(strSubShow);
                }
            }
            // ToWrite and WriteMsg lines appear only for signals whose m_btToWrite is 1, so the
            // ToWrite value written is always 1. Signals with any other value get no line.
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btToWrite == 1)
                    {
                        string strSubToWrite = "\nBA_ \"ToWrite\" SG_ ";
                        strSubToWrite += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                        strSubToWrite += " ";
                        strSubToWrite += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                        strSubToWrite += " ";
                        strSubToWrite += ((byte)m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btToWrite).ToString();
                        strSubToWrite += " ;";
                        sw.Write(strSubToWrite);
                    }
                }
            }
            string ascHex = "";
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btToWrite == 1)
                    {
                        string strSubWriteMsg = "\nBA_ \"WriteMsg\" SG_ ";
                        strSubWriteMsg += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                        strSubWriteMsg += " ";
                        strSubWriteMsg += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                        strSubWriteMsg += " \"";
                        ascHex = "";
                        // The first m_btMsgByteCount bytes of m_vcbtFullMsgWrite become lowercase
                        // two-digit hex joined by "_". Bytes 0x0A and 0xFF with a count of 2 give
                        // "0a_ff", and a count of 0 writes "".
                        for (int k = 0; k < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btMsgByteCount; k++)
                        {
                            if (k > 0)
                            {
                                ascHex += "_";
                            }
                            ascHex += Convert.ToString(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcbtFullMsgWrite[k], 16).PadLeft(2, '0');
                        }

                        strSubWriteMsg += ascHex;
                        strSubWriteMsg += "\" ;";
                        sw.Write(strSubWriteMsg);
                    }
                }
            }
            string strSwitch = "";
            // RefSwitch is written for both the switch signal and the signals that depend on it,
            // each with m_vcSwitchName trimmed of '\0' padding.
            for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
            {
                for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                {
                    if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_bIsSwitch || m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_bHasSwitch)
                    {
                        string strSubSwitchPath = "\nBA_ \"RefSwitch\" SG_ ";
                        strSubSwitchPath += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                        strSubSwitchPath += " ";
                        strSubSwitchPath += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                        strSubSwitchPath += " \"";
                        strSwitch = new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcSwitchName);
                        strSwitch = strSwitch.Trim('\0');
                        strSubSwitchPath += strSwitch;
                        strSubSwitchPath += "\" ;";
                        sw.Write(strSubSwitchPath);
                    }
                }
            }
            // The BusType value comes from m_btsmbusdbcModeTmp. CAN, SMBus, I2C, HDQ, RS485 and
            // Ethernet each map to their own text.
            if (TagBusType.eModeCanBus == m_btsmbusdbcModeTmp)
            {
                strAttrdef = "\nBA_ \"BusType\" \"CAN\";";
            }
            else if (TagBusType.eModeSMBus == m_btsmbusdbcModeTmp)
            {
                strAttrdef = "\nBA_ \"BusType\" \"SMBUS\";";
            }
            else if (TagBusType.eModeI2C == m_btsmbusdbcModeTmp)
            {
                strAttrdef = "\nBA_ \"BusType\" \"I2C\";";
            }
            else if (TagBusType.eModeHDQ == m_btsmbusdbcModeTmp)
            {
                strAttrdef = "\nBA_ \"BusType\" \"HDQ\";";
            }
            else if (TagBusType.eModeRS485 == m_btsmbusdbcModeTmp)
            {
                strAttrdef = "\nBA_ \"BusType\" \"RS485\";";
            }
            else if (TagBusType.eModeEthernet == m_btsmbusdbcModeTmp)
            {
                strAttrdef = "\nBA_ \"BusType\" \"Ethernet\";";
            }
            sw.Write(strAttrdef);
            // File-level values are read back from m_StDBCFilePros, which UpdateShowToDBCPros
            // filled just before writing. Port, interval, voltage and pull-up were stored as
            // bytes, so each prints as a value from 0 to 255.
            uint dwNominalRate = m_MsgPackSTmp.m_StDBCFilePros.m_StDBCPros.dwNominalRate;
            uint dwFlexibleRate = m_MsgPackSTmp.m_StDBCFilePros.m_StDBCPros.dwFlexibleRate;
            uint dwPortVolt = (uint)m_MsgPackSTmp.m_StDBCFilePros.m_StDBCPros.m_btPortVolt;
            uint dwPullRes = (uint)m_MsgPackSTmp.m_StDBCFilePros.m_StDBCPros.m_btPullRes;
            uint dwPortNo = (uint)m_MsgPackSTmp.m_StDBCFilePros.m_StDBCPros.m_btPortNo;
            uint dwInterval = m_MsgPackSTmp.m_StDBCFilePros.m_StDBCPros.m_btInterval;
            strAttrdef = "\nBA_ \"NominalRate\" ";
            strAttrdef += dwNominalRate.ToString() + ";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_ \"FlexibleRate\" ";
            strAttrdef += dwFlexibleRate.ToString() + ";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_ \"PortVolt\" ";
            strAttrdef += dwPortVolt.ToString() + ";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_ \"PullRes\" ";
            strAttrdef += dwPullRes.ToString() + ";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_ \"PortNo\" ";
            strAttrdef += dwPortNo.ToString() + ";";
            sw.Write(strAttrdef);
            strAttrdef = "\nBA_ \"InterVal\" ";
            strAttrdef += dwInterval.ToString() + ";";
            sw.Write(strAttrdef);
            byte dwCRCType = m_MsgPackSTmp.m_StDBCFilePros.m_StDBCPros.m_btCRCType;
            strAttrdef = "\nBA_ \"CRCFlag\" ";
            strAttrdef += dwCRCType.ToString() + ";";
            sw.Write(strAttrdef);

            //写数值类型（一般遇到数值类型都是浮点型1.0，双精度浮点型2.0和整形3.0）
            if (bAttribute)
            {
                // SIG_VALTYPE_ codes: float signals get 1, double signals get 2, and types above 3
                // get 3. Fixed-point and other types get no line, which in DBC means an integer
                // signal.
                for (int i = 0; i < m_MsgPackSTmp.m_vcMsgPack.Count(); i++)
                {
                    for (int j = 0; j < m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack.Count(); j++)
                    {
                        if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType == DBCValueType.eDBCValType_Float)
                        {
                            string strSignalValueType = "\nSIG_VALTYPE_ ";
                            strSignalValueType += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                            strSignalValueType += " ";
                            strSignalValueType += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                            strSignalValueType += " : ";
                            strSignalValueType += "1";
                            strSignalValueType += " ;";
                            sw.Write(strSignalValueType);
                        }
                        else if (m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType == DBCValueType.eDBCValType_Double)
                        {
                            string strSignalValueType = "\nSIG_VALTYPE_ ";
                            strSignalValueType += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                            strSignalValueType += " ";
                            strSignalValueType += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                            strSignalValueType += " : ";
                            strSignalValueType += "2";
                            strSignalValueType += " ;";
                            sw.Write(strSignalValueType);
                        }
                        else if ((byte)m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_btDataType > 3)
                        {
                            string strSignalValueType = "\nSIG_VALTYPE_ ";
                            strSignalValueType += m_MsgPackSTmp.m_vcMsgPack[i].m_dwMsgID.ToString();
                            strSignalValueType += " ";
                            strSignalValueType += new string(m_MsgPackSTmp.m_vcMsgPack[i].m_vcMsgSubPack[j].m_vcchUniqueName);
                            strSignalValueType += " : ";
                            strSignalValueType += "3";
                            strSignalValueType += " ;";
                            sw.Write(strSignalValueType);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds an empty grid row and passes the grid's last row to AddDataItem.
        /// </summary>
        void AddSpaceDataItem()
        {
            dataGridView.Rows.Add();
            if (dataGridView.Rows.Count > 0)
            {
                AddDataItem(dataGridView.Rows[dataGridView.Rows.Count - 1]);
            }
        }
	}
}
