// The njob step editor PridaLix under Xvfb: the step control in a form as mainWindow_Load sets it
// up, cells edited the way a click and a pick do it (the grid's click handler, then the floating
// editor's Leave), the editor's check, its .njob save path and its open path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PridaLix;
using Xunit;

namespace BTS.Tests
{
    public class PridaLixTests : IDisposable
    {
        /// <summary>
        /// These flags reach the editor's private fields and handlers as well as its public ones.
        /// </summary>
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// These are the floating editor controls, in the order Enter checks them. Enter uses the
        /// first visible one, so a cell click is expected to leave exactly one of them shown.
        /// </summary>
        static readonly string[] Editors = { "cbxStepName", "cbxStepParam", "txtStepParam", "cbxStopCond", "txtStopCond",
            "cbxStopOpr", "txtStopOpr", "txtEndTime", "cbxJumpTo", "cbxUpdateVar" };

        /// <summary>
        /// Each test instance gets its own temporary folder, and Dispose deletes it recursively.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "PridaLixTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Texts from dialogs closed by the timer are collected here and joined into assertion
        /// messages, so a failed check or save shows why.
        /// </summary>
        readonly List<string> _messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread through the message loop. It therefore only
        /// fires during Application.DoEvents or inside a modal dialog's loop.
        /// </summary>
        readonly Timer _closer = new Timer();
        mainWindow _main;
        Form _host;

        public PridaLixTests()
        {
            Directory.CreateDirectory(_dir);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "log"));
            // message boxes and the check dialog are read and closed, as a user would
            _closer.Interval = 200;
            // Every 200 ms, each open form other than the host is read and then closed. A private
            // msgbox_text field is captured if present, and so is the fourth column of every row
            // in each ListView on the form.
            _closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != _host).ToList())
                {
                    foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.Name == "msgbox_text"))
                        _messages.Add((string)fi.GetValue(f));
                    foreach (ListView lv in f.Controls.OfType<ListView>())
                        foreach (ListViewItem it in lv.Items)
                            _messages.Add(it.SubItems[3].Text);
                    f.Close();
                }
            };
            _closer.Start();
        }

        /// <summary>
        /// The timer is stopped first so it cannot touch forms while they are disposed. The
        /// temporary folder goes last.
        /// </summary>
        public void Dispose()
        {
            _closer.Dispose();
            if (_host != null)
                _host.Dispose();
            if (_main != null)
                _main.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// mainWindow_Load without its first step, which reads the command line (here the test
        /// host's own); the rest runs as in the program
        /// </summary>
        ucDefaultStepStyleWindow OpenEditor()
        {
            // The configuration is loaded from a path inside the temporary folder. The channel's
            // maximum voltage and current are copied from its range before the language tables and
            // defaults are set up. The global ID counter starts at 0x4000.
            _main = new mainWindow();
            _main.m_initConf.loadInitCfg(Path.Combine(_dir, "nbtInitConf.ini"));
            _main.fChlRangeMaxVolt = _main.m_initConf.valChlRange.VolValue;
            _main.fChlRangeMaxCurr = _main.m_initConf.valChlRange.CurValue;
            multLangMng.multLangMngInit();
            _main.resetMode();
            _main.InitSysCertainVar();
            _main.CreateAuxChlVar();
            _main.CreatDefaultCycNo();
            _main.CreatDefaultCapStep();
            _main.m_dwGlbalIDNoMem = 0x4000;
            _main.dftStyleWindow = new ucDefaultStepStyleWindow(_main);
            // The step control is hosted in a visible 1600×900 form so the grid has real column
            // widths and row bounds for ClickCell.
            _host = new Form() { Width = 1600, Height = 900 };
            _host.Controls.Add(_main.dftStyleWindow);
            _host.Show();
            // The private mainHandle field is set from the window handle before
            // InitBTSCCommunication runs.
            typeof(mainWindow).GetField("mainHandle", All).SetValue(_main, _main.Handle);
            _main.InitBTSCCommunication();
            // Lets pending layout and show messages run before the grid is used.
            Application.DoEvents();
            return _main.dftStyleWindow;
        }

        static ListView Grid(ucDefaultStepStyleWindow uc)
        {
            return (ListView)typeof(ucDefaultStepStyleWindow).GetField("listDftStyleStepCfg", All).GetValue(uc);
        }

        /// <summary>a click on a cell of the step grid</summary>
        static void ClickCell(ucDefaultStepStyleWindow uc, int row, int col)
        {
            // ClickCell aims at the centre of the cell. x is the sum of the widths of the columns
            // before it plus half its own width: with widths 40, 60 and 80, column 2 gives
            // 100+40=140. y is the row's vertical middle, or 25 when the row does not exist yet.
            ListView lv = Grid(uc);
            int x = 0;
            for (int c = 0; c < col; c++)
                x += lv.Columns[c].Width;
            int y = row < lv.Items.Count ? lv.Items[row].Bounds.Top + lv.Items[row].Bounds.Height / 2 : 25;
            // The click handler takes the cell from m_PointMouse, so that field is set before the
            // handler is invoked directly.
            typeof(ucDefaultStepStyleWindow).GetField("m_PointMouse", All).SetValue(uc, new System.Drawing.Point(x + lv.Columns[col].Width / 2, y));
            typeof(ucDefaultStepStyleWindow).GetMethod("listDftStyleStepCfg_Click", All).Invoke(uc, new object[] { lv, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>picks the item starting with the text (or types it) in the editor the click opened, then leaves it</summary>
        static void Enter(ucDefaultStepStyleWindow uc, string value)
        {
            foreach (string name in Editors)
            {
                Control c = (Control)typeof(ucDefaultStepStyleWindow).GetField(name, All).GetValue(uc);
                if (!c.Visible)
                    continue;
                // For a combo box the first item whose text starts with the value is picked. When
                // nothing matches, FindIndex gives -1 and the selection is cleared.
                ComboBox cbx = c as ComboBox;
                if (cbx != null)
                    cbx.SelectedIndex = cbx.Items.Cast<object>().ToList().FindIndex(o => o.ToString().StartsWith(value));
                else
                    c.Text = value;
                // The Leave handler is what commits the edited value to the step, so it is invoked
                // as if focus had left the editor.
                typeof(ucDefaultStepStyleWindow).GetMethod("stepInfoCtrl_Leave", All).Invoke(uc, new object[] { c, EventArgs.Empty });
                Application.DoEvents();
                return;
            }
            Assert.True(false, "no editor open for " + value);
        }

        static TextBox NominalCapacity(ucDefaultStepStyleWindow uc)
        {
            return (TextBox)typeof(ucDefaultStepStyleWindow).GetField("itxtNominalCapacity", All).GetValue(uc);
        }

        /// <summary>
        /// Only rows with a non-empty third column are kept, and each is joined by "|". The first
        /// subitem is usually empty, so a row reads like "|1|CC_Chg|...".
        /// </summary>
        static string[] Rows(ucDefaultStepStyleWindow uc)
        {
            return Grid(uc).Items.Cast<ListViewItem>().Where(it => it.SubItems.Count > 2 && it.SubItems[2].Text != "")
                .Select(it => string.Join("|", it.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        /// <summary>a constant-current charge of 2 A that stops at 4.2 V, a rest of 30 s, then the end</summary>
        static void BuildSteps(ucDefaultStepStyleWindow uc, string current = "2")
        {
            // The columns used are 2 for the step type, 3 for the control parameter, 4 for its
            // value, 5 for the stop condition and 7 for the stop value.
            ClickCell(uc, 0, 2);
            Enter(uc, "CC_Chg");
            ClickCell(uc, 0, 3);
            Enter(uc, "Current");
            ClickCell(uc, 0, 4);
            Enter(uc, current);
            ClickCell(uc, 0, 5);
            Enter(uc, "Voltage");
            ClickCell(uc, 0, 7);
            Enter(uc, "4.2");
            // The End row is found by its text rather than a fixed index. After it is set to Rest,
            // an End row still follows, as the save test's Contains "|End|" checks.
            int rowEnd = Array.FindIndex(Grid(uc).Items.Cast<ListViewItem>().ToArray(), it => it.SubItems.Count > 2 && it.SubItems[2].Text == "End");
            ClickCell(uc, rowEnd, 2);
            Enter(uc, "Rest");
            ClickCell(uc, rowEnd, 5);
            Enter(uc, "Time");
            ClickCell(uc, rowEnd, 7);
            Enter(uc, "30");
        }

        [Fact]
        public void SavedNjobReadsBackIntoTheSameSteps()
        {
            var uc = OpenEditor();
            BuildSteps(uc);
            string[] built = Rows(uc);
            Assert.Contains(built, r => r.StartsWith("|1|CC_Chg|Current(A)|2|Voltage(V)|>=|4.2|"));
            Assert.Contains(built, r => r.StartsWith("|2|Rest|"));
            Assert.Contains(built, r => r.Contains("|End|"));
            // The check runs with all four flags false. If it fails, any dialog texts gathered by
            // the timer explain why.
            Assert.True(uc.stepsParamsCheck(false, false, false, false), string.Join("; ", _messages));
            // the nominal capacity (mAh) is saved with the test info and shown again as typed
            NominalCapacity(uc).Text = "3000";

            string file = Path.Combine(_dir, "cc.njob");
            Assert.True(uc.saveStepFile(file, false), string.Join("; ", _messages));
            // a fresh editor opens the file
            _host.Dispose();
            _main.Dispose();
            var uc2 = OpenEditor();
            Assert.True(uc2.loadStepFile(file));
            Assert.Equal(built, Rows(uc2));
            // The typed "3000" comes back formatted with one decimal.
            Assert.Equal("3000.0", NominalCapacity(uc2).Text);
            // m_stepTCfg holds the steps parsed from the file. The CC step's control value and its
            // first stop condition (volts, greater-or-equal, 4.2 to 6 decimals) must match what
            // was typed.
            var steps = (List<StepInfoT>)typeof(ucDefaultStepStyleWindow).GetField("m_stepTCfg", All).GetValue(uc2);
            StepInfoT cc = steps.First(s => s.btStepType == EnumStepType.stChgCurr);
            Assert.Equal(2.0, cc.dCtlParamValue);
            StopCondParam stop = cc.m_vcStopParamS.m_vcStopCondParam[0];
            Assert.Equal((uint)EnumUnitType.eUnit_Volt, stop.endCond);
            Assert.Equal(EnumCndStep_Operator.CMP_LARGE_EQUEL, stop.endCondOp);
            Assert.Equal(4.2, stop.endCondValue, 6);
        }

        [Fact]
        public void ChineseTestInfoTextIsCutToItsField()
        {
            var uc = OpenEditor();
            // 31 wide characters, within the character limit of each box
            string name = new string('\u7535', 31);
            foreach (string box in new[] { "itxtBatteryModel", "itxtBatteryBatch", "itxtTestName" })
                ((TextBox)typeof(ucDefaultStepStyleWindow).GetField(box, All).GetValue(uc)).Text = name;
            TestInfo info = (TestInfo)typeof(ucDefaultStepStyleWindow).GetField("m_testInfo", All).GetValue(uc);
            Assert.StartsWith("\u7535", System.Text.Encoding.Default.GetString(info.szBatch));
        }

        [Fact]
        public void ASimProfileWithALongPauseIsRefusedNotOverrun()
        {
            string file = Path.Combine(_dir, "pause.txt");
            // 0.1 s steps, then nothing until 60 s: the gap needs 599 repeated points
            File.WriteAllText(file, "0,1\n0.1,2\n60,3\n");
            float[] data = new float[100];
            int count = 0;
            var win = new winFormAddSIMLoad("", new SIMFile(), ref data, ref count, new ChlParamUnitVal(), 5, 10);
            // The arguments are the file, the target buffer, a start index of 0, false, and the
            // buffer's capacity of 100.
            object[] args = { file, data, 0, false, data.Length };
            Assert.False((bool)typeof(winFormAddSIMLoad).GetMethod("LoadSIM", All).Invoke(win, args));
            win.Dispose();
        }

        [Fact]
        public void CheckRejectsACurrentOverTheChannelRange()
        {
            var uc = OpenEditor();
            // 20 A on a channel of 10 A (the range of a fresh install)
            BuildSteps(uc, "20");
            // Messages from building the steps are cleared so that only the check's own messages
            // are searched.
            _messages.Clear();
            Assert.False(uc.stepsParamsCheck(false, false, false, false));
            // The refusal must carry the language string for a current over the channel range.
            Assert.Contains(multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang), _messages);
        }

        /// <summary>the words of one section of a saved .njob (the code part follows a 136-byte head and the test info)</summary>
        static uint[] SectionWords(string file, int nSection)
        {
            // SectionWords skips the 136-byte head, then requires TestInfo.Decode to return
            // non-zero. Everything after the test info is treated as the code block, and section
            // positions are offsets into it.
            using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
            {
                r.ReadBytes(136);
                string err = "";
                Assert.NotEqual(0, new TestInfo().Decode(r, ref err));
                byte[] code = r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position));
                BinaryReader c = new BinaryReader(new MemoryStream(code));
                var head = new FileProsAndIndex();
                head.Decode(c, ref err);
                // The section index entries are decoded one after another from the stream, so
                // every entry up to nSection must be read in order.
                for (int i = 0; i <= nSection; i++)
                    head.sectionIndex[i].Decode(c, ref err);
                SectionIndex sec = head.sectionIndex[nSection];
                // The section's bytes are read as 32-bit words, and any bytes past the last full
                // word are dropped.
                return Enumerable.Range(0, (int)sec.dwSectionSize / 4).Select(i => BitConverter.ToUInt32(code, (int)sec.dwSectionStartPos + i * 4)).ToArray();
            }
        }

        /// <summary>an add of two registers: operation 0 (signed), 8 (unsigned) or 32 (float) in bits 26..31, bit 10 set</summary>
        static bool IsAdd(uint w)
        {
            // IsAdd tests three things: the operation in the top 6 bits, bit 10, and bits 24 and
            // 25 equal to 2. For example, 0x02000400 has operation 0, bit 10 set and (w>>24)&3 =
            // 2, so it counts.
            uint op = w >> 26;
            return (op == 0 || op == 8 || op == 32) && (w & 0x400) != 0 && ((w >> 24) & 3) == 2;
        }

        [Fact]
        public void InitVariableOfAStepIsCompiledIntoTheSavedInstructions()
        {
            var uc = OpenEditor();
            BuildSteps(uc);
            string plain = Path.Combine(_dir, "plain.njob");
            Assert.True(uc.saveStepFile(plain, false), string.Join("; ", _messages));
            // the CC step updates CycNo = CycNo+1 when it starts
            ClickCell(uc, 0, 11);
            Enter(uc, "CycNo");
            string withInit = Path.Combine(_dir, "init.njob");
            Assert.True(uc.saveStepFile(withInit, false), string.Join("; ", _messages));

            // the compiler turns the expression into an add into an intermediate and an assignment
            ConstomVarS vars = _main.m_AddConstomVarS;
            PtrVarS ptrs = _main.m_PtrVarS;
            InterMediateVarS inter = _main.m_InterMediateVarS;
            FConstVarS f = _main.m_FConstVarS;
            IntConstVarS n = _main.m_IntConstVarS;
            U32ConstVarS u = _main.m_U32ConstVarS;
            MsgSubPackTS bus = _main.m_BusSubPackTS;
            ExcuteCodeS codes = new ExcuteCodeS();
            string expr = "CycNo=CycNo+1";
            string err = "";
            Assert.True(new ReversePolish().ExplainPoloshUseID(0, ref expr, ref vars, ref ptrs, ref inter, ref f, ref n, ref u, ref codes, ref bus, ref err), err);
            uint cycNo = vars.gGetVarID("CycNo");
            Assert.NotEqual(0u, cycNo);
            Assert.Equal(2, codes.m_vcExcuteCodes.Count);
            AssignDemo add = codes.m_vcExcuteCodes[0].m_hAssignDemo;
            Assert.Equal(EnumExcuteCodeType.eExcu_BinaryAssign, codes.m_vcExcuteCodes[0].btExcuteCodeType);
            Assert.Equal((uint)EnumOperatorID.eOPID_Add, add.dwOptID);
            Assert.Equal(cycNo, add.dwSrcVar1ID);
            Assert.Equal(n.gGetIDByValue(1), add.dwSrcVar2ID);
            Assert.Equal(EnumExcuteCodeType.eExcu_Assign, codes.m_vcExcuteCodes[1].btExcuteCodeType);
            Assert.Equal(cycNo, codes.m_vcExcuteCodes[1].m_hAssignDemo.dwDstVarID);
            Assert.Equal(add.dwDstVarID, codes.m_vcExcuteCodes[1].m_hAssignDemo.dwSrcVar1ID);

            // and the file holds it: the instruction section gains the add
            uint[] before = SectionWords(plain, 2);
            uint[] after = SectionWords(withInit, 2);
            Assert.True(after.Length > before.Length);
            Assert.Equal(before.Count(IsAdd) + 1, after.Count(IsAdd));
        }

        [Fact]
        public void AVariablePickedForTheEndValueReachesTheRowAndTheStepAlike()
        {
            var uc = OpenEditor();
            BuildSteps(uc);
            // a second click into the CC step's end value opens the variable list: CapStep is picked
            _closer.Stop();
            Timer pick = new Timer() { Interval = 100 };
            pick.Tick += (s, e) =>
            {
                foreach (winFromSelConstom f in Application.OpenForms.OfType<winFromSelConstom>().ToList())
                {
                    ListView lv = (ListView)typeof(winFromSelConstom).GetField("m_list", All).GetValue(f);
                    lv.Items.Cast<ListViewItem>().First(it => it.Text == "CapStep").Selected = true;
                    typeof(winFromSelConstom).GetMethod("Pick", All).Invoke(f, null);
                    f.DialogResult = DialogResult.OK;
                }
            };
            pick.Start();
            // picked twice: the second pick replaces the first
            for (int n = 0; n < 2; n++)
            {
                ClickCell(uc, 0, 7);
                // Invoking the stop-value click handler opens the picker modally. Its loop is what
                // lets the pick timer fire.
                typeof(ucDefaultStepStyleWindow).GetMethod("itxtStopOpr_Click", All).Invoke(uc, new object[] { null, EventArgs.Empty });
            }
            pick.Dispose();
            _closer.Start();
            // After the second pick, the grid row must be flagged as holding a variable and carry
            // the same variable ID as the step's first stop condition.
            var rows = (List<ITEM_VALUE_SINGLE>)typeof(ucDefaultStepStyleWindow).GetField("m_dataAdv", All).GetValue(uc);
            var steps = (List<StepInfoT>)typeof(ucDefaultStepStyleWindow).GetField("m_stepTCfg", All).GetValue(uc);
            Assert.True(rows[0].m_bEndCondValueSetVar);
            Assert.Equal(steps[0].m_vcStopParamS.m_vcStopCondParam[0].endCondValID, rows[0].endCondValVarID);
        }

        [Fact]
        public void AnEndStepAfterAStepWithInitCodeHasNoInitCode()
        {
            var uc = OpenEditor();
            BuildSteps(uc);
            // the rest step updates CycNo when it starts; the end step follows it
            int rowRest = Array.FindIndex(Grid(uc).Items.Cast<ListViewItem>().ToArray(), it => it.SubItems.Count > 2 && it.SubItems[2].Text == "Rest");
            ClickCell(uc, rowRest, 11);
            Enter(uc, "CycNo");
            string file = Path.Combine(_dir, "restinit.njob");
            Assert.True(uc.saveStepFile(file, false), string.Join("; ", _messages));
            // the step table: a 16-byte head, then 32 bytes a step (number and type, block, init code, ...)
            uint[] table = SectionWords(file, 5);
            uint[][] steps = Enumerable.Range(0, (int)table[0]).Select(i => table.Skip(4 + 8 * i).Take(8).ToArray()).ToArray();
            Assert.Equal(new[] { EnumStepType.stChgCurr, EnumStepType.stRest, EnumStepType.stStop }, steps.Select(s => (EnumStepType)((s[0] >> 8) & 0xFF)).ToArray());
            Assert.NotEqual(0u, steps[1][3]);
            // The Rest step must have init code, but the End step that follows it must not inherit
            // it.
            Assert.Equal(0u, steps[2][3]);
        }

        [Fact]
        public void NgLimitsBoundToVariablesKeepTheirOwnVariables()
        {
            var uc = OpenEditor();
            BuildSteps(uc);
            // an NG row on CycNo, between the variables CycNo (min) and CapStep (max)
            NGParameterSt ng = new NGParameterSt { m_vcchName = "CycNo".ToCharArray(), btDataSrc = 1,
                bValMinVar = true, m_vcchMinName = "CycNo".ToCharArray(), btMinSrc = 1,
                bValMaxVar = true, m_vcchMaxName = "CapStep".ToCharArray(), btMaxSrc = 1, m_btEnable = 1 };
            _main.m_NGParameters.m_vcNGParameterStS.Add(ng);
            Assert.True(uc.saveStepFile(Path.Combine(_dir, "ng.njob"), false), string.Join("; ", _messages));
            Assert.Equal(_main.m_AddConstomVarS.gGetVarID("CycNo"), ng.dwValueMinID);
            Assert.Equal(_main.m_AddConstomVarS.gGetVarID("CapStep"), ng.dwValueMaxID);
            Assert.NotEqual(ng.dwValueMinID, ng.dwValueMaxID);
        }

        /// <summary>the step editor's compile of a calculation into its execution codes</summary>
        ExcuteCodeS Compile(string expr)
        {
            ConstomVarS vars = _main.m_AddConstomVarS;
            PtrVarS ptrs = _main.m_PtrVarS;
            InterMediateVarS inter = _main.m_InterMediateVarS;
            FConstVarS f = _main.m_FConstVarS;
            IntConstVarS n = _main.m_IntConstVarS;
            U32ConstVarS u = _main.m_U32ConstVarS;
            MsgSubPackTS bus = _main.m_BusSubPackTS;
            ExcuteCodeS codes = new ExcuteCodeS();
            string err = "";
            Assert.True(new ReversePolish().ExplainPoloshUseID(0, ref expr, ref vars, ref ptrs, ref inter, ref f, ref n, ref u, ref codes, ref bus, ref err), err);
            return codes;
        }

        [Fact]
        public void MaxWithTwoParametersReturnsSuccessAndWithOneTheCountError()
        {
            var uc = OpenEditor();
            BuildSteps(uc);
            Assert.True(uc.saveStepFile(Path.Combine(_dir, "max.njob"), false), string.Join("; ", _messages));
            // two parameters emit the call and succeed
            ExcuteCodeS codes = Compile("CycNo=MAX(CycNo,CapStep)");
            List<uint> insts = new List<uint>();
            // With two arguments, MaxMinFuction returns 1 and emits instructions. With one
            // argument, it returns 0 and must emit nothing.
            Assert.Equal(1u, uc.MaxMinFuction(codes, 0, codes.m_vcExcuteCodes[0].m_hFunDemo, ref insts));
            Assert.NotEmpty(insts);
            // one parameter is refused with nothing emitted
            codes = Compile("CycNo=MAX(CycNo)");
            insts.Clear();
            Assert.Equal(0u, uc.MaxMinFuction(codes, 0, codes.m_vcExcuteCodes[0].m_hFunDemo, ref insts));
            Assert.Empty(insts);
        }

        [Fact]
        public void DbcSavedUnderACommaCultureReadsBackItsScaling()
        {
            MsgSubPackTAddS adds = new MsgSubPackTAddS();
            DBCFilePros pros = new DBCFilePros();
            TagBusType bus = TagBusType.eModeCanBus;
            VirtualDBCSwitchVarS sw = new VirtualDBCSwitchVarS();
            winFormManageDBC dbc = new winFormManageDBC(new ConstomVarS(), ref adds, ref pros, EnumShowMode.eShowMode_Normal, true, "", "", false, false, ref bus, ref sw);
            // A 16-bit signal with factor 0.1 and offset -0.5. Its maximum of 6553.5 is 65535×0.1,
            // the largest raw value scaled.
            MsgSubPack sig = new MsgSubPack { m_dwMsgID = 256, m_vcchMsgName = "Bat".ToCharArray(), m_vcchName = "Volt".ToCharArray(),
                m_vcchUniqueName = "Volt".ToCharArray(), m_dwBisCount = 16, m_dFactor = 0.1, m_dOffset = -0.5, m_dMin = 0, m_dMax = 6553.5 };
            dbc.m_vcMsgSubPack.Add(sig);
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                // The save runs under de-DE, which writes decimal commas. The finally block
                // restores the original culture even if the save fails. The load then runs under
                // the original culture, so all four values must survive the change of culture.
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.True(dbc.SaveDBCFile(1, false, "Bat.dbc", _dir));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
                dbc.Dispose();
            }
            MsgPackS read = new MsgPackS();
            string file = Path.Combine(_dir, "Bat.dbc");
            Assert.True(read.LoadFromDBCFile(ref file));
            MsgSubPack back = Assert.Single(Assert.Single(read.m_vcMsgPack).m_vcMsgSubPack);
            Assert.Equal(new[] { 0.1, -0.5, 0, 6553.5 }, new[] { back.m_dFactor, back.m_dOffset, back.m_dMin, back.m_dMax });
        }
    }
}
