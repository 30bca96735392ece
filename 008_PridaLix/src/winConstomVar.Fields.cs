/*
 * Declares the controls of the custom-variable window that InitializeComponent creates, and a
 * DataGridView subclass with double buffering switched on for the grid. winConstomVar_Load in the
 * main part clears and refills the value-type, unit, function and operator combo boxes declared
 * here, and enables or disables the two save buttons.
 */
namespace PridaLix
{
    // the control fields that winConstomVar.Designer.cs InitializeComponent creates
    partial class winConstomVar
    {
        /// <summary>
        /// Starts null; it is the designer's container for components that are not controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disabled on load when the window opens read-only, and btn_Save_Click checks the same
        /// flag again before saving.
        /// </summary>
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label stxtSelFun;
        /// <summary>
        /// Filled on load with every EnumConstomFun name except eFun_Invld, each without its
        /// "eFun_" prefix, in enum order; cmb_SelFun1 gets the same list and m_vcFunStr holds the
        /// same names.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_SelFun;
        /// <summary>
        /// Filled on load with the 16 operator strings, from "+" to "!="; cmb_SelOp1 gets the same
        /// list.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_SelOp;
        private System.Windows.Forms.Label stxtSelOp;
        private System.Windows.Forms.RichTextBox richTextBox_SetVarValue;
        private System.Windows.Forms.Label stxtStartValue;
        private System.Windows.Forms.TextBox textBox_StartValue;
        private System.Windows.Forms.TextBox textBox_SetVarName;
        private System.Windows.Forms.Label stxtSetVarName;
        private System.Windows.Forms.Label stxtSetVarUnit;
        /// <summary>
        /// Item i shows the unit m_vcUnit[i], one of the nine unit kinds set on load, so an index
        /// here can be turned back into its unit through that list.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SetVarUnit;
        private System.Windows.Forms.Label stxtSignal;
        private System.Windows.Forms.Label stxtStartBit;
        private System.Windows.Forms.Label stxtValidBit;
        private System.Windows.Forms.Label stxtEnDian;
        private System.Windows.Forms.Label stxtDataType;
        private System.Windows.Forms.Label stxtFactor;
        private System.Windows.Forms.Label stxtOffset;
        private System.Windows.Forms.Label stxtMax;
        private System.Windows.Forms.Label stxtMin;
        private System.Windows.Forms.Label stxtUnit;
        private System.Windows.Forms.TextBox textBox_MsgName;
        private System.Windows.Forms.TextBox textBox_MsgStartBit;
        private System.Windows.Forms.TextBox textBox_MsgEnableBit;
        private System.Windows.Forms.TextBox textBox_MsgFcator;
        private System.Windows.Forms.TextBox textBox_MsgOffset;
        private System.Windows.Forms.TextBox textBox_MsgMax;
        private System.Windows.Forms.TextBox textBox_MsgMin;
        private System.Windows.Forms.TextBox textBox_VarID;
        private System.Windows.Forms.ComboBox comboBox_MsgDataType;
        private System.Windows.Forms.ComboBox comboBox_MsgMode;
        private System.Windows.Forms.Label stxtDBCPath;
        private System.Windows.Forms.RichTextBox richTextBox_Comment;
        private System.Windows.Forms.Label stxtVarValType;
        /// <summary>
        /// Item i shows the value type m_vcValueType[i]; on load index 0, float, is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_SetVarType;
        private System.Windows.Forms.Label stxtMessage;
        private System.Windows.Forms.TextBox textBox_MsgIDName;
        private System.Windows.Forms.TextBox textBox_UnitName;
        private System.Windows.Forms.CheckBox checkBoxAutoUpdate;
        private System.Windows.Forms.GroupBox gpbDBCVarPros;
        private System.Windows.Forms.ComboBox comboBox_MsgWrite;
        private System.Windows.Forms.Label sWriteStataus;
        private System.Windows.Forms.ComboBox comboBox_MsgRead;
        private System.Windows.Forms.Label stxtReadStatus;
        private System.Windows.Forms.TextBox itxtWriteMsg;
        private System.Windows.Forms.Label stxtWrite;
        private System.Windows.Forms.TextBox textBox_MsgSize;
        private System.Windows.Forms.Label stxtSize;
        private System.Windows.Forms.TextBox textBox_Address;
        private System.Windows.Forms.Label stxtAddress;
        private System.Windows.Forms.TextBox textBox_CmdID;
        private System.Windows.Forms.Label stxtCmdID;
        private System.Windows.Forms.GroupBox gpbConstomInfo;
        private System.Windows.Forms.Button btnAbandon;
        private System.Windows.Forms.GroupBox gpbVarInfo;
        private System.Windows.Forms.GroupBox gpbConstomFun;
        private System.Windows.Forms.Button btnFunAbandon;
        private System.Windows.Forms.RichTextBox richTextBoxConstomFun;
        /// <summary>
        /// Like btn_Save, disabled on load when the window is read-only.
        /// </summary>
        private System.Windows.Forms.Button btn_SaveConstomFun;
        private System.Windows.Forms.TextBox itxtConstomFunName;
        private System.Windows.Forms.Label stxtConstomFunName;
        private System.Windows.Forms.Label stxtFun;
        private System.Windows.Forms.ComboBox cmb_SelFun1;
        private System.Windows.Forms.Label stxtOp;
        private System.Windows.Forms.ComboBox cmb_SelOp1;
        /// <summary>
        /// Despite its type name this is a DataGridView; Col1 to Col8 are its eight text columns.
        /// </summary>
        private DoubleBufferListView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col8;
        private System.Windows.Forms.ContextMenuStrip menuOnList;
        private System.Windows.Forms.ToolStripMenuItem menuItemDel;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsertExp;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// SetStyle is protected on Control, so these paint styles can only be set from a subclass.
        /// With them the grid paints into an off-screen buffer and then draws the finished image,
        /// which cuts flicker when many rows repaint at once.
        /// </summary>
        private class DoubleBufferListView : System.Windows.Forms.DataGridView
        {
            public DoubleBufferListView()
            {
                // UpdateStyles makes the control reapply the style bits just set, so they take
                // effect on this instance straight away.
                this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer |
                   System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                   System.Windows.Forms.ControlStyles.DoubleBuffer, true); this.UpdateStyles();
            }
        }
    }
}
