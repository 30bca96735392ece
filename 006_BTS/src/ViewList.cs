/*
 * Sorts the grid's channel list when the user double-clicks a column header. The handler keeps the
 * last sorted column index and direction in _currSortIndex and _currSort, and flips the direction
 * on repeated clicks of the same column. It then picks a sort helper by the column's
 * ListParam.type. Each helper builds a new list from _listChl with LINQ, ordering by the column's
 * value and then, in most cases, by DevID, UnitID and ChlID so that equal values keep a fixed
 * channel order. The result replaces _listChl only when it holds as many items, and the grid is
 * then invalidated so it repaints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BTSDALib;
using Common;
using CommonCtrl;
using Newtonsoft.Json;

namespace BTS
{
    public partial class ViewList : Form
    {
        /// <summary>
        /// Handles a header double-click. It updates the sort state, dispatches on the column's
        /// ColType to one sort helper, and swaps in the sorted list.
        /// </summary>
        private void dataGridView_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A negative column index is ignored, since indexing Columns with it would throw.
                if (e.ColumnIndex < 0)
                    return;
                // Only ListParamCol columns carry a ColType to sort by. For any other column the
                // cast yields null and the click does nothing.
                var col = dataGridView.Columns[e.ColumnIndex] as ListParamCol;
                if (col == null)
                    return;
                // A click on a different column resets the state to Descending so that the toggle
                // below turns it into Ascending. This means the first click on any column sorts
                // ascending.
                if (e.ColumnIndex != _currSortIndex)
                {
                    _currSortIndex = e.ColumnIndex;
                    _currSort = ListSortDirection.Descending;
                }

                bool bAscending = true;
                // Toggle trace: the first click on column 4 stores index 4 with Descending, so
                // this branch sets Ascending and bAscending true. A second click on column 4 finds
                // Ascending and takes the else branch, giving a descending sort. The stored
                // direction flips even when no helper matches the column type.
                if (_currSort == ListSortDirection.Descending)
                {
                    bAscending = true;
                    _currSort = ListSortDirection.Ascending;
                }
                else
                {
                    bAscending = false;
                    _currSort = ListSortDirection.Descending;
                }

                // Starts empty so that an unmatched ColType yields zero items. That fails the
                // count check below and leaves _listChl as it was, unless _listChl is itself
                // empty.
                List<ListChlItem> sortedList = new List<ListChlItem>();
                if (col.ColType == ListParam.type.CHL)
                {
                    sortedList = SortByUnitChl(bAscending);
                }
                else if (col.ColType == ListParam.type.BARCODE)
                {
                    sortedList = SortByBarcode(bAscending);
                }
                else if (col.ColType == ListParam.type.STEP)
                {
                    sortedList = SortByStep(bAscending);
                }
                else if (col.ColType == ListParam.type.CYCLE)
                {
                    sortedList = SortByCycle(bAscending);
                }
                else if (col.ColType == ListParam.type.WORKSTATUS)
                {
                    sortedList = SortByWorkStatus(bAscending);
                }
                else if (col.ColType == ListParam.type.VOLT)
                {
                    sortedList = SortByVolt(bAscending);
                }
                else if (col.ColType == ListParam.type.CURR)
                {
                    sortedList = SortByCurr(bAscending);
                }
                else if (col.ColType == ListParam.type.POW)
                {
                    sortedList = SortByPow(bAscending);
                }
                else if (col.ColType == ListParam.type.CURRRANGE)
                {
                    sortedList = SortByCurrRange(bAscending);
                }
                else if (col.ColType == ListParam.type.STEPTIME)
                {
                    sortedList = SortByStepTime(bAscending);
                }
                else if (col.ColType == ListParam.type.TOTALTIME)
                {
                    sortedList = SortByTotalTime(bAscending);
                }
                else if (col.ColType == ListParam.type.CCAP)
                {
                    sortedList = SortByCCap(bAscending);
                }
                else if (col.ColType == ListParam.type.DCAP)
                {
                    sortedList = SortPriraLorCap(bAscending);
                }
                else if (col.ColType == ListParam.type.CAP)
                {
                    sortedList = SortByCap(bAscending);
                }
                else if (col.ColType == ListParam.type.CAPRATE)
                {
                    sortedList = SortByCapRate(bAscending);
                }
                else if (col.ColType == ListParam.type.CENG)
                {
                    sortedList = SortByCEng(bAscending);
                }
                else if (col.ColType == ListParam.type.DENG)
                {
                    sortedList = SortPriraLorEng(bAscending);
                }
                else if (col.ColType == ListParam.type.ENG)
                {
                    sortedList = SortByEng(bAscending);
                }
                else if (col.ColType == ListParam.type.STEPNAME)
                {
                    sortedList = SortByStepName(bAscending);
                }
                else if (col.ColType == ListParam.type.SN)
                {
                    sortedList = SortBySn(bAscending);
                }
                else if (col.ColType == ListParam.type.CREATOR)
                {
                    sortedList = SortByCreator(bAscending);
                }
                else if (col.ColType == ListParam.type.STARTTIME)
                {
                    sortedList = SortByStartTime(bAscending);
                }
                else if (col.ColType == ListParam.type.STOPTIME)
                {
                    // STOPTIME and ENDTIME both map to SortByEndTime, so those two columns order
                    // the rows identically.
                    sortedList = SortByEndTime(bAscending);
                }
                else if (col.ColType == ListParam.type.TESTNAME)
                {
                    sortedList = SortByTestName(bAscending);
                }
                else if (col.ColType == ListParam.type.OPENVOLT)
                {
                    sortedList = SortByOpenVolt(bAscending);
                }
                else if (col.ColType == ListParam.type.PLATTIME1)
                {
                    sortedList = SortByPlatTime1(bAscending);
                }
                else if (col.ColType == ListParam.type.PLATCAP1)
                {
                    sortedList = SortByPlatCap1(bAscending);
                }
                else if (col.ColType == ListParam.type.PLATTIME2)
                {
                    sortedList = SortByPlatTime2(bAscending);
                }
                else if (col.ColType == ListParam.type.PLATCAP2)
                {
                    sortedList = SortByPlatCap2(bAscending);
                }
                else if (col.ColType == ListParam.type.PLATTIME3)
                {
                    sortedList = SortByPlatTime3(bAscending);
                }
                else if (col.ColType == ListParam.type.PLATCAP3)
                {
                    sortedList = SortByPlatCap3(bAscending);
                }
                else if (col.ColType == ListParam.type.ENDVOLT)
                {
                    sortedList = SortByEndVolt(bAscending);
                }
                else if (col.ColType == ListParam.type.ENDCAP)
                {
                    sortedList = SortByEndCap(bAscending);
                }
                else if (col.ColType == ListParam.type.AUXVOLT1)
                {
                    sortedList = SortByAuxVolt(bAscending);
                }
                else if (col.ColType == ListParam.type.AUXTEMP)
                {
                    sortedList = SortByAuxTemp(bAscending);
                }
                else if (col.ColType == ListParam.type.ENDTIME)
                {
                    sortedList = SortByEndTime(bAscending);
                }
                else if (col.ColType == ListParam.type.BATTERYMASS)
                {
                    sortedList = SortByBatteryMass(bAscending);
                }
                // The count guard means an empty or partial result never drops rows from the grid.
                // The helpers shown here reorder all of _listChl, so for them the counts always
                // match.
                if (sortedList.Count == _listChl.Count)
                {
                    _listChl = sortedList;
                }
                // Repaints the grid after the reorder. This call runs even when _listChl was left
                // unchanged.
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                // Any exception raised while sorting is logged and swallowed. Because the
                // assignment to _listChl is the last step, the list stays as it was, though
                // _currSort may already have been flipped.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Orders by device, then unit, then channel ID. Descending reverses all three keys, unlike
        /// most helpers below, which keep their tie-breakers ascending. For example, ascending puts
        /// (1,1,5) before (1,2,3) because the DevIDs tie and UnitID 1 is less than 2.
        /// </summary>
        private List<ListChlItem> SortByUnitChl(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.DevID).ThenByDescending(table => table.Chl.UnitID).ThenByDescending(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }
        /// <summary>
        /// Sorts by Barcode alone, using the default comparer for its type. LINQ's OrderBy is
        /// stable, so items with equal barcodes keep their current relative order, and a previous
        /// sort acts as the tie-breaker.
        /// </summary>
        private List<ListChlItem> SortByBarcode(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Barcode).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Barcode).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// Orders by StepID, then device, unit and channel. The tie-breakers stay ascending in both
        /// directions, so channels at the same step list in channel order. For example, descending
        /// with StepID 5 on channels (1,1,2) and (1,1,1) puts (1,1,1) first.
        /// </summary>
        private List<ListChlItem> SortByStep(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.StepID).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.StepID).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// Unlike the other helpers here, this one breaks ties only by UnitID and ChlID, not by
        /// DevID. Channels on different devices with the same cycle, unit and channel keep their
        /// prior relative order through the stable sort.
        /// </summary>
        private List<ListChlItem> SortByCycle(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.Cycle).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.Cycle).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// Uses two primary keys: WorkTypee, then StepType. Both are reversed when descending,
        /// followed by ascending device, unit and channel. Rows therefore group by work type first
        /// and, within it, by step type.
        /// </summary>
        private List<ListChlItem> SortByWorkStatus(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.WorkTypee).ThenBy(table => table.Chl.StepType).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.WorkTypee).ThenByDescending(table => table.Chl.StepType).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// Ordered by Volt, with ties broken by ascending device, unit and channel in both
        /// directions. SortByCurr, SortByPow, SortByCurrRange and SortByStepTime repeat this
        /// pattern with their own keys.
        /// </summary>
        private List<ListChlItem> SortByVolt(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.Volt).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.Volt).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// Same layout as SortByVolt, keyed on Chl.Curr. Equal currents fall back to ascending
        /// device, unit and channel whichever way the main key runs.
        /// </summary>
        private List<ListChlItem> SortByCurr(bool bAsc)        
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.Curr).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.Curr).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// Same layout as SortByVolt, keyed on Chl.Pow. Only the primary key flips with bAsc; the
        /// tie-breaker order is fixed.
        /// </summary>
        private List<ListChlItem> SortByPow(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.Pow).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.Pow).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// Keyed on Chl.CurrStepRange for the CURRRANGE column, compared by the default comparer of
        /// that member's type. It uses the same ascending device, unit and channel tie-breakers.
        /// </summary>
        private List<ListChlItem> SortByCurrRange(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.CurrStepRange).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.CurrStepRange).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }

        /// <summary>
        /// The STEPTIME column is keyed on Chl.TestTime, while TOTALTIME is dispatched to
        /// SortByTotalTime. Ties fall back to ascending device, unit and channel as in SortByVolt.
        /// </summary>
        private List<ListChlItem> SortByStepTime(bool bAsc)
        {
            List<ListChlItem> sortedList = new List<ListChlItem>();
            if (bAsc)
            {
                sortedList = _listChl.OrderBy(table => table.Chl.TestTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                sortedList = _listChl.OrderByDescending(table => table.Chl.TestTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return sortedList;
        }
    }
}
