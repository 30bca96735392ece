/*
 * Modal editor for a list of type strings. The caller fills listType, and Load copies its
 * non-blank entries into the list box. Add and Delete change only the list box. OK replaces
 * listType with the box contents, while Cancel leaves listType untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Resource = Common.Resource;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// Tom HTTP 的类型列表(设备型号、负载类型)编辑: 添加/删除, 确定后 listType 为编辑后的列表
    /// </summary>
    public class TomTypeSet : Form
    {
        /// <summary>
        /// 编辑的类型列表(确定时换成编辑后的新列表)
        /// </summary>
        public List<string> listType = new List<string>();

        private ListBox listBoxType;
        private TextBox txtType;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnOK;
        private Button btnCancel;

        public TomTypeSet()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listBoxType = new ListBox();
            this.txtType = new TextBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.listBoxType.Location = new Point(12, 12);
            this.listBoxType.Size = new Size(200, 196);
            this.listBoxType.Name = "listBoxType";
            this.txtType.Location = new Point(12, 216);
            this.txtType.Size = new Size(200, 21);
            this.txtType.Name = "txtType";
            this.btnAdd.Location = new Point(224, 214);
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = Resource.Resource.add;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new Point(224, 12);
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = Resource.Resource.delete;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnOK.Location = new Point(143, 250);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = Resource.Resource.ok;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(224, 250);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = Resource.Resource.cancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(311, 285);
            this.Controls.Add(this.listBoxType);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TomTypeSet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.TomTypeSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Load runs before the form is first displayed, so listType must be set before showing;
        /// blank entries dropped here are also gone from listType after OK.
        /// </summary>
        private void TomTypeSet_Load(object sender, EventArgs e)
        {
            this.listBoxType.Items.Clear();
            foreach (string type in listType.Where(t => !string.IsNullOrWhiteSpace(t)))
            {
                this.listBoxType.Items.Add(type);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Contains is an exact, case-sensitive match, so "A" and "a" both go in; a rejected
            // entry stays in the text box.
            string type = this.txtType.Text.Trim();
            // 空白和重复的不加
            if (type.Length == 0 || this.listBoxType.Items.Contains(type))
            {
                return;
            }
            this.listBoxType.Items.Add(type);
            this.txtType.Clear();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.listBoxType.SelectedIndex >= 0)
            {
                this.listBoxType.Items.RemoveAt(this.listBoxType.SelectedIndex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // ToList builds a new list, so a reference to the old listType held by the caller is
            // not updated.
            listType = this.listBoxType.Items.Cast<string>().ToList();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
