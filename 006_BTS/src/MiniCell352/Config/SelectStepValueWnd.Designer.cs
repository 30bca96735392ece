namespace BTS.MiniCell352.Config
{
    partial class SelectStepValueWnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectStepValueWnd));
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.radioTime = new System.Windows.Forms.RadioButton();
            this.lblSeq = new System.Windows.Forms.Label();
            this.txtSeq = new CommonCtrl.LimitTextBox();
            this.radioSeq = new System.Windows.Forms.RadioButton();
            this.radioLastRecord = new System.Windows.Forms.RadioButton();
            this.radioFirstRecord = new System.Windows.Forms.RadioButton();
            this.lblStepID = new System.Windows.Forms.Label();
            this.txtStepID = new CommonCtrl.LimitTextBox();
            this.lblStepFrom = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(261, 116);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(41, 12);
            this.lblTime.TabIndex = 30;
            this.lblTime.Text = "ms记录";
            // 
            // txtTime
            // 
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTime.Location = new System.Drawing.Point(209, 110);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(47, 23);
            this.txtTime.TabIndex = 29;
            this.txtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime.TextEncode")));
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // radioTime
            // 
            this.radioTime.AutoSize = true;
            this.radioTime.Location = new System.Drawing.Point(168, 114);
            this.radioTime.Name = "radioTime";
            this.radioTime.Size = new System.Drawing.Size(35, 16);
            this.radioTime.TabIndex = 28;
            this.radioTime.TabStop = true;
            this.radioTime.Text = "第";
            this.radioTime.UseVisualStyleBackColor = true;
            this.radioTime.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // lblSeq
            // 
            this.lblSeq.AutoSize = true;
            this.lblSeq.Location = new System.Drawing.Point(261, 87);
            this.lblSeq.Name = "lblSeq";
            this.lblSeq.Size = new System.Drawing.Size(41, 12);
            this.lblSeq.TabIndex = 27;
            this.lblSeq.Text = "条记录";
            // 
            // txtSeq
            // 
            this.txtSeq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSeq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSeq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSeq.Location = new System.Drawing.Point(209, 81);
            this.txtSeq.Name = "txtSeq";
            this.txtSeq.Size = new System.Drawing.Size(47, 23);
            this.txtSeq.TabIndex = 26;
            this.txtSeq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSeq.TextEncode")));
            this.txtSeq.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // radioSeq
            // 
            this.radioSeq.AutoSize = true;
            this.radioSeq.Location = new System.Drawing.Point(168, 85);
            this.radioSeq.Name = "radioSeq";
            this.radioSeq.Size = new System.Drawing.Size(35, 16);
            this.radioSeq.TabIndex = 25;
            this.radioSeq.TabStop = true;
            this.radioSeq.Text = "第";
            this.radioSeq.UseVisualStyleBackColor = true;
            this.radioSeq.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioLastRecord
            // 
            this.radioLastRecord.AutoSize = true;
            this.radioLastRecord.Location = new System.Drawing.Point(168, 59);
            this.radioLastRecord.Name = "radioLastRecord";
            this.radioLastRecord.Size = new System.Drawing.Size(95, 16);
            this.radioLastRecord.TabIndex = 24;
            this.radioLastRecord.TabStop = true;
            this.radioLastRecord.Text = "最后一条记录";
            this.radioLastRecord.UseVisualStyleBackColor = true;
            this.radioLastRecord.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioFirstRecord
            // 
            this.radioFirstRecord.AutoSize = true;
            this.radioFirstRecord.Location = new System.Drawing.Point(168, 33);
            this.radioFirstRecord.Name = "radioFirstRecord";
            this.radioFirstRecord.Size = new System.Drawing.Size(83, 16);
            this.radioFirstRecord.TabIndex = 23;
            this.radioFirstRecord.TabStop = true;
            this.radioFirstRecord.Text = "第一条记录";
            this.radioFirstRecord.UseVisualStyleBackColor = true;
            this.radioFirstRecord.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // lblStepID
            // 
            this.lblStepID.AutoSize = true;
            this.lblStepID.Location = new System.Drawing.Point(108, 33);
            this.lblStepID.Name = "lblStepID";
            this.lblStepID.Size = new System.Drawing.Size(29, 12);
            this.lblStepID.TabIndex = 22;
            this.lblStepID.Text = "工步";
            // 
            // txtStepID
            // 
            this.txtStepID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepID.Location = new System.Drawing.Point(58, 30);
            this.txtStepID.Name = "txtStepID";
            this.txtStepID.Size = new System.Drawing.Size(47, 23);
            this.txtStepID.TabIndex = 21;
            this.txtStepID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepID.TextEncode")));
            this.txtStepID.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblStepFrom
            // 
            this.lblStepFrom.AutoSize = true;
            this.lblStepFrom.Location = new System.Drawing.Point(35, 34);
            this.lblStepFrom.Name = "lblStepFrom";
            this.lblStepFrom.Size = new System.Drawing.Size(17, 12);
            this.lblStepFrom.TabIndex = 20;
            this.lblStepFrom.Text = "第";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(79, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 27);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SelectStepValueWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 191);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.radioTime);
            this.Controls.Add(this.lblSeq);
            this.Controls.Add(this.txtSeq);
            this.Controls.Add(this.radioSeq);
            this.Controls.Add(this.radioLastRecord);
            this.Controls.Add(this.radioFirstRecord);
            this.Controls.Add(this.lblStepID);
            this.Controls.Add(this.txtStepID);
            this.Controls.Add(this.lblStepFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectStepValueWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "取值设置";
            this.Load += new System.EventHandler(this.SelectStepValueWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTime;
        private CommonCtrl.LimitTextBox txtTime;
        private System.Windows.Forms.RadioButton radioTime;
        private System.Windows.Forms.Label lblSeq;
        private CommonCtrl.LimitTextBox txtSeq;
        private System.Windows.Forms.RadioButton radioSeq;
        private System.Windows.Forms.RadioButton radioLastRecord;
        private System.Windows.Forms.RadioButton radioFirstRecord;
        private System.Windows.Forms.Label lblStepID;
        private CommonCtrl.LimitTextBox txtStepID;
        private System.Windows.Forms.Label lblStepFrom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
