/*
 * Editor for the auxiliary CAN map of each channel, built on BusIndexMapWnd with its grid and
 * channel list. FillGrid loads the stored maps into rows, one row per channel. SaveMap parses each
 * row back, and ParseSampling and SamplingText convert the sampling list to and from text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 辅助 CAN 采样序号映射(aux_can_sampling_map): 每个通道的 CAN 总线序号, 及每路 CAN 的采样序号
    /// (写作 "CAN序号:采样序号,采样序号;..."); 保存写回数据库
    /// </summary>
    public class AuxCanSamplingIndexMapWnd : BusIndexMapWnd
    {
        public AuxCanSamplingIndexMapWnd(Client client) : base(client)
        {
        }

        /// <summary>
        /// Adds the CAN and sampling columns, then fills one row per stored map, writing the CAN
        /// list comma-joined and the sampling list through SamplingText.
        /// </summary>
        protected override void FillGrid()
        {
            _grid.Columns.Add("colCan", "CAN");
            _grid.Columns.Add("colSampling", Resource.auxChl);
            _grid.Columns["colSampling"].FillWeight = 200;
            foreach (AuxCanIndexMap map in MySql.GetListAuxCANBusIndexMap(SvrIP, _listChl))
            {
                _grid.Rows.Add(map.UnitID, map.ChlID, string.Join(",", map.ListCanBusIndex), SamplingText(map.ListCanSamplingIndex));
            }
        }

        protected override bool SaveMap(out string err)
        {
            err = string.Empty;
            List<AuxCanIndexMap> list = new List<AuxCanIndexMap>();
            // Row i is matched to channel i by position, so rows beyond the channel count are
            // ignored.
            for (int i = 0; i < _grid.Rows.Count && i < _listChl.Count; i++)
            {
                List<int> can;
                List<Tuple<int, List<int>>> sampling;
                // The first row that fails to parse stops the save and names its channel in err.
                // Nothing is written to the database in that case.
                if (!ParseList(_grid.Rows[i].Cells["colCan"].Value, out can) || !ParseSampling(Convert.ToString(_grid.Rows[i].Cells["colSampling"].Value), out sampling))
                {
                    err = string.Format("{0} {1}", Resource.chl, _listChl[i].ChlID);
                    return false;
                }
                list.Add(new AuxCanIndexMap
                {
                    DevUid = _listChl[i].DevUid,
                    UnitID = _listChl[i].UnitID,
                    ChlID = _listChl[i].ChlID,
                    ListCanBusIndex = can,
                    ListCanSamplingIndex = sampling,
                });
            }
            // The database is updated only after every row has parsed.
            MySql.UpdateAuxCANBusIndex(SvrIP, list);
            return true;
        }

        public static string SamplingText(List<Tuple<int, List<int>>> list)
        {
            // Inverse of ParseSampling: [(1,[1,2]),(2,[3])] becomes "1:1,2;2:3", and an empty list
            // gives "".
            return string.Join(";", list.Select(p => p.Item1 + ":" + string.Join(",", p.Item2)));
        }

        /// <summary>
        /// "1:1,2;2:3" → [(1,[1,2]),(2,[3])]; 空为空表; 格式不对时 false
        /// </summary>
        public static bool ParseSampling(string text, out List<Tuple<int, List<int>>> list)
        {
            list = new List<Tuple<int, List<int>>>();
            // Both the ASCII and the full-width semicolon separate entries, and empty entries are
            // dropped, so "1:1;;2:3" gives two entries and null text gives an empty list.
            foreach (string part in (text ?? "").Split(new[] { ';', '；' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = part.Split(':');
                int can;
                List<int> items;
                // Rejects an entry with no colon or more than one (such as "1:2:3"), a CAN number
                // that is not an integer or is negative, and an item list that ParseList refuses.
                if (kv.Length != 2 || !int.TryParse(kv[0].Trim(), out can) || can < 0 || !ParseList(kv[1], out items))
                {
                    return false;
                }
                list.Add(Tuple.Create(can, items));
            }
            return true;
        }
    }
}
