using System;
using System.Windows.Forms;

namespace PridaLix
{
    partial class winSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnEquipType;
        private System.Windows.Forms.Button btnRangeSettings;
        private System.Windows.Forms.Button btnLanguage;
        private System.Windows.Forms.Label txtEquipType;
        private System.Windows.Forms.Label txtRangeSettings;
        private System.Windows.Forms.Label txtLanguage;
        private System.Windows.Forms.GroupBox gpbEquipType;
        private System.Windows.Forms.GroupBox gpbRangeSetting;
        private System.Windows.Forms.GroupBox gpbLanguage;
        private System.Windows.Forms.Label txtEquipTypeChoose;
        private System.Windows.Forms.TextBox itxtElectricRange;
        private System.Windows.Forms.TextBox itxtVoltageRange;
        private System.Windows.Forms.Label txtElectricRangeUnit;
        private System.Windows.Forms.Label txtElectricRange;
        private System.Windows.Forms.Label txtVoltageRangeUnit;
        private System.Windows.Forms.Label txtVoltageRange;
        private System.Windows.Forms.Label txtLanguageNote;
        private System.Windows.Forms.GroupBox gpbSettingSpiltLine;
        private System.Windows.Forms.Button btnSettingOK;
        private System.Windows.Forms.Button btnSettingCancel;
        private System.Windows.Forms.RadioButton rdbSetLangEnglish;
        private System.Windows.Forms.RadioButton rdbSetLangChinese;
        private System.Windows.Forms.RadioButton rdbSetCommonType;
        private System.Windows.Forms.RadioButton rdbSetSmbusType;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winSettings));
			this.btnRangeSettings = new System.Windows.Forms.Button();
			this.btnLanguage = new System.Windows.Forms.Button();
			this.txtEquipType = new System.Windows.Forms.Label();
			this.txtRangeSettings = new System.Windows.Forms.Label();
			this.txtLanguage = new System.Windows.Forms.Label();
			this.gpbEquipType = new System.Windows.Forms.GroupBox();
			this.rdbSetCommonType = new System.Windows.Forms.RadioButton();
			this.rdbSetSmbusType = new System.Windows.Forms.RadioButton();
			this.txtEquipTypeChoose = new System.Windows.Forms.Label();
			this.gpbRangeSetting = new System.Windows.Forms.GroupBox();
			this.itxtElectricRange = new System.Windows.Forms.TextBox();
			this.itxtVoltageRange = new System.Windows.Forms.TextBox();
			this.txtElectricRangeUnit = new System.Windows.Forms.Label();
			this.txtElectricRange = new System.Windows.Forms.Label();
			this.txtVoltageRangeUnit = new System.Windows.Forms.Label();
			this.txtVoltageRange = new System.Windows.Forms.Label();
			this.gpbLanguage = new System.Windows.Forms.GroupBox();
			this.rdbSetLangEnglish = new System.Windows.Forms.RadioButton();
			this.rdbSetLangChinese = new System.Windows.Forms.RadioButton();
			this.txtLanguageNote = new System.Windows.Forms.Label();
			this.btnEquipType = new System.Windows.Forms.Button();
			this.gpbSettingSpiltLine = new System.Windows.Forms.GroupBox();
			this.btnSettingOK = new System.Windows.Forms.Button();
			this.btnSettingCancel = new System.Windows.Forms.Button();
			this.gpbEquipType.SuspendLayout();
			this.gpbRangeSetting.SuspendLayout();
			this.gpbLanguage.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnRangeSettings
			// 
			this.btnRangeSettings.BackgroundImage = global::PridaLix.Properties.Resources.RangeSet;
			this.btnRangeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnRangeSettings.FlatAppearance.BorderSize = 0;
			this.btnRangeSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRangeSettings.Location = new System.Drawing.Point(42, 95);
			this.btnRangeSettings.Name = "btnRangeSettings";
			this.btnRangeSettings.Size = new System.Drawing.Size(42, 42);
			this.btnRangeSettings.TabIndex = 1;
			this.btnRangeSettings.UseVisualStyleBackColor = true;
			this.btnRangeSettings.Click += new System.EventHandler(this.btnRangeSettings_Click);
			// 
			// btnLanguage
			// 
			this.btnLanguage.BackgroundImage = global::PridaLix.Properties.Resources.Language;
			this.btnLanguage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnLanguage.FlatAppearance.BorderSize = 0;
			this.btnLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLanguage.Location = new System.Drawing.Point(43, 176);
			this.btnLanguage.Name = "btnLanguage";
			this.btnLanguage.Size = new System.Drawing.Size(42, 42);
			this.btnLanguage.TabIndex = 2;
			this.btnLanguage.UseVisualStyleBackColor = true;
			this.btnLanguage.Click += new System.EventHandler(this.btnLanguage_Click);
			// 
			// txtEquipType
			// 
			this.txtEquipType.AutoSize = true;
			this.txtEquipType.Location = new System.Drawing.Point(37, 61);
			this.txtEquipType.Name = "txtEquipType";
			this.txtEquipType.Size = new System.Drawing.Size(53, 12);
			this.txtEquipType.TabIndex = 3;
			this.txtEquipType.Text = "设备类型";
			// 
			// txtRangeSettings
			// 
			this.txtRangeSettings.AutoSize = true;
			this.txtRangeSettings.Location = new System.Drawing.Point(37, 142);
			this.txtRangeSettings.Name = "txtRangeSettings";
			this.txtRangeSettings.Size = new System.Drawing.Size(53, 12);
			this.txtRangeSettings.TabIndex = 4;
			this.txtRangeSettings.Text = "量程设置";
			// 
			// txtLanguage
			// 
			this.txtLanguage.AutoSize = true;
			this.txtLanguage.Location = new System.Drawing.Point(37, 223);
			this.txtLanguage.Name = "txtLanguage";
			this.txtLanguage.Size = new System.Drawing.Size(53, 12);
			this.txtLanguage.TabIndex = 5;
			this.txtLanguage.Text = "语言设置";
			// 
			// gpbEquipType
			// 
			this.gpbEquipType.Controls.Add(this.rdbSetCommonType);
			this.gpbEquipType.Controls.Add(this.rdbSetSmbusType);
			this.gpbEquipType.Controls.Add(this.txtEquipTypeChoose);
			this.gpbEquipType.Location = new System.Drawing.Point(125, -8);
			this.gpbEquipType.Name = "gpbEquipType";
			this.gpbEquipType.Size = new System.Drawing.Size(452, 258);
			this.gpbEquipType.TabIndex = 6;
			this.gpbEquipType.TabStop = false;
			// 
			// rdbSetCommonType
			// 
			this.rdbSetCommonType.AutoSize = true;
			this.rdbSetCommonType.Location = new System.Drawing.Point(40, 124);
			this.rdbSetCommonType.Name = "rdbSetCommonType";
			this.rdbSetCommonType.Size = new System.Drawing.Size(71, 16);
			this.rdbSetCommonType.TabIndex = 4;
			this.rdbSetCommonType.TabStop = true;
			this.rdbSetCommonType.Text = "常规设备";
			this.rdbSetCommonType.UseVisualStyleBackColor = true;
			// 
			// rdbSetSmbusType
			// 
			this.rdbSetSmbusType.AutoSize = true;
			this.rdbSetSmbusType.Location = new System.Drawing.Point(40, 75);
			this.rdbSetSmbusType.Name = "rdbSetSmbusType";
			this.rdbSetSmbusType.Size = new System.Drawing.Size(71, 16);
			this.rdbSetSmbusType.TabIndex = 3;
			this.rdbSetSmbusType.TabStop = true;
			this.rdbSetSmbusType.Text = "总线设备";
			this.rdbSetSmbusType.UseVisualStyleBackColor = true;
			// 
			// txtEquipTypeChoose
			// 
			this.txtEquipTypeChoose.AutoSize = true;
			this.txtEquipTypeChoose.Location = new System.Drawing.Point(30, 35);
			this.txtEquipTypeChoose.Name = "txtEquipTypeChoose";
			this.txtEquipTypeChoose.Size = new System.Drawing.Size(77, 12);
			this.txtEquipTypeChoose.TabIndex = 0;
			this.txtEquipTypeChoose.Text = "设备类型选择";
			// 
			// gpbRangeSetting
			// 
			this.gpbRangeSetting.Controls.Add(this.itxtElectricRange);
			this.gpbRangeSetting.Controls.Add(this.itxtVoltageRange);
			this.gpbRangeSetting.Controls.Add(this.txtElectricRangeUnit);
			this.gpbRangeSetting.Controls.Add(this.txtElectricRange);
			this.gpbRangeSetting.Controls.Add(this.txtVoltageRangeUnit);
			this.gpbRangeSetting.Controls.Add(this.txtVoltageRange);
			this.gpbRangeSetting.Location = new System.Drawing.Point(125, -8);
			this.gpbRangeSetting.Name = "gpbRangeSetting";
			this.gpbRangeSetting.Size = new System.Drawing.Size(452, 258);
			this.gpbRangeSetting.TabIndex = 7;
			this.gpbRangeSetting.TabStop = false;
			this.gpbRangeSetting.Visible = false;
			// 
			// itxtElectricRange
			// 
			this.itxtElectricRange.Location = new System.Drawing.Point(122, 120);
			this.itxtElectricRange.MaxLength = 10;
			this.itxtElectricRange.Name = "itxtElectricRange";
			this.itxtElectricRange.Size = new System.Drawing.Size(75, 21);
			this.itxtElectricRange.TabIndex = 5;
			this.itxtElectricRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
			// 
			// itxtVoltageRange
			// 
			this.itxtVoltageRange.Location = new System.Drawing.Point(123, 70);
			this.itxtVoltageRange.MaxLength = 10;
			this.itxtVoltageRange.Name = "itxtVoltageRange";
			this.itxtVoltageRange.Size = new System.Drawing.Size(75, 21);
			this.itxtVoltageRange.TabIndex = 4;
			this.itxtVoltageRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
			// 
			// txtElectricRangeUnit
			// 
			this.txtElectricRangeUnit.AutoSize = true;
			this.txtElectricRangeUnit.Location = new System.Drawing.Point(200, 125);
			this.txtElectricRangeUnit.Name = "txtElectricRangeUnit";
			this.txtElectricRangeUnit.Size = new System.Drawing.Size(17, 12);
			this.txtElectricRangeUnit.TabIndex = 3;
			this.txtElectricRangeUnit.Text = "mA";
			// 
			// txtElectricRange
			// 
			this.txtElectricRange.AutoSize = true;
			this.txtElectricRange.Location = new System.Drawing.Point(40, 125);
			this.txtElectricRange.Name = "txtElectricRange";
			this.txtElectricRange.Size = new System.Drawing.Size(53, 12);
			this.txtElectricRange.TabIndex = 2;
			this.txtElectricRange.Text = "电流量程";
			// 
			// txtVoltageRangeUnit
			// 
			this.txtVoltageRangeUnit.AutoSize = true;
			this.txtVoltageRangeUnit.Location = new System.Drawing.Point(200, 75);
			this.txtVoltageRangeUnit.Name = "txtVoltageRangeUnit";
			this.txtVoltageRangeUnit.Size = new System.Drawing.Size(17, 12);
			this.txtVoltageRangeUnit.TabIndex = 1;
			this.txtVoltageRangeUnit.Text = "V";
			// 
			// txtVoltageRange
			// 
			this.txtVoltageRange.AutoSize = true;
			this.txtVoltageRange.Location = new System.Drawing.Point(40, 75);
			this.txtVoltageRange.Name = "txtVoltageRange";
			this.txtVoltageRange.Size = new System.Drawing.Size(53, 12);
			this.txtVoltageRange.TabIndex = 0;
			this.txtVoltageRange.Text = "电压量程";
			// 
			// gpbLanguage
			// 
			this.gpbLanguage.Controls.Add(this.rdbSetLangEnglish);
			this.gpbLanguage.Controls.Add(this.rdbSetLangChinese);
			this.gpbLanguage.Controls.Add(this.txtLanguageNote);
			this.gpbLanguage.Location = new System.Drawing.Point(125, -8);
			this.gpbLanguage.Name = "gpbLanguage";
			this.gpbLanguage.Size = new System.Drawing.Size(452, 258);
			this.gpbLanguage.TabIndex = 8;
			this.gpbLanguage.TabStop = false;
			this.gpbLanguage.Visible = false;
			// 
			// rdbSetLangEnglish
			// 
			this.rdbSetLangEnglish.AutoSize = true;
			this.rdbSetLangEnglish.Location = new System.Drawing.Point(45, 121);
			this.rdbSetLangEnglish.Name = "rdbSetLangEnglish";
			this.rdbSetLangEnglish.Size = new System.Drawing.Size(65, 16);
			this.rdbSetLangEnglish.TabIndex = 4;
			this.rdbSetLangEnglish.TabStop = true;
			this.rdbSetLangEnglish.Text = "English";
			this.rdbSetLangEnglish.UseVisualStyleBackColor = true;
			// 
			// rdbSetLangChinese
			// 
			this.rdbSetLangChinese.AutoSize = true;
			this.rdbSetLangChinese.Location = new System.Drawing.Point(45, 75);
			this.rdbSetLangChinese.Name = "rdbSetLangChinese";
			this.rdbSetLangChinese.Size = new System.Drawing.Size(47, 16);
			this.rdbSetLangChinese.TabIndex = 3;
			this.rdbSetLangChinese.TabStop = true;
			this.rdbSetLangChinese.Text = "中文";
			this.rdbSetLangChinese.UseVisualStyleBackColor = true;
			// 
			// txtLanguageNote
			// 
			this.txtLanguageNote.AutoSize = true;
			this.txtLanguageNote.Location = new System.Drawing.Point(30, 35);
			this.txtLanguageNote.Name = "txtLanguageNote";
			this.txtLanguageNote.Size = new System.Drawing.Size(173, 12);
			this.txtLanguageNote.TabIndex = 0;
			this.txtLanguageNote.Text = "加载语言可能需要花费一点时间";
			// 
			// btnEquipType
			// 
			this.btnEquipType.BackgroundImage = global::PridaLix.Properties.Resources.equipType;
			this.btnEquipType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEquipType.FlatAppearance.BorderSize = 0;
			this.btnEquipType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEquipType.Location = new System.Drawing.Point(42, 14);
			this.btnEquipType.Name = "btnEquipType";
			this.btnEquipType.Size = new System.Drawing.Size(42, 42);
			this.btnEquipType.TabIndex = 0;
			this.btnEquipType.UseVisualStyleBackColor = true;
			this.btnEquipType.Click += new System.EventHandler(this.btnEquipType_Click);
			// 
			// gpbSettingSpiltLine
			// 
			this.gpbSettingSpiltLine.Location = new System.Drawing.Point(1, 248);
			this.gpbSettingSpiltLine.Name = "gpbSettingSpiltLine";
			this.gpbSettingSpiltLine.Size = new System.Drawing.Size(572, 2);
			this.gpbSettingSpiltLine.TabIndex = 9;
			this.gpbSettingSpiltLine.TabStop = false;
			// 
			// btnSettingOK
			// 
			this.btnSettingOK.Location = new System.Drawing.Point(239, 260);
			this.btnSettingOK.Name = "btnSettingOK";
			this.btnSettingOK.Size = new System.Drawing.Size(75, 23);
			this.btnSettingOK.TabIndex = 10;
			this.btnSettingOK.Text = "确定";
			this.btnSettingOK.UseVisualStyleBackColor = true;
			this.btnSettingOK.Click += new System.EventHandler(this.btnSettingOK_Click);
			// 
			// btnSettingCancel
			// 
			this.btnSettingCancel.Location = new System.Drawing.Point(398, 260);
			this.btnSettingCancel.Name = "btnSettingCancel";
			this.btnSettingCancel.Size = new System.Drawing.Size(75, 23);
			this.btnSettingCancel.TabIndex = 11;
			this.btnSettingCancel.Text = "取消";
			this.btnSettingCancel.UseVisualStyleBackColor = true;
			this.btnSettingCancel.Click += new System.EventHandler(this.btnSettingCancel_Click);
			// 
			// winSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(582, 288);
			this.Controls.Add(this.btnSettingCancel);
			this.Controls.Add(this.btnSettingOK);
			this.Controls.Add(this.gpbSettingSpiltLine);
			this.Controls.Add(this.gpbEquipType);
			this.Controls.Add(this.gpbRangeSetting);
			this.Controls.Add(this.gpbLanguage);
			this.Controls.Add(this.txtLanguage);
			this.Controls.Add(this.txtRangeSettings);
			this.Controls.Add(this.txtEquipType);
			this.Controls.Add(this.btnLanguage);
			this.Controls.Add(this.btnRangeSettings);
			this.Controls.Add(this.btnEquipType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "winSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "设置";
			this.Load += new System.EventHandler(this.winSettings_Load);
			this.gpbEquipType.ResumeLayout(false);
			this.gpbEquipType.PerformLayout();
			this.gpbRangeSetting.ResumeLayout(false);
			this.gpbRangeSetting.PerformLayout();
			this.gpbLanguage.ResumeLayout(false);
			this.gpbLanguage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
