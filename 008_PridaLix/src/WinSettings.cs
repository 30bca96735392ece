/*
 * A settings dialog with three pages: device type, voltage and current ranges, and language. The
 * caller fills the controls with current values through the three public setters. On load, every
 * visible caption is replaced with text from multLangMng. The three menu buttons choose which of
 * three overlapping group boxes is shown. OK checks the two range fields and hands all values to
 * the parent window in one call before closing, while Cancel closes without calling back.
 */
using System;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class winSettings : Form
    {
        /// <summary>
        /// Window whose btnSettings_Save receives the chosen values; the constructor replaces this
        /// initial instance with the window passed in.
        /// </summary>
        private mainWindow parentWindow = new mainWindow();
        public winSettings(mainWindow parentWin)
        {
            InitializeComponent();
            parentWindow = parentWin;
        }

        private void winSettings_Load(object sender, EventArgs e)
        {
            // Captions are localized here on every load, so the dialog shows the language active
            // when it opens rather than the designer's Chinese text.
            winSettingsCtrlsInit();
            return;
        }

        private void winSettingsCtrlsInit()
        {
            this.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set);
            this.txtEquipType.Text = multLangMng.GetLangStr(EnumLangID.Include_PrmtPos_DevType);
            this.txtEquipTypeChoose.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_EquTypeChose); 
            this.rdbSetSmbusType.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_SMBUSType);
            this.rdbSetCommonType.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_CommType); 

            this.txtRangeSettings.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_Range);
            this.txtVoltageRange.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_VoltRange); 
            this.txtElectricRange.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_CurrRange);

            this.txtLanguage.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_Lang);
            this.txtLanguageNote.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_LangNote);
            this.rdbSetLangChinese.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_LangCn);
            this.rdbSetLangEnglish.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Set_LangEn);

            this.btnSettingOK.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_NomalOK);
            this.btnSettingCancel.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Cancel);
        }

        /// <summary>
        /// Collects the dialog's state and passes it to the parent; returns false without calling
        /// the parent when a range field is invalid, which keeps the dialog open.
        /// </summary>
        private bool saveSettings()
        {
            // 设备类型
            int devType = (byte)SMBUS.SMBUSType.SMBUS_DEVTYPE_85C;
            if (this.rdbSetCommonType.Checked)
            {
                devType = (byte)SMBUS.SMBUSType.SMBUS_DEVTYPE_85A;
            }

            // 量程设置
            string sVolt = this.itxtVoltageRange.Text.Trim();
            string sCurr = this.itxtElectricRange.Text.Trim();

            int iVolt;
            int iCurr;
            // Both fields must parse as whole numbers; for example "12.5" passes the key filter
            // but fails int.TryParse here, so the error box is shown and nothing is saved.
            if ("" == sVolt || "" == sCurr || !int.TryParse(sVolt, out iVolt) || !int.TryParse(sCurr, out iCurr))
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Set_RangeError), multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // 语言设置
            multLangMng.EnumLangType lang = multLangMng.EnumLangType.eLang_Ch;
            // Chinese is the result unless English is checked, so a dialog with neither radio
            // checked saves Chinese.
            if (this.rdbSetLangEnglish.Checked)
            {
                lang = multLangMng.EnumLangType.eLang_En;
            }

            // call back
            this.parentWindow.btnSettings_Save(devType, iVolt, iCurr, lang);

            // By this point the parent has already been given the device type, both ranges and the
            // language.
            return true;
        }

        /// <summary>
        /// Only the 85A value selects the common-device radio; any other value, including unknown
        /// ones, selects the bus-device radio.
        /// </summary>
        public void setEquipType(int type)
        {
            if ((byte)SMBUS.SMBUSType.SMBUS_DEVTYPE_85A == type)
            {
                this.rdbSetCommonType.Checked = true;
                this.rdbSetSmbusType.Checked = false;
            }
            else
            {
                this.rdbSetCommonType.Checked = false;
                this.rdbSetSmbusType.Checked = true;
            }
        }

        public void setRanges(int vot, int cur)
        {
            this.itxtVoltageRange.Text = vot.ToString();
            this.itxtElectricRange.Text = cur.ToString();
        }

        /// <summary>
        /// Any value other than eLang_Ch selects English; a call without an argument selects
        /// Chinese.
        /// </summary>
        public void setLanguage(multLangMng.EnumLangType lang = multLangMng.EnumLangType.eLang_Ch)
        {
            if ((multLangMng.EnumLangType.eLang_Ch == lang))
            {
                this.rdbSetLangChinese.Checked = true;
                this.rdbSetLangEnglish.Checked = false;
            }
            else
            {
                this.rdbSetLangChinese.Checked = false;
                this.rdbSetLangEnglish.Checked = true;
            }
        }

        /// <summary>
        /// Shared by both range boxes; it lets through only backspace (char 8), digits and '.', so
        /// a minus sign or letters cannot be typed.
        /// </summary>
        private void itxtDecimalControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != 8) && ("1234567890.".IndexOf(e.KeyChar) == -1))
            {
                e.Handled = true;
            }
        }

        #region Button_Click

        // 菜单按钮选中事件
        private void btnEquipType_Click(object sender, EventArgs e)
        {
            // 控制窗口内容控件是否可见
            this.gpbEquipType.Visible = true;
            // All three group boxes share the same location and size, so each menu handler shows
            // one box and hides the other two.
            this.gpbRangeSetting.Visible = false;
            this.gpbLanguage.Visible = false;
        }

        private void btnRangeSettings_Click(object sender, EventArgs e)
        {
            // 控制窗口内容控件是否可见
            this.gpbEquipType.Visible = false;
            this.gpbRangeSetting.Visible = true;
            this.gpbLanguage.Visible = false;
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // 控制窗口内容控件是否可见
            this.gpbEquipType.Visible = false;
            this.gpbRangeSetting.Visible = false;
            this.gpbLanguage.Visible = true;
        }

        private void btnSettingOK_Click(object sender, EventArgs e)
        {
            // A failed save leaves the window open so the user can correct the ranges.
            if (!saveSettings())
            {
                return;
            }

            this.Close();
        }

        private void btnSettingCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling the parent, so none of the edits are applied.
            this.Close();
        }
        #endregion
    }
}
