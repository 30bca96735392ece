/*
 * A picker dialog that, each time it loads, lists the subfolders of DefaultFormPath that contain
 * LeakRateData.csv, newest first by folder write time. On close it stores the chosen name in
 * SelectFormaintName, which is empty unless the dialog closed with OK and an item selected.
 * Double-clicking an item acts like OK.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Interface.LeakRate
{
    /// <summary>
    /// 选一个保存过测漏数据的化成: 列出 DefaultFormPath 下含 LeakRateData.csv 的化成目录(新的在前),
    /// 确定后 SelectFormaintName 是所选化成名(未选为空)
    /// </summary>
    public class LoadHistoryLeakRate : Form
    {
        const string DataFileName = "LeakRateData.csv";

        readonly ListBox _list = new ListBox();
        readonly Button _btnOk = new Button();
        readonly Button _btnCancel = new Button();

        public string DefaultFormPath { get; set; }

        public string SelectFormaintName { get; private set; }

        public LoadHistoryLeakRate()
        {
            Text = Common.Resource.Resource.LeakRate0Text3;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 420);

            _list.Dock = DockStyle.Fill;
            // A double-click with no item selected is ignored.
            _list.DoubleClick += (s, e) => { if (_list.SelectedItem != null) _btnOk.PerformClick(); };

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            _btnOk.Text = Common.Resource.Resource.ok;
            _btnOk.DialogResult = DialogResult.OK;
            _btnOk.SetBounds(180, 8, 80, 26);
            _btnCancel.Text = Common.Resource.Resource.cancel;
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.SetBounds(270, 8, 80, 26);
            bottom.Controls.Add(_btnOk);
            bottom.Controls.Add(_btnCancel);

            Controls.Add(_list);
            Controls.Add(bottom);
            AcceptButton = _btnOk;
            CancelButton = _btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _list.Items.Clear();
            // The list is rebuilt on every load, so changing DefaultFormPath and showing the
            // dialog again picks up the new folder.
            _list.Items.AddRange(FormationsWithData(DefaultFormPath));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Runs on every close, so Cancel, the title-bar close, or OK with nothing selected all
            // give an empty string.
            SelectFormaintName = DialogResult == DialogResult.OK && _list.SelectedItem != null ? _list.SelectedItem.ToString() : string.Empty;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// path 下含测漏数据文件的子目录名, 按修改时间新的在前; 目录不存在时为空
        /// </summary>
        static string[] FormationsWithData(string path)
        {
            // A blank or missing path gives an empty list rather than an exception.
            if (string.IsNullOrWhiteSpace(path) || !Directory.Exists(path))
                return new string[0];
            return new DirectoryInfo(path).GetDirectories()
                .Where(d => File.Exists(Path.Combine(d.FullName, DataFileName)))
                .OrderByDescending(d => d.LastWriteTime)
                .Select(d => d.Name)
                .ToArray();
        }
    }
}
