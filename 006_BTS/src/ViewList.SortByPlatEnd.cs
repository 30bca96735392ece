/*
 * Orders the form's channel rows by one chosen column, ascending or descending, for display in the
 * list view. Each sort method reads the shared _listChl field and picks one ListChlItem property
 * as its main key. Ties are then broken by Chl.DevID, Chl.UnitID and Chl.ChlID, always ascending.
 * Each method builds and returns a new List through ToList and never writes to _listChl, so the
 * caller must store or show the result itself. No call order is required among the methods.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Common;
using System.Resources;
using System.Runtime;
using System.Security.Permissions;

namespace BTS
{
    public partial class ViewList : Form
    {
        /// <summary>
        /// Source rows read by every sort method below. It must be assigned before any sort is
        /// called, because OrderBy on a null source throws ArgumentNullException. An empty list
        /// simply yields an empty result.
        /// </summary>
        private List<ListChlItem> _listChl;

        /// <summary>
        /// Sorts by StartTime, with bAsc choosing the direction of that key alone. For example,
        /// with StartTime 10:00 on DevID 3, 10:00 on DevID 1 and 09:00 on DevID 2, ascending gives
        /// 09:00/2, 10:00/1, 10:00/3.
        /// </summary>
        private List<ListChlItem> SortByStartTime(bool bAsc)
        {
            // This empty list is replaced in both branches, so it is never what gets returned. The
            // same holds in every sort method here.
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                // ThenBy refines the order only inside groups whose earlier keys are equal. LINQ
                // sorting is stable, so rows equal on all four keys keep their order from
                // _listChl.
                newListChl = _listChl.OrderBy(table => table.StartTime)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                // OrderByDescending flips only StartTime, while the device, unit and channel
                // tie-breaks stay ascending. The earlier example becomes 10:00/1, 10:00/3,
                // 09:00/2, not 10:00/3 first.
                newListChl = _listChl.OrderByDescending(table => table.StartTime)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            // A new list is returned, so reordering or clearing it does not change _listChl or the
            // order in which the next sort starts.
            return newListChl;
        }

        /// <summary>
        /// Sorts by TestName using the default comparer for its type. Rows with the same test name
        /// are grouped and then ordered by device, unit and channel, so one test's channels show up
        /// together in a fixed order.
        /// </summary>
        private List<ListChlItem> SortByTestName(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                // Ascending puts the smallest TestName first, as the default comparer judges it.
                newListChl = _listChl.OrderBy(table => table.TestName)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.TestName)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by OpenVolt, with equal readings falling back to the device, unit and channel
        /// order.
        /// </summary>
        private List<ListChlItem> SortByOpenVolt(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.OpenVolt)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.OpenVolt)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// PlatTime1, PlatCap1, PlatTime2, PlatCap2, PlatTime3 and PlatCap3 each have their own
        /// method of the same shape. A change to the tie-break order has to be made in all of them,
        /// and in the other sort methods, to keep the columns consistent.
        /// </summary>
        private List<ListChlItem> SortByPlatTime1(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.PlatTime1)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.PlatTime1)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by PlatCap1. In descending order the largest value comes first, and ties still run
        /// from the lowest DevID up.
        /// </summary>
        private List<ListChlItem> SortByPlatCap1(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.PlatCap1)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.PlatCap1)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by PlatTime2, with the same ascending tie-break chain.
        /// </summary>
        private List<ListChlItem> SortByPlatTime2(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.PlatTime2)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.PlatTime2)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }


        /// <summary>
        /// Sorts by PlatCap2, with bAsc deciding only the direction of that column.
        /// </summary>
        private List<ListChlItem> SortByPlatCap2(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.PlatCap2)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.PlatCap2)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by PlatTime3, with the same ascending tie-break chain.
        /// </summary>
        private List<ListChlItem> SortByPlatTime3(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.PlatTime3)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.PlatTime3)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by PlatCap3, with bAsc deciding only the direction of that column.
        /// </summary>
        private List<ListChlItem> SortByPlatCap3(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.PlatCap3)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.PlatCap3)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by EndVolt. It differs from SortByOpenVolt only in the key it reads.
        /// </summary>
        private List<ListChlItem> SortByEndVolt(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.EndVolt)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.EndVolt)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by EndCap. Equal values are ordered by DevID, then UnitID, then ChlID.
        /// </summary>
        private List<ListChlItem> SortByEndCap(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.EndCap)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                newListChl = _listChl.OrderByDescending(table => table.EndCap)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            return newListChl;
        }

        /// <summary>
        /// Sorts by EndTime, mirroring SortByStartTime. Rows with the same EndTime appear in
        /// device, unit and channel order in both directions.
        /// </summary>
        private List<ListChlItem> SortByEndTime(bool bAsc)
        {
            List<ListChlItem> newListChl = new List<ListChlItem>();

            if (bAsc)
            {
                newListChl = _listChl.OrderBy(table => table.EndTime)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            else
            {
                // Descending puts the latest EndTime first, while its tie-breaks stay ascending.
                newListChl = _listChl.OrderByDescending(table => table.EndTime)
                    .ThenBy(table => table.Chl.DevID)
                    .ThenBy(table => table.Chl.UnitID)
                    .ThenBy(table => table.Chl.ChlID)
                    .ToList();
            }
            // Returns the newly built list, leaving _listChl in its prior order.
            return newListChl;
        }
    }
}
