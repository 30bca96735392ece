/*
 * Builds re-ordered copies of the channel items in _listChl for the list view, one method per sort
 * column. Each method orders by its own key, ascending when bAsc is true and descending otherwise,
 * then breaks ties by DevID, UnitID and ChlID, always ascending. The result is a new List;
 * _listChl keeps its order. Every key but three is read through item.Chl, so every item needs a
 * non-null Chl.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using BTS;

namespace BTS
{
    public partial class ViewList : Form
    {
        #region CycRec Sort
        /// <summary>
        /// Orders by Chl.TotalTime. Example: items (TotalTime 5, DevID 2), (5, 1) and (3, 1) come
        /// out ascending as 3, then 5/Dev1, then 5/Dev2; descending as 5/Dev1, 5/Dev2, then 3,
        /// since only the first key flips.
        /// </summary>
        private List<ListChlItem> SortByTotalTime(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            // bAsc decides only the direction of the first key; the ThenBy chain stays ascending
            // in both branches.
            if (bAsc)
            {
                // The DevID, UnitID and ChlID tie-breakers give equal keys a fixed order, so the
                // rows do not shift between sorts.
                listChlSort = _listChl.OrderBy(table => table.Chl.TotalTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.Chl.TotalTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            // Returns a List built by ToList, separate from _listChl, so the caller must use the
            // returned list to get the new order.
            return listChlSort;
        }

        /// <summary>
        /// Orders by Chl.CCap, with the same direction rule and tie-breakers as SortByTotalTime.
        /// </summary>
        private List<ListChlItem> SortByCCap(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.Chl.CCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.Chl.CCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by Chl.DCap, with the same shape as SortByCCap but a different key.
        /// </summary>
        private List<ListChlItem> SortPriraLorCap(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.Chl.DCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.Chl.DCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by Chl.Cap, using the same tie-break chain.
        /// </summary>
        private List<ListChlItem> SortByCap(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.Chl.Cap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.Chl.Cap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by a value that ListChlItem.CapRate derives from the current _sysConfig.SysUnit,
        /// not by a stored field.
        /// </summary>
        private List<ListChlItem> SortByCapRate(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();
            if (bAsc)
            {
                // The key depends on _sysConfig.SysUnit as it is when the sort runs, so a sort
                // made after the unit setting changes can give a different order for the same
                // data.
                listChlSort = _listChl.OrderBy((table => table.CapRate(_sysConfig.SysUnit))).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending((table => table.CapRate(_sysConfig.SysUnit))).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by Chl.CEng, with the same direction rule and tie-breakers.
        /// </summary>
        private List<ListChlItem> SortByCEng(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.Chl.CEng).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.Chl.CEng).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by Chl.DEng, the energy counterpart of SortPriraLorCap.
        /// </summary>
        private List<ListChlItem> SortPriraLorEng(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.Chl.DEng).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.Chl.DEng).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by Chl.Eng, using the same tie-break chain.
        /// </summary>
        private List<ListChlItem> SortByEng(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.Chl.Eng).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.Chl.Eng).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by the item's own StepName rather than a Chl field. Strings use the default
        /// comparer, which compares by culture, and in ascending order null names come first.
        /// </summary>
        private List<ListChlItem> SortByStepName(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                // Channels with the same step name fall back to DevID, UnitID, ChlID order.
                listChlSort = _listChl.OrderBy(table => table.StepName).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.StepName).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by the item's SN string, with the same comparer and null handling as
        /// SortByStepName.
        /// </summary>
        private List<ListChlItem> SortBySn(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.SN).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                listChlSort = _listChl.OrderByDescending(table => table.SN).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        /// <summary>
        /// Orders by the item's Creator string, with the same comparer and null handling as
        /// SortByStepName.
        /// </summary>
        private List<ListChlItem> SortByCreator(bool bAsc)
        {
            List<ListChlItem> listChlSort = new List<ListChlItem>();

            if (bAsc)
            {
                listChlSort = _listChl.OrderBy(table => table.Creator).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                // In descending order, null creators come last, while equal creators still fall
                // back to ascending DevID, UnitID, ChlID.
                listChlSort = _listChl.OrderByDescending(table => table.Creator).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return listChlSort;
        }

        #endregion
        
    }

}
