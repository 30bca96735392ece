/*
 * Shows a fixture's last saved GUID list next to the GUIDs read now from its devices, and can save
 * the current list in their place. On load, GetLastGuid reads the saved comma-joined string from a
 * local MySQL table, and GetGuid collects GUIDs from every configured device. The two lists then
 * set the row counts of two virtual-mode grids, whose CellValueNeeded handlers fill cells and mark
 * in red any row whose GUID differs from the other list at the same position. Update writes the
 * current list back under the fixture ID, but only if GetGuid finished reading every device.
 */
using System;
using Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Resource;
using System.Collections.Generic;

namespace BTS.Manual.PIEF
{
    /// <summary>
    /// Compares the auxiliary unit GUIDs of a fixture with the last saved ones
    /// </summary>
    public partial class XwjGuidJudge : Form
    {
        #region Fields
        private AutoLine.AutoLine AutoLine;
        private Network.Client Client;
        private Common.DevType.type DeviceType;
        private List<string> listLastGuid = new List<string>();
        private List<string> listGuid = new List<string>();
        /// <summary>
        /// Set only when GetGuid finishes the loop over every config entry, and checked by
        /// RefreshData so an incomplete read is never written to the table.
        /// </summary>
        private bool guidRead = false;
        private List<AutoLine.FixtureConfig> FixtureConfig = new List<AutoLine.FixtureConfig>();
        private AutoLine.FixtureStatus Fixture = new AutoLine.FixtureStatus();
        #endregion

        /// <summary>
        /// Creates the form
        /// </summary>
        /// <param name="type">device type</param>
        public XwjGuidJudge(List<AutoLine.FixtureConfig> fixtureConfig, AutoLine.FixtureStatus fixture,
            AutoLine.AutoLine autoLine, Network.Client client, Common.DevType.type type)
        {
            InitializeComponent();
            FixtureConfig = fixtureConfig;
            Fixture = fixture;
            AutoLine = autoLine;
            Client = client;
            DeviceType = type;
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();// refresh texts
        }

        #region Methods

        /// <summary>
        /// Refreshes the texts of the form
        /// </summary>
        private void RefreshLanguage()
        {
            // labels
            lblLastGuid.Text = Resource.lastGuid;
            lblGuid.Text = Resource.currentGuid;
            // buttons
            btnChannel.Text = Resource.cancel;
            btnRefresh.Text = Resource.Update;
            // columns
            ColLastIndex.HeaderText = Resource.index;
            ColIndex.HeaderText = Resource.index;
            // form
            Text = Resource.judgeGUID;
        }

        /// <summary>
        /// Saves the current GUIDs
        /// </summary>
        private void RefreshData()
        {
            // Nothing is saved if a device was not found during GetGuid.
            if (!guidRead)
            {
                return;
            }
            // The table is created first so the REPLACE has a table to write to on the first save.
            CreateDatabase();
            string strGuid = string.Join(",", listGuid);
            // Because fix is the primary key, REPLACE overwrites the fixture's existing row; for
            // example, a list of ["A","B"] is stored as "A,B".
            string sql = string.Format("REPLACE INTO atl_last_xwjguid (fix,guid) values ({0},'{1}')", Fixture.FixtureID, global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strGuid));
            MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
        }

        /// <summary>
        /// Reads the last saved GUIDs
        /// </summary>
        private void GetLastGuid()
        {
            string sql = string.Format("select *from atl_last_xwjguid where fix = {0}", Fixture.FixtureID);
            // If the returned string is empty, Split yields a single empty string, so the
            // last-GUID grid shows one blank row.
            string strGuid = Sql.ParseStr(MySqlHelper.Execute("127.0.0.1", sql, false), 0, "guid");
            listLastGuid.AddRange(strGuid.Split(',').ToList());
        }

        /// <summary>
        /// Reads the current GUIDs from the devices
        /// </summary>
        private void GetGuid()
        {
            List<string> list = new List<string>();
            foreach (var item in FixtureConfig)
            {
                // Each configured device ID is mapped through the fixture ID before the device is
                // looked up on the client.
                ushort zwjDevID = AutoLine.GetZwjDevID(Fixture.FixtureID, item.DevID);
                Common.Device device = Client.LookForDev(DeviceType, zwjDevID);
                // A missing device ends the read early: listGuid keeps its previous (empty)
                // contents and guidRead stays false.
                if (device == null)
                {
                    return;
                }
                foreach (var item2 in device.DicXwjInfo)
                {
                    list.Add(item2.Value.Guid);
                }
            }

            // Distinct keeps the first-seen order, and the grids compare by position, so a last
            // list [A,B] against a current list [B,A] marks both rows red.
            listGuid = list.Distinct().ToList();
            guidRead = true;
        }

        /// <summary>
        /// Creates the table if it does not exist
        /// </summary>
        private void CreateDatabase()
        {
            // fix is an unsigned tinyint primary key, so there is one stored row per fixture ID
            // (0–255).
            string sql = "CREATE TABLE IF NOT EXISTS atl_last_xwjguid ";
            sql += "(`fix` tinyint(3) unsigned NOT NULL DEFAULT '0' ,\r\n" +
                "`guid` varchar(1000) NOT NULL DEFAULT '',\r\n" +
                "PRIMARY KEY (`fix`))";
            MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
        }

        /// <summary>
        /// Update - click
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
            // The form closes whether or not anything was saved.
            Close();
        }

        /// <summary>
        /// Cancel - click
        /// </summary>
        private void btnChannel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Supplies the cells of the last GUID table
        /// </summary>
        private void dataGridViewLastGuid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Negative indices belong to header cells, and rows past the list have no data to
            // show.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || listLastGuid.Count <= e.RowIndex)
            {
                return;
            }
            string s = listLastGuid[e.RowIndex];

            if (e.ColumnIndex == ColLastIndex.Index)
            {
                e.Value = (e.RowIndex + 1).ToString();
            }
            if (e.ColumnIndex == ColLastGuid.Index)
            {
                e.Value = s;
                // A row is marked when the current list is shorter or holds a different GUID at
                // the same row.
                if (listGuid.Count <= e.RowIndex || listGuid[e.RowIndex] != s)
                {
                    dataGridViewLastGuid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Supplies the cells of the current GUID table
        /// </summary>
        private void dataGridViewGuid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || listGuid.Count <= e.RowIndex)
            {
                return;
            }
            string s = listGuid[e.RowIndex];
            if (e.ColumnIndex == ColIndex.Index)
            {
                e.Value = (e.RowIndex + 1).ToString();
            }
            else if (e.ColumnIndex == ColGuid.Index)
            {
                e.Value = s;
            }
            // This check sits outside the column branches, so in this grid both the index cell and
            // the GUID cell turn red.
            if (listLastGuid.Count <= e.RowIndex || listLastGuid[e.RowIndex] != s)
            {
                dataGridViewGuid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Form load
        /// </summary>
        private void XwjGuidJudge_Load(object sender, EventArgs e)
        {
            // Both lists are filled before RowCount is set, because setting RowCount in virtual
            // mode makes the grid request cells through CellValueNeeded.
            GetLastGuid();
            GetGuid();
            dataGridViewLastGuid.RowCount = listLastGuid.Count;
            dataGridViewGuid.RowCount = listGuid.Count;
        }

        #endregion
    }
}
