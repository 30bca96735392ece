/*
 * Supplies cell values for the KB and PRIRALOR 8-channel fixture grid views. The PRIRALOR filler
 * hands each cell to the M2Au filler. The KB filler maps the row to its fixture and dispatches on
 * the column type, either to fixed values or to the shared On helpers that set value and style.
 */
using System.Windows.Forms;


using Interface;
using Network;

using CommonCtrlEx;
using CommonCtrl;
using Common;
using AutoLine;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, AutoLinePlusConfig.ILogInfo
    {

        /// <summary>
        /// The PRIRALOR 8-channel view reuses the M2Au cell filler unchanged.
        /// </summary>
        void dataGridViewFixtureView_PRIRALOR8ChValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            dataGridViewFixtureView_M2AuValueNeeded(cell, col, e);
        }
        /// <summary>
        /// Sets nothing when OneZwjSomeFix is on, or when the row is at or past TotalDevCount. The
        /// second check bounds the row before it indexes ListFixStatus.
        /// </summary>
        void dataGridViewFixtureView_KBValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (this._autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }
            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            AutoLine.FixtureStatus fix = ListFixStatus[nFixIndex];
              switch ((Common.PlcStatus.type)col.ColType)
            {

                case Common.PlcStatus.type.Plc347_Index:
                    // The index column is one-based, e.g. row 0 shows 1. Column types not listed
                    // in this switch leave e.Value unset.
                    e.Value = e.RowIndex + 1;
                    break;
                case Common.PlcStatus.type.Plc347_ID:
                    e.Value = fix.FixtureID;
                    break;
                case Common.PlcStatus.type.Plc347_ConnetStatus:
                    OnConnectStatus(cell, e);
                    break;
                case Common.PlcStatus.type.Plc347_LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case Common.PlcStatus.type.Plc347_LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case Common.PlcStatus.type.KB_TraySNStatus:
                    OnKBTraySN(cell, e);
                    break;
                case Common.PlcStatus.type.KB_ProductMode:
                    OnKBProductMode(cell, e);
                    break;

            }
        }
    }
}
