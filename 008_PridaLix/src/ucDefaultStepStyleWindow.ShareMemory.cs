/*
 * Sets up the step-style window at startup, hands edited step data to a launching window through a
 * named shared-memory mapping, and reads step data back from that mapping in two layouts.
 * windowsStartInit enables the editing controls from the read-only flag and, when the program was
 * launched by a clicked file, loads a .njob step file or a .dbc file. getShareMemory decodes a
 * single-channel block field by field with a running byte cursor. getShareMemoryFromDA decodes a
 * count-prefixed multi-move block. btnStartWorkClick writes the data back via setShareMemory,
 * posts window messages and exits. The permission checks test bits of uPopedomCode, which
 * getShareMemory fills, so they depend on a prior read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.DataValidation;


namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        

        /// <summary>
        /// Every editing control and file button follows the negation of mainForm.m_bReadOnly. A
        /// file clicked at launch must exist and carry a .njob or .dbc extension, or an error box
        /// is shown and ExitThread is requested. A .njob file goes through loadStepFile and is
        /// added to the history. A .dbc file switches to tab index 2 and is loaded into the DBC
        /// form held in winLastForm.
        /// </summary>
        private void windowsStartInit()
        {
            bool bEnable = !mainForm.m_bReadOnly;
            itxtBatteryModel.Enabled = bEnable;
            itxtBatteryBatch.Enabled = bEnable;
            itxtTestName.Enabled = bEnable;
            itxtFileName.Enabled = bEnable;
            itxtNominalCapacity.Enabled = bEnable;
            itxtActiveMaterial.Enabled = bEnable;
            itxtStartStepIdx.Enabled = bEnable;
            cBoxRateStatic.Enabled = bEnable;
            CBoxRateDynamic.Enabled = bEnable;
            cBoxUpload.Enabled = bEnable;
            itxtMaxChgVolt.Enabled = bEnable;

            btnCreateStepFile.Enabled = bEnable;
            btnSaveFile.Enabled = bEnable;
            btnSaveAsStepFile.Enabled = bEnable;
            btnCopyStepFile.Enabled = bEnable;

            btnDelStepFile.Enabled = bEnable;

            // When mainForm.m_type equals 3, the start-step box stays disabled even if the window
            // is otherwise editable.
            if (mainForm.m_type == 3)
            {
                itxtStartStepIdx.Enabled = false;
            }

            if (mainForm.bClickFileOpen )
            {
                string strPath = mainForm.strClickedFile;
                if (false == File.Exists(strPath))
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_NotExists), multLangMng.GetLangStr(EnumLangID.Include_Log_ERROR), MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Application.ExitThread();
                }

                string strExt = Path.GetExtension(strPath);
                // The extension is lowercased first, so the comparisons below also accept ".NJOB"
                // or ".DBC".
                strExt = strExt.ToLower();
                if (strExt.CompareTo(".njob") != 0 && strExt.CompareTo(".dbc") != 0 )
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_UnRegStepFile), multLangMng.GetLangStr(EnumLangID.Include_Log_ERROR), MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Application.ExitThread();
                }

                // The extension test above limits the file to .njob or .dbc, so one of these two
                // branches handles it.
                if (strExt.CompareTo(".njob") == 0)
                {
                    if (false == loadStepFile(strPath))
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_LoadStepFile), multLangMng.GetLangStr(EnumLangID.Include_Log_ERROR), MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        Application.ExitThread();
                    }

                    addStepFileToHistory(strPath);                
                }
                else if (strExt.CompareTo(".dbc") == 0)
                {
                    // The tab is switched before the cast below, and winLastForm is expected to
                    // hold a winFormManageDBC at that point. Any other form type makes the cast
                    // throw InvalidCastException.
                    tabControlMain.SelectedIndex = 2;
                    if (tabControlMain.SelectedIndex == 2)
                    {
                        winFormManageDBC winCyleForm = (winFormManageDBC)winLastForm;
                        if ("" != strPath && true == System.IO.File.Exists(strPath))
                        {
                            winCyleForm.LoadDBCFile(strPath);
                            // A DBC file opened this way is shown outside session and bind mode,
                            // so the bind button gets its default "bind step file" caption back.
                            m_bCurIsSession = false;
                            winCyleForm.m_bBindMode = false;
                            btnBindStepFile.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BindStepFile);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// In build-test mode this only offers to save. Otherwise, when a start-window handle
        /// exists, the action depends on mainForm.m_mode: edit, add and continue modes (when not
        /// read-only) and record-only mode write shared memory and post code 1. Step-jump mode
        /// posts code 3 with the jump ID, or code 5. Detailed mode posts code 5. Each posted code
        /// is followed by NEW_COL_OPTION. The method then sets DialogResult OK, logs its elapsed
        /// time and exits the application. If Application.Exit throws, it logs the error and kills
        /// the process.
        /// </summary>
        public void btnStartWorkClick()
        {
            DateTime DT1 = DateTime.Now;
                                          
                       
            hideDynamicCtrls();
            if (EnumShowMode.eShowMode_BuildTest == mainForm.m_eShowMode )
            {
                
                // The save prompt appears only when at least one step is configured. An empty step
                // list goes straight to exit.
                if (m_stepTCfg.Count > 0)
                {
                    if (MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SaveOrNot), multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                         // The form's save handler is called directly, with null sender and event
                         // args.
                         mainForm.btnSaveStepFile_Click(null, null);
                    }                             
                }
            }
            else if (IntPtr.Zero != mainForm.m_StartHwnd)
            {                    
                uint WM_COMMUNICATION = mainForm.WM_COMMUNICATION;
                // Record-only mode writes shared memory even when the form is read-only. The three
                // edit modes need the form to be writable.
                if ((!mainForm.m_bReadOnly && (mainForm.m_mode == (int)EnumFormMode.EFMWorkEdit || mainForm.m_mode == (int)EnumFormMode.EFMWorkAdd || mainForm.m_mode == (int)EnumFormMode.EFMWorkEdit2Continue)) || mainForm.m_mode == (int)EnumFormMode.EFMOnlyRecord)
                {
                    // -1 means no main row has been selected. Otherwise getStepTPos runs for that
                    // row before setShareMemory serializes the steps.
                    if (-1 != m_lastMainRow)
                    {
                         getStepTPos(m_lastMainRow);
                    }

                    // On failure the method returns before any message is posted and before the
                    // application exits, so the window stays open.
                    if (!setShareMemory())
                    {
                        MessageBox.Show("Error: Set Shared Memory failed!", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // These messages are posted only after setShareMemory has written the mapping,
                    // so the data is in place when the receiving window handles code 1.
                    // PostMessage queues the message and returns without waiting.
                    mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, 1, 0);
                    mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, NEW_COL_OPTION, 0);                          
                }
                else if (mainForm.m_mode == (int)EnumFormMode.EFMWorkStepJump)
                {
                    // m_nJumpStepLineID is the step line the user chose to jump to. A value of
                    // zero or less is rejected with a message, and the window stays open.
                    int jmpID = m_nJumpStepLineID ;
                    if (jmpID <= 0)
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.Include_StepJump_InvldJumpTo));
                        return;
                    }

                    // IDs from 1 to 255 are sent as the lParam of code 3. Larger IDs fall back to
                    // code 5 with no ID; for example, jmpID 300 posts code 5 with lParam 0.
                    if (jmpID > 0 && jmpID < 256)
                    {
                        mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, 3, jmpID);
                        mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, NEW_COL_OPTION, 0);
                    }
                    else
                    {
                        mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, 5, 0);
                        mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, NEW_COL_OPTION, 0);
                    }
                }
                else if (mainForm.m_mode == (int)EnumFormMode.EFMDetailed)
                {

                    mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, 5, 0);
                    mainWindow.PostMessage(mainForm.m_StartHwnd, (int)WM_COMMUNICATION, NEW_COL_OPTION, 0);
                }
            }

            // windows退出
            mainForm.DialogResult = DialogResult.OK;
            // The elapsed time is measured from DT1, taken at the start of the method, and covers
            // the save prompt or the shared-memory write and posting.
            TimeSpan ts1 = DateTime.Now - DT1;
            string strOkWindonwsMsg = " StartWorkClic-x :  Times(ms): " + ts1.TotalMilliseconds.ToString();
            WriteRunTimerMsg(strOkWindonwsMsg);
            try
            {
                // If Exit throws, the catch block logs a timestamped message and kills the current
                // process, so the program ends either way.
                Application.Exit();
            }
            catch (System.Exception ex)
            {
                string strErrorMsg = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                strErrorMsg = strErrorMsg + " -- ucDefault_StartWork_OK_Exit_Error_Message: ";
                strErrorMsg = strErrorMsg + ex.Message;
                WriteRunTimerMsg(strErrorMsg);      
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Copies nMaxStepBufLen bytes from a read-only view of the mapping named
        /// mainForm.m_mapName. nDecodeRet serves as a running byte offset through the copy. The
        /// order is: m_getData, then m_UnitInfo, three SPrmPrt protection blocks (CC, DC, rest), an
        /// Int32, a 256-byte path, a UInt64 permission code, a count-prefixed uint list of units
        /// and a byte-size-prefixed float array. The decoded data then rebuilds the step lists,
        /// channel info and GUI. It returns false only when nothing could be decoded.
        /// </summary>
        public unsafe bool getShareMemory()
        {            
            IntPtr pCurProcHand = IntPtr.Zero;
            IntPtr pShareFileMem = IntPtr.Zero;
 
            // Get Start time
            DateTime btnSubDT1 = DateTime.Now;            
            string strbtnSubDT1 = btnSubDT1.ToString("yyyy-MM-dd HH:mm:ss:fff");
            strbtnSubDT1 = strbtnSubDT1 + " getShareMemory Begain";
            WriteRunTimerMsg(strbtnSubDT1);

            Int32 nDecodeRet = 0;
            string strErrMaskCodecMsg = "";  
                        
            Byte[] strProcFileMem = new Byte[nMaxStepBufLen];
            pCurProcHand = mainWindow.OpenFileMapping((uint)mainWindow.FileMapAccess.FileMapRead, 0, mainForm.m_mapName);
            pShareFileMem = mainWindow.MapViewOfFile(pCurProcHand, mainWindow.FileMapAccess.FileMapRead, 0, 0, 0);

            // If the mapping cannot be opened or mapped, the view pointer is zero, nDecodeRet
            // stays 0 and the method returns false below.
            if ( pShareFileMem != IntPtr.Zero )
            {
                Marshal.Copy(pShareFileMem, strProcFileMem, 0, nMaxStepBufLen);
                // Decode returns the number of bytes it consumed, with 0 meaning failure, and that
                // count becomes the offset of the next field.
                nDecodeRet = m_getData.Decode(strProcFileMem, nMaxStepBufLen, ref strErrMaskCodecMsg, false);
                if (nDecodeRet != 0)
                {
                    // The array is pinned so the pointer handed to m_UnitInfo.Decode stays valid
                    // during the call. Decoding starts at the offset where m_getData stopped, and
                    // the bytes it consumes are added to the cursor.
                    fixed (byte* pStrProcFileMem_UnitInfo = &strProcFileMem[nDecodeRet]) { nDecodeRet += (int)m_UnitInfo.Decode(pStrProcFileMem_UnitInfo, nMaxStepBufLen, ref strErrMaskCodecMsg, false); }
                }
                
                
            }
            
            // This covers both a failed mapping and a failed m_getData decode. m_UnitInfo is not
            // decoded when m_getData returns 0.
            if (nDecodeRet == 0)
            {
                mainWindow.CloseHandle( pCurProcHand );
                return false;            
            }
            
            // Each protection block is range-checked after it is read, and any out-of-range field
            // is set to 0. Voltages must lie in [-1024, 1024], currents in [-1e7, 1e7] and the
            // capacity upper limit in [0, 3.6E+10]. For example, dVoltUpper 2000 becomes 0. NaN
            // also becomes 0, because both comparisons are false for it.
            double fAH = 3.6E+10;
            double fVThreshold = 1024;
            double fnVThreshold = -1024;
            double fAThreshold = 10000000;
            double fnAThreshold = -10000000;
            // sizeof on the struct needs the unsafe context. Its size is the stride for the three
            // consecutive protection blocks, and one unmanaged buffer is reused for all three.
            int strInfoRet = sizeof(CDefPrmPrt.SPrmPrt);
            IntPtr pStrInfo = Marshal.AllocHGlobal(strInfoRet);

            // process default parameter protection
            Marshal.Copy(strProcFileMem, nDecodeRet, pStrInfo, strInfoRet);
            // The bytes are copied into unmanaged memory first, because PtrToStructure needs a
            // pointer rather than an array offset.
            m_defPrmPrt.m_sCCPrmPrt = (CDefPrmPrt.SPrmPrt)Marshal.PtrToStructure(pStrInfo, typeof(CDefPrmPrt.SPrmPrt));

            if (!(m_defPrmPrt.m_sCCPrmPrt.dVoltUpper <= fVThreshold && m_defPrmPrt.m_sCCPrmPrt.dVoltUpper >= fnVThreshold))
            {
                m_defPrmPrt.m_sCCPrmPrt.dVoltUpper = 0;
            }

            if (!(m_defPrmPrt.m_sCCPrmPrt.dVoltLower <= fVThreshold && m_defPrmPrt.m_sCCPrmPrt.dVoltLower >= fnVThreshold))
            {
                m_defPrmPrt.m_sCCPrmPrt.dVoltLower = 0;
            }
            if (!(m_defPrmPrt.m_sCCPrmPrt.dCurrUpper <= fAThreshold && m_defPrmPrt.m_sCCPrmPrt.dCurrUpper >= fnAThreshold))
            {
                m_defPrmPrt.m_sCCPrmPrt.dCurrUpper = 0;
            }
            if (!(m_defPrmPrt.m_sCCPrmPrt.dCurrLower <= fAThreshold && m_defPrmPrt.m_sCCPrmPrt.dCurrLower >= fnAThreshold))
            {
                m_defPrmPrt.m_sCCPrmPrt.dCurrLower = 0;
            }
            if (!(m_defPrmPrt.m_sCCPrmPrt.dCapUpper <= fAH && m_defPrmPrt.m_sCCPrmPrt.dCapUpper >= 0))
            {
                m_defPrmPrt.m_sCCPrmPrt.dCapUpper = 0;
            }


            // The cursor moves past the CC block, and the DC block starts right after it.
            nDecodeRet += strInfoRet;
            Marshal.Copy(strProcFileMem, nDecodeRet, pStrInfo, strInfoRet);
            m_defPrmPrt.m_sDCPrmPrt = (CDefPrmPrt.SPrmPrt)Marshal.PtrToStructure(pStrInfo, typeof(CDefPrmPrt.SPrmPrt));

            if (!(m_defPrmPrt.m_sDCPrmPrt.dVoltUpper <= fVThreshold && m_defPrmPrt.m_sDCPrmPrt.dVoltUpper >= fnVThreshold))
            {
                m_defPrmPrt.m_sDCPrmPrt.dVoltUpper = 0;
            }

            if (!(m_defPrmPrt.m_sDCPrmPrt.dVoltLower <= fVThreshold && m_defPrmPrt.m_sDCPrmPrt.dVoltLower >= fnVThreshold))
            {
                m_defPrmPrt.m_sDCPrmPrt.dVoltLower = 0;
            }
            if (!(m_defPrmPrt.m_sDCPrmPrt.dCurrUpper <= fAThreshold && m_defPrmPrt.m_sDCPrmPrt.dCurrUpper >= fnAThreshold))
            {
                m_defPrmPrt.m_sDCPrmPrt.dCurrUpper = 0;
            }
            if (!(m_defPrmPrt.m_sDCPrmPrt.dCurrLower <= fAThreshold && m_defPrmPrt.m_sDCPrmPrt.dCurrLower >= fnAThreshold))
            {
                m_defPrmPrt.m_sDCPrmPrt.dCurrLower = 0;
            }
            if (!(m_defPrmPrt.m_sDCPrmPrt.dCapUpper <= fAH && m_defPrmPrt.m_sDCPrmPrt.dCapUpper >= 0))
            {
                m_defPrmPrt.m_sDCPrmPrt.dCapUpper = 0;
            }


            // The rest-step block is the third and last struct of this size.
            nDecodeRet += strInfoRet;  
            Marshal.Copy( strProcFileMem, nDecodeRet, pStrInfo, strInfoRet );
            m_defPrmPrt.m_sRestPrmPrt = (CDefPrmPrt.SPrmPrt)Marshal.PtrToStructure( pStrInfo , typeof(CDefPrmPrt.SPrmPrt) );

            if (!(m_defPrmPrt.m_sRestPrmPrt.dVoltUpper <= fVThreshold && m_defPrmPrt.m_sRestPrmPrt.dVoltUpper >= fnVThreshold))
            {
                m_defPrmPrt.m_sRestPrmPrt.dVoltUpper = 0;
            }

            if (!(m_defPrmPrt.m_sRestPrmPrt.dVoltLower <= fVThreshold && m_defPrmPrt.m_sRestPrmPrt.dVoltLower >= fnVThreshold))
            {
                m_defPrmPrt.m_sRestPrmPrt.dVoltLower = 0;
            }
            if (!(m_defPrmPrt.m_sRestPrmPrt.dCurrUpper <= fAThreshold && m_defPrmPrt.m_sRestPrmPrt.dCurrUpper >= fnAThreshold))
            {
                m_defPrmPrt.m_sRestPrmPrt.dCurrUpper = 0;
            }
            if (!(m_defPrmPrt.m_sRestPrmPrt.dCurrLower <= fAThreshold && m_defPrmPrt.m_sRestPrmPrt.dCurrLower >= fnAThreshold))
            {
                m_defPrmPrt.m_sRestPrmPrt.dCurrLower = 0;
            }
            if (!(m_defPrmPrt.m_sRestPrmPrt.dCapUpper <= fAH && m_defPrmPrt.m_sRestPrmPrt.dCapUpper >= 0))
            {
                m_defPrmPrt.m_sRestPrmPrt.dCapUpper = 0;
            }

            
            // The shared buffer is freed only after its third use, and the cursor then moves past
            // the rest block.
            Marshal.FreeHGlobal(pStrInfo);
            nDecodeRet += strInfoRet;

            strInfoRet = sizeof(Int32);
            IntPtr pIntInfo = Marshal.AllocHGlobal( strInfoRet );
            Marshal.Copy( strProcFileMem, nDecodeRet, pIntInfo, strInfoRet );
            // m_nOneDFLen is read as a raw Int32 at the current offset.
            m_nOneDFLen = (Int32)Marshal.PtrToStructure( pIntInfo, typeof(Int32) );
            nDecodeRet += strInfoRet;
            Marshal.FreeHGlobal( pIntInfo );

           
            // process ndaPath
            char[] chNDAPathInfo = new char[256];        

            Byte[] chTempStepBuf = new Byte[256];
            // Exactly 256 bytes are copied to a separate buffer, so the reader below can never run
            // past the path field.
            Buffer.BlockCopy( strProcFileMem, nDecodeRet, chTempStepBuf, 0, 256 );


            // BinaryReader defaults to UTF-8. The cursor therefore advances by the bytes actually
            // consumed, measured from the stream position, rather than by the character count. An
            // all-ASCII path consumes all 256 bytes.
            BinaryReader chNDFReader = new BinaryReader( new MemoryStream( chTempStepBuf ) );

            int tmpNdfPathPos = (int)chNDFReader.BaseStream.Position;                        
            chNDAPathInfo = chNDFReader.ReadChars( 256 );
            tmpNdfPathPos = (int)(chNDFReader.BaseStream.Position) - tmpNdfPathPos;
            nDecodeRet += tmpNdfPathPos;
            strNDAPath = new string( chNDAPathInfo );
            strNDAPath.Trim();
            // NUL padding after the path is removed, so a short path does not keep trailing zero
            // characters.
            strNDAPath = strNDAPath.Replace("\0", "");
            

            // popedom code uint64
            strInfoRet = sizeof(UInt64);
            IntPtr pPopedomCode = Marshal.AllocHGlobal(strInfoRet);

            Marshal.Copy(strProcFileMem, nDecodeRet, pPopedomCode, strInfoRet);
            // This code is kept in uPopedomCode, which bEditStepPopedom and bDeleteStepPopedom
            // test later.
            uPopedomCode = (UInt64)Marshal.PtrToStructure(pPopedomCode, typeof(UInt64));
            nDecodeRet += strInfoRet;
            Marshal.FreeHGlobal(pPopedomCode);


            // process LineUnitParam 
            strInfoRet = sizeof(Int32);
            int nUintParamSize     = 0;
            IntPtr pUintParamSize = Marshal.AllocHGlobal( strInfoRet );
            
            Marshal.Copy( strProcFileMem, nDecodeRet, pUintParamSize, strInfoRet );            
            nUintParamSize = (Int32)Marshal.PtrToStructure( pUintParamSize, typeof(Int32) );            
            nDecodeRet += strInfoRet;
            // The count read from the buffer is capped at the number of 4-byte words still
            // available, so a corrupt count cannot read past the copy. A negative count leaves the
            // loop unrun.
            nUintParamSize = Math.Min(nUintParamSize, (strProcFileMem.Length - nDecodeRet) / strInfoRet);
            List<uint> vcParamUnit = new List<uint>();
            for(int idx=0; idx< nUintParamSize; idx++)
            {

                // The count buffer is reused for each 4-byte element.
                Marshal.Copy( strProcFileMem, nDecodeRet, pUintParamSize, strInfoRet );        
                uint ui    = (uint)Marshal.PtrToStructure( pUintParamSize, typeof(uint) );
                nDecodeRet += strInfoRet;
                vcParamUnit.Add(ui);
            }
            Marshal.FreeHGlobal( pUintParamSize );

            // Units are applied only when exactly six were read, in the order voltage, current,
            // capacity, IR, power and energy. Any other count keeps mainForm.m_ParamUnit as it
            // was.
            if (vcParamUnit.Count() == 6)
            {
                ChlParamUnitVal valUnit = mainForm.m_ParamUnit;
                valUnit.VolUnit = (int)vcParamUnit[0];
                valUnit.CurUnit = (int)vcParamUnit[1];
                valUnit.CapUnit = (int)vcParamUnit[2];
                valUnit.IRUnit = (int)vcParamUnit[3];
                valUnit.PowerUnit = (int)vcParamUnit[4];
                valUnit.EngUnit = (int)vcParamUnit[5];
                mainForm.m_ParamUnit = valUnit;
            }
            strInfoRet = sizeof(Int32);
            Int32 nSIMSize = 0;
            IntPtr pSIMSize = Marshal.AllocHGlobal(strInfoRet);

            Marshal.Copy(strProcFileMem, nDecodeRet, pSIMSize, strInfoRet);
            // nSIMSize is a byte count. The number of floats read is nSIMSize/4, capped by
            // m_fSIMData's length and by the bytes left. For example, 40 bytes gives 10 floats if
            // space allows.
            nSIMSize = (Int32)Marshal.PtrToStructure(pSIMSize, typeof(Int32));
            nDecodeRet += strInfoRet;         
            // The count and the first nMaxPointCnt entries are reset first, so entries from an
            // earlier read do not survive a shorter array.
            m_nSimPotsCnt = 0;
            System.Array.Clear(m_fSIMData, 0, nMaxPointCnt);
            int nSIMCnt = Math.Min(nSIMSize / 4, Math.Min(m_fSIMData.Length, (strProcFileMem.Length - nDecodeRet) / 4));
            for (int i = 0; i < nSIMCnt; i++)
            {
                Marshal.Copy(strProcFileMem, nDecodeRet, pSIMSize, 4);
                float iSIM = (float)Marshal.PtrToStructure(pSIMSize, typeof(float));
                nDecodeRet += 4;
                m_fSIMData[i] = iSIM;
                m_nSimPotsCnt++;    
            }
            Marshal.FreeHGlobal(pSIMSize);

            //save init conf 
            mainForm.btn_SaveinitConf(mainForm.m_initConf.TypeCnt.m_devType, mainForm.m_initConf.valChlRange.VolValue, mainForm.m_initConf.valChlRange.CurValue, mainForm.m_initConf.valLangType, mainForm.m_ParamUnit);

            // This check depends on uPopedomCode read above. Without the edit bit, an edit session
            // is turned into a read-only continue session in both mainForm and this control.
            if (!bEditStepPopedom() && EnumFormMode.EFMWorkEdit == (EnumFormMode)mainForm.m_mode)
            {
                mainForm.m_mode = (int)EnumFormMode.EFMWorkEdit2Continue;
                mainForm.m_bReadOnly = true;
                m_bReadOnly = true;

            }

            // The channel list is cleared and refilled with exactly one channel, whose IDs come
            // from the decoded m_getData.
            Chl cInfo = new Chl(0);
            cInfo.m_btChlIDCol = m_getData.m_btChlIDCol;
            cInfo.m_btChlIDRow = m_getData.m_btChlIDRow;
            cInfo.m_btDevType = m_getData.m_btDevType;
            cInfo.m_btChlIDAuxChlIndex = m_getData.m_btChlIDAuxChlIndex;
            cInfo.m_dwMidNuid = m_getData.m_dwMidNuid;
            cInfo.m_btUnitID = m_getData.m_btUnitID;
            cInfo.m_btPhyChlID = m_getData.m_btPhyChlID;
            cInfo.m_wDevId = m_getData.m_wDevId;
            cInfo.m_dwUnitNuid = m_getData.m_dwUnitNuid;
            m_vcChl.Clear();
            m_vcChl.Add(cInfo);

            // Likewise, exactly one unit-range entry is kept, holding the decoded channel range
            // and unit IDs.
            UNIT_INFO uInfo = new UNIT_INFO();
            uInfo.m_Range = m_getData.m_ChlRng;
            uInfo.m_dwMidNuid = m_getData.m_dwMidNuid;
            uInfo.m_dwUnitNuid = m_getData.m_dwUnitNuid;
            uInfo.m_btUnitNo = m_getData.m_btUnitID;
            m_vcUnitRng.Clear();
            m_vcUnitRng.Add(uInfo);


            // This binding info is passed to listDftStyleChlInfoCfg_DrawAllItems below.
            INCBindInfo inci = new INCBindInfo();
            inci.m_dwINCNuid = m_getData.m_dwINCNuid;
            inci.m_wInc_AreadID = m_getData.m_wIncAreadID;
            inci.m_btRes1 = m_getData.m_btRes1;
            inci.m_btRes2 = m_getData.m_btRes2;

            // set focus
            nFocusStepID = -1;

            m_barcode = m_getData.m_barcode;
            m_vcRTDATA = m_getData.m_RTDATAS;
            m_testInfo = m_getData.m_TestInfo;

            strDBCFileFullPath = new string(m_getData.m_StepTS.chDBCFileFullPath);
            if (!strDBCFileFullPath.Equals(""))
            {
                strDBCFileFullPath.Equals(strNoDBCPath);
            }
            
          
            bHasLoadDBCFile = false;
            bHasLoadDBCFile = true;                        
            // The DBC path and properties from the step data are copied into mainForm, and the DBC
            // transfer mode is taken from them.
            strDBCPath = new string(m_getData.m_StepTS.m_StDBCFilePros.chDBCFilePath);            
            mainForm.m_StDBCPros.m_StDBCPros = m_getData.m_StepTS.m_StDBCFilePros.m_StDBCPros;
            mainForm.m_StDBCPros.chDBCFilePath = m_getData.m_StepTS.m_StDBCFilePros.chDBCFilePath;
            mainForm.m_btDBCTransMode = mainForm.m_StDBCPros.m_StDBCPros.m_btTrafMode;          
            fChgMaxVolt = m_getData.m_StepTS.m_DBTestInfoExpand.fChgMaxValue;        
  
            // Existing steps and test info are cleared before the step data is rebuilt. DBC
            // variables are sorted before the build-test data is created from the same StepInfoTS.
            cleanAllStepCfg();                        
            cleanTestInfo();

            SortDBCVarFromLoad(m_getData.m_StepTS);

            CreateBuildTestFromData(m_getData.m_StepTS);
            FileDataTInit(m_getData.m_StepTS);
            listDftStyleChlInfoCfg_DrawAllItems(m_getData.m_StepTS, m_getData.m_vcSlaveMap, m_getData.m_vcAuxBindList, inci);
            

            // 对控件的改变        
            FreshPrtUnit();
            setTSubItemDftValue();
            SetTestInfoToGUI();               
           
            listDftStyleStepTCfg_DrawAllItems();
            ClearComPosParam();

            // In read-only or reset-step state, binding and the capacity, material and start-step
            // fields are locked, overriding the enabling done at startup.
            if (m_bReadOnly || m_bResetStep)
            {
                btnBindStepFile.Enabled = false;
                itxtNominalCapacity.Enabled = false;
                itxtActiveMaterial.Enabled = false;
                itxtStartStepIdx.Enabled = false;
            }

            // nFocusStepID was set to -1 above. The jump branch runs only if a method called since
            // then has set it positive; otherwise the start step from the test info is
            // highlighted.
            if (m_dataAdv.Count > 0)
            {
                if (nFocusStepID > 0)    // 跳转跳到某处
                {
                    // The ID must not exceed the dwStepID of the last entry in m_dataAdv.
                    if (nFocusStepID > 0 && nFocusStepID <= m_dataAdv[m_dataAdv.Count - 1].dwStepID)
                    {
                        int i = 0;
                        i = SearchStepLineNo(nFocusStepID);
                        setStepTPos(i);
                        m_currRow = i - 1;
                        if (m_currRow < m_dataAdv.Count && m_currRow >= 0 && listDftStyleStepCfg.Items.Count > m_currRow)
                        {
                            // UseItemStyleForSubItems must be false, otherwise WinForms ignores
                            // the per-subitem BackColor set in the loop.
                            listDftStyleStepCfg.Items[m_currRow].UseItemStyleForSubItems = false;
                            for (int a = 0; a < listDftStyleStepCfg.Items[m_currRow].SubItems.Count; a++)
                            {
                                listDftStyleStepCfg.Items[m_currRow].SubItems[a].BackColor = m_clkTxtSelectColor;
                            }
                            listDftStyleStepCfg.Items[m_currRow].Selected = true;
                            listDftStyleStepCfg.Items[m_currRow].EnsureVisible();
                            listDftStyleStepCfg.Focus();                            
                        }
                        // m_lastRow records the highlighted row so later selection changes know
                        // which row to restore.
                        m_lastRow = m_currRow;
                    }
                }
                else if (m_testInfo.dwStartFirstStepID > 0 && m_testInfo.dwStartFirstStepID <= m_dataAdv[m_dataAdv.Count - 1].dwStepID)
                {
                    // This is the same highlight as above, but for the test's first start step. It
                    // does not call EnsureVisible.
                    int i = 0;
                    i = SearchStepLineNo((int)m_testInfo.dwStartFirstStepID);
                    setStepTPos(i);
                    m_currRow = i - 1;
                    if (m_currRow < m_dataAdv.Count && m_currRow >= 0 && listDftStyleStepCfg.Items.Count > m_currRow)
                    {
                        listDftStyleStepCfg.Items[m_currRow].UseItemStyleForSubItems = false;
                        for (int a = 0; a < listDftStyleStepCfg.Items[m_currRow].SubItems.Count; a++)
                        {
                            listDftStyleStepCfg.Items[m_currRow].SubItems[a].BackColor = m_clkTxtSelectColor;
                        }
                        listDftStyleStepCfg.Items[m_currRow].Selected = true;
                        listDftStyleStepCfg.Focus();
                        
                    }
                    m_lastRow = m_currRow;
                }
            }
           
            // Get End time
            DateTime btnSubDT2 = DateTime.Now;
            // The total time from the start of the method is logged together with a completion
            // timestamp.
            TimeSpan ts = btnSubDT2 - btnSubDT1;
            strbtnSubDT1 = btnSubDT2.ToString("yyyy-MM-dd HH:mm:ss:fff");
            strbtnSubDT1 = strbtnSubDT1 + " getShareMemory Complete :  TotalTimes(ms): " + ts.TotalMilliseconds.ToString();            
            WriteRunTimerMsg(strbtnSubDT1);

            return true;
        }

        /// <summary>
        /// Copies a fixed 33554432-byte (32 MiB) view and reads an Int32 move count at offset 0. It
        /// then decodes nMoveCnt DeviceInfo records, then nMoveCnt TestInfo, nMoveCnt StepInfoTS,
        /// nMoveCnt TestAssitData and nMoveCnt SIMBuf records. The records are grouped by type, not
        /// per move. Each Decode returns the bytes it consumed, which advance the cursor. A result
        /// of 0 stops the method with false. Finally it applies the edit-permission downgrade and
        /// sets up the move selector.
        /// </summary>
        public bool getShareMemoryFromDA()
        {
            // Get Start time
            DateTime btnSubDT1 = DateTime.Now;
            string strbtnSubDT1 = btnSubDT1.ToString("yyyy-MM-dd HH:mm:ss:fff");
            strbtnSubDT1 = strbtnSubDT1 + " getShareMemoryFromDA Begain";
            WriteRunTimerMsg(strbtnSubDT1);

            Int32 nDecodeRet = 0;
            string strErrMaskCodecMsg = "";

            // chTempStepBuf is a 64 KiB window. It is reused for the record types that are decoded
            // from a fixed-size slice.
            Byte[] strProcFileMem = new Byte[33554432];
            Byte[] chTempStepBuf = new Byte[65536];


            IntPtr pCurProcHand = mainWindow.OpenFileMapping((uint)mainWindow.FileMapAccess.FileMapRead, 0, mainForm.m_mapName);
            IntPtr pShareFileMem = mainWindow.MapViewOfFile(pCurProcHand, mainWindow.FileMapAccess.FileMapRead, 0, 0, 0);

            if (pShareFileMem != IntPtr.Zero)
            {

                 Marshal.Copy(pShareFileMem, strProcFileMem, 0, 33554432);              
                 Int32 nDecodeRet1 = 0;
                 
                 //开始解析
                 nMoveCnt = 0;
                 // BitConverter reads in machine byte order, which is little-endian on Windows.
                 nMoveCnt = BitConverter.ToInt32(strProcFileMem, 0);
                 nDecodeRet += sizeof(Int32);


                 // These four lists are rebuilt from scratch on each read.
                 m_vcDADevInfo.Clear();
                  m_vcDATestInfo.Clear();
                  m_vcDAStepInfoT.Clear();
                  m_vcTestAssitInfo.Clear();


                 for (int i = 0; i < nMoveCnt; i++)
                 {
                     DeviceInfo cInfo = new DeviceInfo();
                     System.Array.Clear(chTempStepBuf, 0, 65536);

                     //数组越界抛异常
                     if (65536 < 33554432 - nDecodeRet)
                     {
                         Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBuf, 0, 65536);
                     }
                     else
                     {
                         Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBuf, 0, 33554432 - nDecodeRet);
                     }
                     // The returned byte count is used to move the cursor within the full 32 MiB
                     // buffer, not within the window.
                     nDecodeRet1 = cInfo.Decode(chTempStepBuf, 33554432 - nDecodeRet, ref strErrMaskCodecMsg);

                     // The decode error text is prefixed with the record kind. It is built in a
                     // local variable and the method returns false.
                     if (nDecodeRet1 == 0)
                     {
                         strErrMaskCodecMsg = "m_ChlRng" + multLangMng.GetLangStr(EnumLangID.BuildTest_DecodeFaild) + strErrMaskCodecMsg;
                         return false;
                     }
                     nDecodeRet += nDecodeRet1;
                     m_vcDADevInfo.Add(cInfo);
                 }

                 for (int i = 0; i < nMoveCnt; i++)
                 {

                     TestInfo cInfo = new TestInfo();
                     System.Array.Clear(chTempStepBuf, 0, 65536);

                     //数组越界抛异常
                     if (65536 < 33554432 - nDecodeRet)
                     {
                         Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBuf, 0, 65536);
                     }
                     else
                     {
                         Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBuf, 0, 33554432 - nDecodeRet);
                     }
                     // TestInfo is decoded through a BinaryReader over the same 64 KiB window, and
                     // the reader's returned count advances the cursor.
                     BinaryReader cDecodeReader = new BinaryReader(new MemoryStream(chTempStepBuf));

                     nDecodeRet1 = cInfo.Decode(cDecodeReader, ref strErrMaskCodecMsg);
                     if (nDecodeRet1 == 0)
                     {

                         strErrMaskCodecMsg = "testInfo" + multLangMng.GetLangStr(EnumLangID.BuildTest_DecodeFaild) + strErrMaskCodecMsg;
                         return false;
                     }
                     nDecodeRet += nDecodeRet1;
                     m_vcDATestInfo.Add(cInfo);
                 }

                 for (int i = 0; i < nMoveCnt; i++)
                 {

                     StepInfoTS sStepTS = new StepInfoTS(0);

                     //已解析的内容进行截取
                     Byte[] chTempStepBufT = new Byte[33554432 - nDecodeRet];
                     System.Array.Clear(chTempStepBufT, 0, 33554432 - nDecodeRet);
                     Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBufT, 0, 33554432 - nDecodeRet);

                     BinaryReader cDecodeReader_T = new BinaryReader(new MemoryStream(chTempStepBufT));

                     nDecodeRet1 = sStepTS.Decode(cDecodeReader_T, ref strErrMaskCodecMsg);
                     if (nDecodeRet1 == 0)
                     {
                         strErrMaskCodecMsg = "stepInfo" + multLangMng.GetLangStr(EnumLangID.BuildTest_DecodeFaild) + strErrMaskCodecMsg;
                         return false;
                     }
                     nDecodeRet += nDecodeRet1;
                     m_vcDAStepInfoT.Add(sStepTS);


                 }


                 for (int i = 0; i < nMoveCnt; i++)
                 {

                     // Assist data uses the 64 KiB window again, with the same tail handling as
                     // device and test info.
                     TestAssitData cInfo = new TestAssitData();
                     System.Array.Clear(chTempStepBuf, 0, 65536);

                     //数组越界抛异常
                     if (65536 < 33554432 - nDecodeRet)
                     {
                         Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBuf, 0, 65536);
                     }
                     else
                     {
                         Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBuf, 0, 33554432 - nDecodeRet);
                     }
                     BinaryReader cDecodeReader_T2 = new BinaryReader(new MemoryStream(chTempStepBuf));
                     nDecodeRet1 = cInfo.Decode(cDecodeReader_T2, ref strErrMaskCodecMsg);
                     if (nDecodeRet1 == 0)
                     {
                         strErrMaskCodecMsg = "testAssitInfo" + multLangMng.GetLangStr(EnumLangID.BuildTest_DecodeFaild) + strErrMaskCodecMsg;
                         return false;
                     }
                     nDecodeRet += nDecodeRet1;
                     m_vcTestAssitInfo.Add(cInfo);
                 }


                 for (int i = 0; i < nMoveCnt; i++)
                 {

                     SIMBuf cInfo = new SIMBuf();

                     // SIMBuf records, like step records, are decoded from a copy of the whole
                     // remaining buffer.
                     byte[] chTempStepBufS = new Byte[33554432 - nDecodeRet];
                     System.Array.Clear(chTempStepBufS, 0, 33554432 - nDecodeRet);
                     Buffer.BlockCopy(strProcFileMem, nDecodeRet, chTempStepBufS, 0, 33554432 - nDecodeRet);

                     BinaryReader cDecodeReader_S = new BinaryReader(new MemoryStream(chTempStepBufS));

                     nDecodeRet1 = cInfo.Decode(cDecodeReader_S, ref strErrMaskCodecMsg);
                     if (nDecodeRet1 == 0)
                     {
                         strErrMaskCodecMsg = "SIMBuf" + multLangMng.GetLangStr(EnumLangID.BuildTest_DecodeFaild) + strErrMaskCodecMsg;
                         return false;
                     }
                     nDecodeRet += nDecodeRet1;
                     m_vcSIMDesSt.Add(cInfo);

                 }


            }


            // Once the view is mapped, reading the count moves the cursor to at least 4. This path
            // is therefore taken only when the view could not be mapped.
            if (nDecodeRet == 0)
            {
                mainWindow.CloseHandle(pCurProcHand);
                return false;
            }

            // This method does not read a permission code itself. bEditStepPopedom tests whatever
            // uPopedomCode already holds, and a value of 0 downgrades an edit session to
            // read-only.
            if (!bEditStepPopedom() && EnumFormMode.EFMWorkEdit == (EnumFormMode)mainForm.m_mode)
            {
                mainForm.m_mode = (int)EnumFormMode.EFMWorkEdit2Continue;
                mainForm.m_bReadOnly = true;
                m_bReadOnly = true;

            }

            // With zero or one move, the selector is hidden and move 0 is shown.
            if (nMoveCnt <= 1)
            {
                cmbMove.Visible = false;
                ChangeMove(0);
            }
            else
            {
                // With several moves, each entry is labelled with a prefix and a 1-based number,
                // and the last one is selected. For example, 3 moves gives three items with index
                // 2 selected.
                cmbMove.Visible = true;
                cmbMove.Items.Clear();
                string strItemPrefix = multLangMng.GetLangStr(EnumLangID.Include_Log_HIS_CONTINUE);
                for (int i = 0; i < nMoveCnt; i++)
                {
                    string strItem = strItemPrefix + (i + 1).ToString();

                    cmbMove.Items.Add(strItem);

                }

                cmbMove.SelectedIndex = cmbMove.Items.Count - 1;
            }
            return true;
        }

        /// <summary>
        /// Opens the mapping named mainForm.m_mapName for writing and gathers the current steps and
        /// test info through GetStepTS. It rejects a start step of zero or less.
        /// WriteShareMemoryForMid serializes the steps into an nMaxStepBufLen buffer. A ChlInfo
        /// header encoded into a 64 KiB buffer is written at the start of the view, followed
        /// immediately by the serialized data.
        /// </summary>
        private bool setShareMemory()
        {
            IntPtr pCurProcHand = IntPtr.Zero;
            IntPtr pShareFileMem = IntPtr.Zero;
            
            int strInfoRet = 0;

            pCurProcHand = mainWindow.OpenFileMapping((uint)mainWindow.FileMapAccess.FileMapWrite, 0, mainForm.m_mapName);
            pShareFileMem = mainWindow.MapViewOfFile(pCurProcHand, mainWindow.FileMapAccess.FileMapWrite, 0, 0, 0);
            // On failure the handle is closed and an error is logged. The caller btnStartWorkClick
            // then shows its own message and does not exit.
            if (pShareFileMem == IntPtr.Zero)
            {                  
                mainWindow.CloseHandle(pCurProcHand);
                Log.ErrorRecord("内存映射失败!");
                return false;                 
            }
               
            TestInfo tTestInfo = new TestInfo();
            StepInfoTS tStepInfo = new StepInfoTS(0);
            string strErrInfo = "";

            bool bSuccessed = false;
            bool bIsBackupOld = false;
            if (!GetStepTS(ref tStepInfo, ref tTestInfo, ref bSuccessed, ref bIsBackupOld, ref strErrInfo))
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_GetStepInfoFail), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The receiving side needs a positive first step, so zero or a negative value stops
            // the write with a message.
            if (tTestInfo.dwStartFirstStepID <= 0)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_StartStepSetErr));
                return false;
            }

            Byte[] strProcFileMem = new Byte[nMaxStepBufLen];
            Byte[] pStrInfo = new Byte[65536];

            // The return value is the number of bytes written, and 0 means serialization failed,
            // in which case nothing is written to the view.
            strInfoRet = WriteShareMemoryForMid( ref strProcFileMem,  strProcFileMem.Length,  ref tStepInfo,  tTestInfo, ref strErrInfo);
            if (strInfoRet == 0)
            {
                return false;
            }

            ChlInfo cInfo = new ChlInfo(0);
            cInfo.m_StepTS = tStepInfo;
            cInfo.m_TestInfo = tTestInfo;            

            // Only the fifth of the six mask flags is set. This chooses which parts of ChlInfo
            // Encode writes to the header.
            cInfo.SetEncodeMask(false, false, false, false, true, false);  
            int nEncodeLen = cInfo.Encode(ref pStrInfo, pStrInfo.Length, ref strErrInfo, false);
            // If the header encodes to 0 bytes, nothing is written there, and the serialized data
            // below starts at offset 0 of the view.
            if (nEncodeLen > 0)
            {
                Marshal.Copy(pStrInfo, 0, pShareFileMem, nEncodeLen);
            }
            

            if (strInfoRet > 0)
            {
                // The serialized data is placed right after the header by adding the header length
                // to the view pointer.
                Marshal.Copy(strProcFileMem, 0, (IntPtr)(pShareFileMem + nEncodeLen), strInfoRet);
            }


            return true;        
        }

        /// <summary>
        /// Returns true only when the bit whose index is EDT_CH_E_EditTestInfo is set in
        /// uPopedomCode. A code of 0 means no permission at all. Indices above 63 are never tested,
        /// because C# masks a 64-bit shift count to six bits, so 1 shifted by 64 would give 1. For
        /// example, index 5 with code 0x21 gives true.
        /// </summary>
        public bool bEditStepPopedom()
        {
          
            if (uPopedomCode == 0)
            {
                return false;         
            }

            int nCol = (int)mainWindow.EPopedomType.EDT_CH_E_EditTestInfo;
            if (nCol <= 63 && ((uPopedomCode & ((UInt64)1 << nCol)) > 0))
            {
                return true;
            }

            return false;
        }
             
        /// <summary>
        /// Same bit test as bEditStepPopedom, but for the EDT_CH_E_DeleteStep index. A code of 0 or
        /// an index above 63 returns false.
        /// </summary>
        public bool bDeleteStepPopedom()
        {

            if (uPopedomCode == 0)
            {
                return false;
            }

            int nCol = (int)mainWindow.EPopedomType.EDT_CH_E_DeleteStep;
            if (nCol <= 63 && ((uPopedomCode & ((UInt64)1 << nCol)) > 0))
            {
                return true;
            }

            return false;
        }

    }
}
