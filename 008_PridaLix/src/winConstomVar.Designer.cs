using System.Drawing;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class winConstomVar : Form
    {
        //单击了DataGirdView某行的内容以后，清空前一行的背景色
        public void IClearMycoloyOneTable(int RowValue)
        {
            if (-1 == RowValue)
            {
                return;
            }

            for (int j = 0; j < this.dataGridView.Columns.Count; j++)
            {
                //单击过后，清空前一个背景色
                this.dataGridView.Rows[RowValue].Cells[j].Style.BackColor = Color.White;
            }
        }

        private DataGridViewTextBoxEditingControl _sourceTextBox = null;

        /// <summary>
        /// 选中DataGirdView某行的内容
        /// </summary>
        public void IChangTableChkedInfoAccording2Node(TreeNode pNode)
        {
        }
        /// <summary>
        /// 选择状态变化
        /// </summary>
        public void TheCurrentCell_ValueChanged(object sender, System.EventArgs e)
        {
            
            DataGridViewTextBoxEditingControl tb = sender as DataGridViewTextBoxEditingControl;
            if (tb == null)
            {
                return;
            }
        }




        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winConstomVar));
            this.btn_Save = new System.Windows.Forms.Button();
            this.stxtSelFun = new System.Windows.Forms.Label();
            this.cmb_SelFun = new System.Windows.Forms.ComboBox();
            this.cmb_SelOp = new System.Windows.Forms.ComboBox();
            this.stxtSelOp = new System.Windows.Forms.Label();
            this.richTextBox_SetVarValue = new System.Windows.Forms.RichTextBox();
            this.stxtStartValue = new System.Windows.Forms.Label();
            this.textBox_StartValue = new System.Windows.Forms.TextBox();
            this.textBox_SetVarName = new System.Windows.Forms.TextBox();
            this.stxtSetVarName = new System.Windows.Forms.Label();
            this.stxtSetVarUnit = new System.Windows.Forms.Label();
            this.comboBox_SetVarUnit = new System.Windows.Forms.ComboBox();
            this.stxtSignal = new System.Windows.Forms.Label();
            this.stxtStartBit = new System.Windows.Forms.Label();
            this.stxtValidBit = new System.Windows.Forms.Label();
            this.stxtEnDian = new System.Windows.Forms.Label();
            this.stxtDataType = new System.Windows.Forms.Label();
            this.stxtFactor = new System.Windows.Forms.Label();
            this.stxtOffset = new System.Windows.Forms.Label();
            this.stxtMax = new System.Windows.Forms.Label();
            this.stxtMin = new System.Windows.Forms.Label();
            this.stxtUnit = new System.Windows.Forms.Label();
            this.textBox_MsgName = new System.Windows.Forms.TextBox();
            this.textBox_MsgStartBit = new System.Windows.Forms.TextBox();
            this.textBox_MsgEnableBit = new System.Windows.Forms.TextBox();
            this.textBox_MsgFcator = new System.Windows.Forms.TextBox();
            this.textBox_MsgOffset = new System.Windows.Forms.TextBox();
            this.textBox_MsgMax = new System.Windows.Forms.TextBox();
            this.textBox_MsgMin = new System.Windows.Forms.TextBox();
            this.textBox_VarID = new System.Windows.Forms.TextBox();
            this.comboBox_MsgDataType = new System.Windows.Forms.ComboBox();
            this.comboBox_MsgMode = new System.Windows.Forms.ComboBox();
            this.stxtDBCPath = new System.Windows.Forms.Label();
            this.richTextBox_Comment = new System.Windows.Forms.RichTextBox();
            this.stxtVarValType = new System.Windows.Forms.Label();
            this.cmb_SetVarType = new System.Windows.Forms.ComboBox();
            this.stxtMessage = new System.Windows.Forms.Label();
            this.textBox_MsgIDName = new System.Windows.Forms.TextBox();
            this.textBox_UnitName = new System.Windows.Forms.TextBox();
            this.checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
            this.gpbDBCVarPros = new System.Windows.Forms.GroupBox();
            this.comboBox_MsgWrite = new System.Windows.Forms.ComboBox();
            this.sWriteStataus = new System.Windows.Forms.Label();
            this.comboBox_MsgRead = new System.Windows.Forms.ComboBox();
            this.stxtReadStatus = new System.Windows.Forms.Label();
            this.itxtWriteMsg = new System.Windows.Forms.TextBox();
            this.stxtWrite = new System.Windows.Forms.Label();
            this.textBox_MsgSize = new System.Windows.Forms.TextBox();
            this.stxtSize = new System.Windows.Forms.Label();
            this.textBox_Address = new System.Windows.Forms.TextBox();
            this.stxtAddress = new System.Windows.Forms.Label();
            this.textBox_CmdID = new System.Windows.Forms.TextBox();
            this.stxtCmdID = new System.Windows.Forms.Label();
            this.gpbConstomInfo = new System.Windows.Forms.GroupBox();
            this.btnAbandon = new System.Windows.Forms.Button();
            this.gpbVarInfo = new System.Windows.Forms.GroupBox();
            this.gpbConstomFun = new System.Windows.Forms.GroupBox();
            this.btnFunAbandon = new System.Windows.Forms.Button();
            this.richTextBoxConstomFun = new System.Windows.Forms.RichTextBox();
            this.btn_SaveConstomFun = new System.Windows.Forms.Button();
            this.itxtConstomFunName = new System.Windows.Forms.TextBox();
            this.stxtConstomFunName = new System.Windows.Forms.Label();
            this.stxtFun = new System.Windows.Forms.Label();
            this.cmb_SelFun1 = new System.Windows.Forms.ComboBox();
            this.stxtOp = new System.Windows.Forms.Label();
            this.cmb_SelOp1 = new System.Windows.Forms.ComboBox();
            this.dataGridView = new DoubleBufferListView();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuOnList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsertExp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gpbDBCVarPros.SuspendLayout();
            this.gpbConstomInfo.SuspendLayout();
            this.gpbVarInfo.SuspendLayout();
            this.gpbConstomFun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.menuOnList.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(1180, 103);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(90, 81);
            this.btn_Save.TabIndex = 3;
            this.btn_Save.Text = "保存公式";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // stxtSelFun
            // 
            this.stxtSelFun.AutoSize = true;
            this.stxtSelFun.Location = new System.Drawing.Point(797, 21);
            this.stxtSelFun.Name = "stxtSelFun";
            this.stxtSelFun.Size = new System.Drawing.Size(53, 12);
            this.stxtSelFun.TabIndex = 13;
            this.stxtSelFun.Text = "系统函数";
            // 
            // cmb_SelFun
            // 
            this.cmb_SelFun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SelFun.FormattingEnabled = true;
            this.cmb_SelFun.Location = new System.Drawing.Point(897, 17);
            this.cmb_SelFun.Name = "cmb_SelFun";
            this.cmb_SelFun.Size = new System.Drawing.Size(116, 20);
            this.cmb_SelFun.TabIndex = 14;
            this.cmb_SelFun.SelectedValueChanged += new System.EventHandler(this.cmb_SelFun_SelectedValueChanged);
            // 
            // cmb_SelOp
            // 
            this.cmb_SelOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SelOp.FormattingEnabled = true;
            this.cmb_SelOp.Location = new System.Drawing.Point(1149, 17);
            this.cmb_SelOp.Name = "cmb_SelOp";
            this.cmb_SelOp.Size = new System.Drawing.Size(116, 20);
            this.cmb_SelOp.TabIndex = 17;
            this.cmb_SelOp.SelectedValueChanged += new System.EventHandler(this.cmb_SelOp_SelectedValueChanged);
            // 
            // stxtSelOp
            // 
            this.stxtSelOp.AutoSize = true;
            this.stxtSelOp.Location = new System.Drawing.Point(1054, 21);
            this.stxtSelOp.Name = "stxtSelOp";
            this.stxtSelOp.Size = new System.Drawing.Size(65, 12);
            this.stxtSelOp.TabIndex = 16;
            this.stxtSelOp.Text = "系统操作符";
            // 
            // richTextBox_SetVarValue
            // 
            this.richTextBox_SetVarValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(207)))));
            this.richTextBox_SetVarValue.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_SetVarValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.richTextBox_SetVarValue.Location = new System.Drawing.Point(5, 44);
            this.richTextBox_SetVarValue.Name = "richTextBox_SetVarValue";
            this.richTextBox_SetVarValue.Size = new System.Drawing.Size(1169, 142);
            this.richTextBox_SetVarValue.TabIndex = 19;
            this.richTextBox_SetVarValue.Text = "";
            this.richTextBox_SetVarValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_SetVarValue_MouseClick);
            this.richTextBox_SetVarValue.TextChanged += new System.EventHandler(this.richTextBox_SetVarValue_TextChanged);
            // 
            // stxtStartValue
            // 
            this.stxtStartValue.AutoSize = true;
            this.stxtStartValue.Location = new System.Drawing.Point(186, 21);
            this.stxtStartValue.Name = "stxtStartValue";
            this.stxtStartValue.Size = new System.Drawing.Size(65, 12);
            this.stxtStartValue.TabIndex = 20;
            this.stxtStartValue.Text = "    默认值";
            // 
            // textBox_StartValue
            // 
            this.textBox_StartValue.Location = new System.Drawing.Point(270, 17);
            this.textBox_StartValue.Name = "textBox_StartValue";
            this.textBox_StartValue.Size = new System.Drawing.Size(53, 21);
            this.textBox_StartValue.TabIndex = 21;
            this.textBox_StartValue.Text = "0";
            // 
            // textBox_SetVarName
            // 
            this.textBox_SetVarName.Location = new System.Drawing.Point(60, 17);
            this.textBox_SetVarName.Name = "textBox_SetVarName";
            this.textBox_SetVarName.Size = new System.Drawing.Size(111, 21);
            this.textBox_SetVarName.TabIndex = 24;
            this.textBox_SetVarName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtstringVarNameControl_KeyPress);
            // 
            // stxtSetVarName
            // 
            this.stxtSetVarName.AutoSize = true;
            this.stxtSetVarName.Location = new System.Drawing.Point(8, 21);
            this.stxtSetVarName.Name = "stxtSetVarName";
            this.stxtSetVarName.Size = new System.Drawing.Size(41, 12);
            this.stxtSetVarName.TabIndex = 23;
            this.stxtSetVarName.Text = "变量名";
            // 
            // stxtSetVarUnit
            // 
            this.stxtSetVarUnit.AutoSize = true;
            this.stxtSetVarUnit.Location = new System.Drawing.Point(343, 21);
            this.stxtSetVarUnit.Name = "stxtSetVarUnit";
            this.stxtSetVarUnit.Size = new System.Drawing.Size(29, 12);
            this.stxtSetVarUnit.TabIndex = 25;
            this.stxtSetVarUnit.Text = "单位";
            // 
            // comboBox_SetVarUnit
            // 
            this.comboBox_SetVarUnit.FormattingEnabled = true;
            this.comboBox_SetVarUnit.Location = new System.Drawing.Point(391, 17);
            this.comboBox_SetVarUnit.Name = "comboBox_SetVarUnit";
            this.comboBox_SetVarUnit.Size = new System.Drawing.Size(84, 20);
            this.comboBox_SetVarUnit.TabIndex = 26;
            this.comboBox_SetVarUnit.Leave += new System.EventHandler(this.comboBox_SetVarUnit_Learve);
            // 
            // stxtSignal
            // 
            this.stxtSignal.AutoSize = true;
            this.stxtSignal.Location = new System.Drawing.Point(943, 19);
            this.stxtSignal.Name = "stxtSignal";
            this.stxtSignal.Size = new System.Drawing.Size(59, 12);
            this.stxtSignal.TabIndex = 27;
            this.stxtSignal.Text = "DBC变量名";
            // 
            // stxtStartBit
            // 
            this.stxtStartBit.AutoSize = true;
            this.stxtStartBit.Location = new System.Drawing.Point(395, 50);
            this.stxtStartBit.Name = "stxtStartBit";
            this.stxtStartBit.Size = new System.Drawing.Size(41, 12);
            this.stxtStartBit.TabIndex = 28;
            this.stxtStartBit.Text = "起始位";
            // 
            // stxtValidBit
            // 
            this.stxtValidBit.AutoSize = true;
            this.stxtValidBit.Location = new System.Drawing.Point(597, 51);
            this.stxtValidBit.Name = "stxtValidBit";
            this.stxtValidBit.Size = new System.Drawing.Size(41, 12);
            this.stxtValidBit.TabIndex = 29;
            this.stxtValidBit.Text = "有效位";
            // 
            // stxtEnDian
            // 
            this.stxtEnDian.AutoSize = true;
            this.stxtEnDian.Location = new System.Drawing.Point(795, 51);
            this.stxtEnDian.Name = "stxtEnDian";
            this.stxtEnDian.Size = new System.Drawing.Size(41, 12);
            this.stxtEnDian.TabIndex = 30;
            this.stxtEnDian.Text = "大小端";
            // 
            // stxtDataType
            // 
            this.stxtDataType.AutoSize = true;
            this.stxtDataType.Location = new System.Drawing.Point(1035, 51);
            this.stxtDataType.Name = "stxtDataType";
            this.stxtDataType.Size = new System.Drawing.Size(53, 12);
            this.stxtDataType.TabIndex = 31;
            this.stxtDataType.Text = "数据类型";
            // 
            // stxtFactor
            // 
            this.stxtFactor.AutoSize = true;
            this.stxtFactor.Location = new System.Drawing.Point(16, 88);
            this.stxtFactor.Name = "stxtFactor";
            this.stxtFactor.Size = new System.Drawing.Size(41, 12);
            this.stxtFactor.TabIndex = 33;
            this.stxtFactor.Text = "增益值";
            // 
            // stxtOffset
            // 
            this.stxtOffset.AutoSize = true;
            this.stxtOffset.Location = new System.Drawing.Point(207, 88);
            this.stxtOffset.Name = "stxtOffset";
            this.stxtOffset.Size = new System.Drawing.Size(41, 12);
            this.stxtOffset.TabIndex = 34;
            this.stxtOffset.Text = "偏置值";
            // 
            // stxtMax
            // 
            this.stxtMax.AutoSize = true;
            this.stxtMax.Location = new System.Drawing.Point(395, 90);
            this.stxtMax.Name = "stxtMax";
            this.stxtMax.Size = new System.Drawing.Size(41, 12);
            this.stxtMax.TabIndex = 35;
            this.stxtMax.Text = "最大值";
            // 
            // stxtMin
            // 
            this.stxtMin.AutoSize = true;
            this.stxtMin.Location = new System.Drawing.Point(597, 90);
            this.stxtMin.Name = "stxtMin";
            this.stxtMin.Size = new System.Drawing.Size(41, 12);
            this.stxtMin.TabIndex = 36;
            this.stxtMin.Text = "最小值";
            // 
            // stxtUnit
            // 
            this.stxtUnit.AutoSize = true;
            this.stxtUnit.Location = new System.Drawing.Point(213, 49);
            this.stxtUnit.Name = "stxtUnit";
            this.stxtUnit.Size = new System.Drawing.Size(29, 12);
            this.stxtUnit.TabIndex = 37;
            this.stxtUnit.Text = "单位";
            // 
            // textBox_MsgName
            // 
            this.textBox_MsgName.Location = new System.Drawing.Point(1028, 15);
            this.textBox_MsgName.Name = "textBox_MsgName";
            this.textBox_MsgName.Size = new System.Drawing.Size(230, 21);
            this.textBox_MsgName.TabIndex = 39;
            this.textBox_MsgName.Text = "SubName";
            // 
            // textBox_MsgStartBit
            // 
            this.textBox_MsgStartBit.Location = new System.Drawing.Point(459, 48);
            this.textBox_MsgStartBit.Name = "textBox_MsgStartBit";
            this.textBox_MsgStartBit.Size = new System.Drawing.Size(114, 21);
            this.textBox_MsgStartBit.TabIndex = 40;
            this.textBox_MsgStartBit.Text = "0";
            // 
            // textBox_MsgEnableBit
            // 
            this.textBox_MsgEnableBit.Location = new System.Drawing.Point(658, 46);
            this.textBox_MsgEnableBit.Name = "textBox_MsgEnableBit";
            this.textBox_MsgEnableBit.Size = new System.Drawing.Size(114, 21);
            this.textBox_MsgEnableBit.TabIndex = 41;
            this.textBox_MsgEnableBit.Text = "16";
            // 
            // textBox_MsgFcator
            // 
            this.textBox_MsgFcator.Location = new System.Drawing.Point(80, 84);
            this.textBox_MsgFcator.Name = "textBox_MsgFcator";
            this.textBox_MsgFcator.Size = new System.Drawing.Size(114, 21);
            this.textBox_MsgFcator.TabIndex = 43;
            this.textBox_MsgFcator.Text = "0";
            // 
            // textBox_MsgOffset
            // 
            this.textBox_MsgOffset.Location = new System.Drawing.Point(260, 84);
            this.textBox_MsgOffset.Name = "textBox_MsgOffset";
            this.textBox_MsgOffset.Size = new System.Drawing.Size(114, 21);
            this.textBox_MsgOffset.TabIndex = 44;
            this.textBox_MsgOffset.Text = "0";
            // 
            // textBox_MsgMax
            // 
            this.textBox_MsgMax.Location = new System.Drawing.Point(457, 84);
            this.textBox_MsgMax.Name = "textBox_MsgMax";
            this.textBox_MsgMax.Size = new System.Drawing.Size(114, 21);
            this.textBox_MsgMax.TabIndex = 45;
            this.textBox_MsgMax.Text = "5000";
            // 
            // textBox_MsgMin
            // 
            this.textBox_MsgMin.Location = new System.Drawing.Point(658, 86);
            this.textBox_MsgMin.Name = "textBox_MsgMin";
            this.textBox_MsgMin.Size = new System.Drawing.Size(114, 21);
            this.textBox_MsgMin.TabIndex = 46;
            this.textBox_MsgMin.Text = "3";
            // 
            // textBox_VarID
            // 
            this.textBox_VarID.Location = new System.Drawing.Point(1000, 159);
            this.textBox_VarID.Name = "textBox_VarID";
            this.textBox_VarID.Size = new System.Drawing.Size(258, 21);
            this.textBox_VarID.TabIndex = 123;
            this.textBox_VarID.Text = "0";
            // 
            // comboBox_MsgDataType
            // 
            this.comboBox_MsgDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MsgDataType.FormattingEnabled = true;
            this.comboBox_MsgDataType.Location = new System.Drawing.Point(1110, 49);
            this.comboBox_MsgDataType.Name = "comboBox_MsgDataType";
            this.comboBox_MsgDataType.Size = new System.Drawing.Size(148, 20);
            this.comboBox_MsgDataType.TabIndex = 47;
            // 
            // comboBox_MsgMode
            // 
            this.comboBox_MsgMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MsgMode.FormattingEnabled = true;
            this.comboBox_MsgMode.Location = new System.Drawing.Point(868, 47);
            this.comboBox_MsgMode.Name = "comboBox_MsgMode";
            this.comboBox_MsgMode.Size = new System.Drawing.Size(148, 20);
            this.comboBox_MsgMode.TabIndex = 48;
            // 
            // stxtDBCPath
            // 
            this.stxtDBCPath.AutoSize = true;
            this.stxtDBCPath.Location = new System.Drawing.Point(9, 163);
            this.stxtDBCPath.Name = "stxtDBCPath";
            this.stxtDBCPath.Size = new System.Drawing.Size(47, 12);
            this.stxtDBCPath.TabIndex = 51;
            this.stxtDBCPath.Text = "DBC路径";
            // 
            // richTextBox_Comment
            // 
            this.richTextBox_Comment.BackColor = System.Drawing.Color.White;
            this.richTextBox_Comment.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_Comment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.richTextBox_Comment.Location = new System.Drawing.Point(80, 159);
            this.richTextBox_Comment.Multiline = false;
            this.richTextBox_Comment.Name = "richTextBox_Comment";
            this.richTextBox_Comment.Size = new System.Drawing.Size(900, 21);
            this.richTextBox_Comment.TabIndex = 52;
            this.richTextBox_Comment.Text = "DBC_Path";
            // 
            // stxtVarValType
            // 
            this.stxtVarValType.AutoSize = true;
            this.stxtVarValType.Location = new System.Drawing.Point(494, 21);
            this.stxtVarValType.Name = "stxtVarValType";
            this.stxtVarValType.Size = new System.Drawing.Size(53, 12);
            this.stxtVarValType.TabIndex = 55;
            this.stxtVarValType.Text = "数值类型";
            // 
            // cmb_SetVarType
            // 
            this.cmb_SetVarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SetVarType.FormattingEnabled = true;
            this.cmb_SetVarType.Location = new System.Drawing.Point(561, 17);
            this.cmb_SetVarType.Name = "cmb_SetVarType";
            this.cmb_SetVarType.Size = new System.Drawing.Size(103, 20);
            this.cmb_SetVarType.TabIndex = 56;
            // 
            // stxtMessage
            // 
            this.stxtMessage.AutoSize = true;
            this.stxtMessage.Location = new System.Drawing.Point(648, 19);
            this.stxtMessage.Name = "stxtMessage";
            this.stxtMessage.Size = new System.Drawing.Size(29, 12);
            this.stxtMessage.TabIndex = 57;
            this.stxtMessage.Text = "消息";
            // 
            // textBox_MsgIDName
            // 
            this.textBox_MsgIDName.Location = new System.Drawing.Point(698, 15);
            this.textBox_MsgIDName.Name = "textBox_MsgIDName";
            this.textBox_MsgIDName.Size = new System.Drawing.Size(230, 21);
            this.textBox_MsgIDName.TabIndex = 58;
            this.textBox_MsgIDName.Text = "MsgName";
            // 
            // textBox_UnitName
            // 
            this.textBox_UnitName.Location = new System.Drawing.Point(260, 45);
            this.textBox_UnitName.Name = "textBox_UnitName";
            this.textBox_UnitName.Size = new System.Drawing.Size(114, 21);
            this.textBox_UnitName.TabIndex = 61;
            this.textBox_UnitName.Text = "UnitName";
            // 
            // checkBoxAutoUpdate
            // 
            this.checkBoxAutoUpdate.AutoSize = true;
            this.checkBoxAutoUpdate.Checked = true;
            this.checkBoxAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoUpdate.Location = new System.Drawing.Point(684, 19);
            this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.Size = new System.Drawing.Size(84, 16);
            this.checkBoxAutoUpdate.TabIndex = 62;
            this.checkBoxAutoUpdate.Text = "自动求解  ";
            this.checkBoxAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // gpbDBCVarPros
            // 
            this.gpbDBCVarPros.Controls.Add(this.comboBox_MsgWrite);
            this.gpbDBCVarPros.Controls.Add(this.sWriteStataus);
            this.gpbDBCVarPros.Controls.Add(this.comboBox_MsgRead);
            this.gpbDBCVarPros.Controls.Add(this.stxtReadStatus);
            this.gpbDBCVarPros.Controls.Add(this.itxtWriteMsg);
            this.gpbDBCVarPros.Controls.Add(this.stxtWrite);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgSize);
            this.gpbDBCVarPros.Controls.Add(this.stxtSize);
            this.gpbDBCVarPros.Controls.Add(this.textBox_Address);
            this.gpbDBCVarPros.Controls.Add(this.richTextBox_Comment);
            this.gpbDBCVarPros.Controls.Add(this.stxtAddress);
            this.gpbDBCVarPros.Controls.Add(this.stxtDBCPath);
            this.gpbDBCVarPros.Controls.Add(this.textBox_UnitName);
            this.gpbDBCVarPros.Controls.Add(this.textBox_CmdID);
            this.gpbDBCVarPros.Controls.Add(this.stxtCmdID);
            this.gpbDBCVarPros.Controls.Add(this.stxtMessage);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgIDName);
            this.gpbDBCVarPros.Controls.Add(this.stxtSignal);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgMin);
            this.gpbDBCVarPros.Controls.Add(this.textBox_VarID);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgName);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgMax);
            this.gpbDBCVarPros.Controls.Add(this.stxtMin);
            this.gpbDBCVarPros.Controls.Add(this.stxtStartBit);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgOffset);
            this.gpbDBCVarPros.Controls.Add(this.comboBox_MsgDataType);
            this.gpbDBCVarPros.Controls.Add(this.stxtMax);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgFcator);
            this.gpbDBCVarPros.Controls.Add(this.comboBox_MsgMode);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgStartBit);
            this.gpbDBCVarPros.Controls.Add(this.stxtOffset);
            this.gpbDBCVarPros.Controls.Add(this.stxtValidBit);
            this.gpbDBCVarPros.Controls.Add(this.textBox_MsgEnableBit);
            this.gpbDBCVarPros.Controls.Add(this.stxtUnit);
            this.gpbDBCVarPros.Controls.Add(this.stxtFactor);
            this.gpbDBCVarPros.Controls.Add(this.stxtEnDian);
            this.gpbDBCVarPros.Controls.Add(this.stxtDataType);
            this.gpbDBCVarPros.Location = new System.Drawing.Point(5, 10);
            this.gpbDBCVarPros.Name = "gpbDBCVarPros";
            this.gpbDBCVarPros.Size = new System.Drawing.Size(1275, 192);
            this.gpbDBCVarPros.TabIndex = 65;
            this.gpbDBCVarPros.TabStop = false;
            this.gpbDBCVarPros.Text = "DBC变量属性";
            // 
            // comboBox_MsgWrite
            // 
            this.comboBox_MsgWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MsgWrite.FormattingEnabled = true;
            this.comboBox_MsgWrite.Location = new System.Drawing.Point(1113, 87);
            this.comboBox_MsgWrite.Name = "comboBox_MsgWrite";
            this.comboBox_MsgWrite.Size = new System.Drawing.Size(145, 20);
            this.comboBox_MsgWrite.TabIndex = 71;
            // 
            // sWriteStataus
            // 
            this.sWriteStataus.AutoSize = true;
            this.sWriteStataus.Location = new System.Drawing.Point(1035, 90);
            this.sWriteStataus.Name = "sWriteStataus";
            this.sWriteStataus.Size = new System.Drawing.Size(41, 12);
            this.sWriteStataus.TabIndex = 70;
            this.sWriteStataus.Text = "写权限";
            // 
            // comboBox_MsgRead
            // 
            this.comboBox_MsgRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MsgRead.FormattingEnabled = true;
            this.comboBox_MsgRead.Location = new System.Drawing.Point(868, 87);
            this.comboBox_MsgRead.Name = "comboBox_MsgRead";
            this.comboBox_MsgRead.Size = new System.Drawing.Size(148, 20);
            this.comboBox_MsgRead.TabIndex = 69;
            // 
            // stxtReadStatus
            // 
            this.stxtReadStatus.AutoSize = true;
            this.stxtReadStatus.Location = new System.Drawing.Point(795, 90);
            this.stxtReadStatus.Name = "stxtReadStatus";
            this.stxtReadStatus.Size = new System.Drawing.Size(41, 12);
            this.stxtReadStatus.TabIndex = 68;
            this.stxtReadStatus.Text = "读权限";
            // 
            // itxtWriteMsg
            // 
            this.itxtWriteMsg.Location = new System.Drawing.Point(80, 124);
            this.itxtWriteMsg.Name = "itxtWriteMsg";
            this.itxtWriteMsg.Size = new System.Drawing.Size(1178, 21);
            this.itxtWriteMsg.TabIndex = 67;
            this.itxtWriteMsg.Text = "5000";
            // 
            // stxtWrite
            // 
            this.stxtWrite.AutoSize = true;
            this.stxtWrite.Location = new System.Drawing.Point(11, 128);
            this.stxtWrite.Name = "stxtWrite";
            this.stxtWrite.Size = new System.Drawing.Size(41, 12);
            this.stxtWrite.TabIndex = 65;
            this.stxtWrite.Text = "写内容";
            // 
            // textBox_MsgSize
            // 
            this.textBox_MsgSize.Location = new System.Drawing.Point(80, 45);
            this.textBox_MsgSize.Name = "textBox_MsgSize";
            this.textBox_MsgSize.Size = new System.Drawing.Size(114, 21);
            this.textBox_MsgSize.TabIndex = 64;
            this.textBox_MsgSize.Text = "0";
            // 
            // stxtSize
            // 
            this.stxtSize.AutoSize = true;
            this.stxtSize.Location = new System.Drawing.Point(22, 49);
            this.stxtSize.Name = "stxtSize";
            this.stxtSize.Size = new System.Drawing.Size(29, 12);
            this.stxtSize.TabIndex = 63;
            this.stxtSize.Text = "字节";
            // 
            // textBox_Address
            // 
            this.textBox_Address.Location = new System.Drawing.Point(397, 15);
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.Size = new System.Drawing.Size(231, 21);
            this.textBox_Address.TabIndex = 62;
            this.textBox_Address.Text = "0";
            // 
            // stxtAddress
            // 
            this.stxtAddress.AutoSize = true;
            this.stxtAddress.Location = new System.Drawing.Point(327, 19);
            this.stxtAddress.Name = "stxtAddress";
            this.stxtAddress.Size = new System.Drawing.Size(53, 12);
            this.stxtAddress.TabIndex = 61;
            this.stxtAddress.Text = "地址(0x)";
            // 
            // textBox_CmdID
            // 
            this.textBox_CmdID.Location = new System.Drawing.Point(80, 15);
            this.textBox_CmdID.Name = "textBox_CmdID";
            this.textBox_CmdID.Size = new System.Drawing.Size(231, 21);
            this.textBox_CmdID.TabIndex = 60;
            this.textBox_CmdID.Text = "0";
            // 
            // stxtCmdID
            // 
            this.stxtCmdID.AutoSize = true;
            this.stxtCmdID.Location = new System.Drawing.Point(9, 19);
            this.stxtCmdID.Name = "stxtCmdID";
            this.stxtCmdID.Size = new System.Drawing.Size(59, 12);
            this.stxtCmdID.TabIndex = 59;
            this.stxtCmdID.Text = "CmdID(0x)";
            // 
            // gpbConstomInfo
            // 
            this.gpbConstomInfo.Controls.Add(this.btnAbandon);
            this.gpbConstomInfo.Controls.Add(this.richTextBox_SetVarValue);
            this.gpbConstomInfo.Controls.Add(this.btn_Save);
            this.gpbConstomInfo.Controls.Add(this.checkBoxAutoUpdate);
            this.gpbConstomInfo.Controls.Add(this.cmb_SetVarType);
            this.gpbConstomInfo.Controls.Add(this.stxtVarValType);
            this.gpbConstomInfo.Controls.Add(this.comboBox_SetVarUnit);
            this.gpbConstomInfo.Controls.Add(this.stxtSetVarUnit);
            this.gpbConstomInfo.Controls.Add(this.textBox_SetVarName);
            this.gpbConstomInfo.Controls.Add(this.stxtSetVarName);
            this.gpbConstomInfo.Controls.Add(this.stxtSelFun);
            this.gpbConstomInfo.Controls.Add(this.textBox_StartValue);
            this.gpbConstomInfo.Controls.Add(this.cmb_SelFun);
            this.gpbConstomInfo.Controls.Add(this.stxtStartValue);
            this.gpbConstomInfo.Controls.Add(this.stxtSelOp);
            this.gpbConstomInfo.Controls.Add(this.cmb_SelOp);
            this.gpbConstomInfo.Location = new System.Drawing.Point(5, 10);
            this.gpbConstomInfo.Name = "gpbConstomInfo";
            this.gpbConstomInfo.Size = new System.Drawing.Size(1275, 192);
            this.gpbConstomInfo.TabIndex = 66;
            this.gpbConstomInfo.TabStop = false;
            this.gpbConstomInfo.Text = "VarInfo";
            // 
            // btnAbandon
            // 
            this.btnAbandon.Location = new System.Drawing.Point(1180, 50);
            this.btnAbandon.Name = "btnAbandon";
            this.btnAbandon.Size = new System.Drawing.Size(90, 47);
            this.btnAbandon.TabIndex = 63;
            this.btnAbandon.Text = "放弃";
            this.btnAbandon.UseVisualStyleBackColor = true;
            this.btnAbandon.Click += new System.EventHandler(this.btnAbandon_Click);
            // 
            // gpbVarInfo
            // 
            this.gpbVarInfo.Controls.Add(this.gpbConstomInfo);
            this.gpbVarInfo.Controls.Add(this.gpbConstomFun);
            this.gpbVarInfo.Controls.Add(this.gpbDBCVarPros);
            this.gpbVarInfo.Location = new System.Drawing.Point(0, 384);
            this.gpbVarInfo.Name = "gpbVarInfo";
            this.gpbVarInfo.Size = new System.Drawing.Size(1285, 202);
            this.gpbVarInfo.TabIndex = 67;
            this.gpbVarInfo.TabStop = false;
            // 
            // gpbConstomFun
            // 
            this.gpbConstomFun.Controls.Add(this.btnFunAbandon);
            this.gpbConstomFun.Controls.Add(this.richTextBoxConstomFun);
            this.gpbConstomFun.Controls.Add(this.btn_SaveConstomFun);
            this.gpbConstomFun.Controls.Add(this.itxtConstomFunName);
            this.gpbConstomFun.Controls.Add(this.stxtConstomFunName);
            this.gpbConstomFun.Controls.Add(this.stxtFun);
            this.gpbConstomFun.Controls.Add(this.cmb_SelFun1);
            this.gpbConstomFun.Controls.Add(this.stxtOp);
            this.gpbConstomFun.Controls.Add(this.cmb_SelOp1);
            this.gpbConstomFun.Location = new System.Drawing.Point(5, 10);
            this.gpbConstomFun.Name = "gpbConstomFun";
            this.gpbConstomFun.Size = new System.Drawing.Size(1275, 192);
            this.gpbConstomFun.TabIndex = 67;
            this.gpbConstomFun.TabStop = false;
            this.gpbConstomFun.Text = "FunInfo";
            // 
            // btnFunAbandon
            // 
            this.btnFunAbandon.Location = new System.Drawing.Point(1170, 44);
            this.btnFunAbandon.Name = "btnFunAbandon";
            this.btnFunAbandon.Size = new System.Drawing.Size(100, 40);
            this.btnFunAbandon.TabIndex = 64;
            this.btnFunAbandon.Text = "放弃";
            this.btnFunAbandon.UseVisualStyleBackColor = true;
            this.btnFunAbandon.Click += new System.EventHandler(this.btnFunAbandon_Click);
            // 
            // richTextBoxConstomFun
            // 
            this.richTextBoxConstomFun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(207)))));
            this.richTextBoxConstomFun.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBoxConstomFun.ForeColor = System.Drawing.SystemColors.WindowText;
            this.richTextBoxConstomFun.Location = new System.Drawing.Point(8, 44);
            this.richTextBoxConstomFun.Name = "richTextBoxConstomFun";
            this.richTextBoxConstomFun.Size = new System.Drawing.Size(1156, 142);
            this.richTextBoxConstomFun.TabIndex = 19;
            this.richTextBoxConstomFun.Text = "";
            this.richTextBoxConstomFun.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBoxConstomFun_SetVarValue_MouseClick);
            this.richTextBoxConstomFun.TextChanged += new System.EventHandler(this.richTextBoxConstomFun_SetVarValue_TextChanged);
            // 
            // btn_SaveConstomFun
            // 
            this.btn_SaveConstomFun.Location = new System.Drawing.Point(1170, 90);
            this.btn_SaveConstomFun.Name = "btn_SaveConstomFun";
            this.btn_SaveConstomFun.Size = new System.Drawing.Size(100, 90);
            this.btn_SaveConstomFun.TabIndex = 3;
            this.btn_SaveConstomFun.Text = "保存自定义函数";
            this.btn_SaveConstomFun.UseVisualStyleBackColor = true;
            this.btn_SaveConstomFun.Click += new System.EventHandler(this.btn_SaveConstomFun_Click);
            // 
            // itxtConstomFunName
            // 
            this.itxtConstomFunName.Location = new System.Drawing.Point(116, 17);
            this.itxtConstomFunName.Name = "itxtConstomFunName";
            this.itxtConstomFunName.Size = new System.Drawing.Size(218, 21);
            this.itxtConstomFunName.TabIndex = 24;
            // 
            // stxtConstomFunName
            // 
            this.stxtConstomFunName.AutoSize = true;
            this.stxtConstomFunName.Location = new System.Drawing.Point(14, 21);
            this.stxtConstomFunName.Name = "stxtConstomFunName";
            this.stxtConstomFunName.Size = new System.Drawing.Size(77, 12);
            this.stxtConstomFunName.TabIndex = 23;
            this.stxtConstomFunName.Text = "自定义函数名";
            // 
            // stxtFun
            // 
            this.stxtFun.AutoSize = true;
            this.stxtFun.Location = new System.Drawing.Point(340, 21);
            this.stxtFun.Name = "stxtFun";
            this.stxtFun.Size = new System.Drawing.Size(53, 12);
            this.stxtFun.TabIndex = 13;
            this.stxtFun.Text = "系统函数";
            // 
            // cmb_SelFun1
            // 
            this.cmb_SelFun1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SelFun1.FormattingEnabled = true;
            this.cmb_SelFun1.Location = new System.Drawing.Point(463, 17);
            this.cmb_SelFun1.Name = "cmb_SelFun1";
            this.cmb_SelFun1.Size = new System.Drawing.Size(180, 20);
            this.cmb_SelFun1.TabIndex = 14;
            this.cmb_SelFun1.SelectedValueChanged += new System.EventHandler(this.cmb_SelFun1_SelectedValueChanged);
            // 
            // stxtOp
            // 
            this.stxtOp.AutoSize = true;
            this.stxtOp.Location = new System.Drawing.Point(665, 21);
            this.stxtOp.Name = "stxtOp";
            this.stxtOp.Size = new System.Drawing.Size(65, 12);
            this.stxtOp.TabIndex = 16;
            this.stxtOp.Text = "系统操作符";
            // 
            // cmb_SelOp1
            // 
            this.cmb_SelOp1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SelOp1.FormattingEnabled = true;
            this.cmb_SelOp1.Location = new System.Drawing.Point(758, 17);
            this.cmb_SelOp1.Name = "cmb_SelOp1";
            this.cmb_SelOp1.Size = new System.Drawing.Size(180, 20);
            this.cmb_SelOp1.TabIndex = 17;
            this.cmb_SelOp1.SelectedValueChanged += new System.EventHandler(this.cmb_SelOp1_SelectedValueChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2,
            this.Col3,
            this.Col4,
            this.Col5,
            this.Col6,
            this.Col7,
            this.Col8});
            this.dataGridView.Location = new System.Drawing.Point(2, 2);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(207)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.RowTemplate.Height = 18;
            this.dataGridView.ShowCellToolTips = false;
            this.dataGridView.Size = new System.Drawing.Size(1282, 386);
            this.dataGridView.TabIndex = 68;
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
            this.dataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellMouseLeave);
            this.dataGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseMove);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // Col1
            // 
            this.Col1.HeaderText = "Column1";
            this.Col1.Name = "Col1";
            this.Col1.ReadOnly = true;
            this.Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col1.Width = 158;
            // 
            // Col2
            // 
            this.Col2.HeaderText = "Column2";
            this.Col2.Name = "Col2";
            this.Col2.ReadOnly = true;
            this.Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col2.Width = 158;
            // 
            // Col3
            // 
            this.Col3.HeaderText = "Column3";
            this.Col3.Name = "Col3";
            this.Col3.ReadOnly = true;
            this.Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col3.Width = 158;
            // 
            // Col4
            // 
            this.Col4.HeaderText = "Column4";
            this.Col4.Name = "Col4";
            this.Col4.ReadOnly = true;
            this.Col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col4.Width = 158;
            // 
            // Col5
            // 
            this.Col5.HeaderText = "Column5";
            this.Col5.Name = "Col5";
            this.Col5.ReadOnly = true;
            this.Col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col5.Width = 160;
            // 
            // Col6
            // 
            this.Col6.HeaderText = "Column6";
            this.Col6.Name = "Col6";
            this.Col6.ReadOnly = true;
            this.Col6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col6.Width = 160;
            // 
            // Col7
            // 
            this.Col7.HeaderText = "Column7";
            this.Col7.Name = "Col7";
            this.Col7.ReadOnly = true;
            this.Col7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col7.Width = 162;
            // 
            // Col8
            // 
            this.Col8.HeaderText = "Column8";
            this.Col8.Name = "Col8";
            this.Col8.ReadOnly = true;
            this.Col8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col8.Width = 162;
            // 
            // menuOnList
            // 
            this.menuOnList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuOnList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDel});
            this.menuOnList.Name = "menuOnList";
            this.menuOnList.Size = new System.Drawing.Size(164, 26);
            // 
            // menuItemDel
            // 
            this.menuItemDel.Name = "menuItemDel";
            this.menuItemDel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.menuItemDel.Size = new System.Drawing.Size(163, 22);
            this.menuItemDel.Text = "删除(D)";
            this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
            // 
            // menuItemInsertExp
            // 
            this.menuItemInsertExp.Name = "menuItemInsertExp";
            this.menuItemInsertExp.Size = new System.Drawing.Size(32, 19);
            // 
            // toolTip1
            // 
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ToolTipTitle = "Custom Tooltip:";
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip_Draw);
            // 
            // winConstomVar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 590);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.gpbVarInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "winConstomVar";
            this.Text = "变量编辑";
            this.Load += new System.EventHandler(this.winConstomVar_Load);
            this.gpbDBCVarPros.ResumeLayout(false);
            this.gpbDBCVarPros.PerformLayout();
            this.gpbConstomInfo.ResumeLayout(false);
            this.gpbConstomInfo.PerformLayout();
            this.gpbVarInfo.ResumeLayout(false);
            this.gpbConstomFun.ResumeLayout(false);
            this.gpbConstomFun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.menuOnList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
