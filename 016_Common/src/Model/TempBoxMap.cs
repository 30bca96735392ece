/*
 * Groups temperature-box map items in lists under a string key, by default "unit-channel", so
 * several items can share a key. AddMap files an item under its key, LookForChl scans every list
 * for the unit's channel, and DelMap removes items by unit and channel and drops lists that become
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class TempBoxMap
    {
        /// <summary>温箱映射: 键(TempBoxMapItem.Key, 缺省为 "单元-通道") → 映射项</summary>
        public Dictionary<string, List<TempBoxMapItem>> DicMap = new Dictionary<string, List<TempBoxMapItem>>();

        private static string KeyOf(TempBoxMapItem item)
        {
            // An empty Key falls back to the IDs: unit 2, channel 5 gives "2-5".
            return string.IsNullOrEmpty(item.Key) ? string.Format("{0}-{1}", item.UnitID, item.ChlID) : item.Key;
        }

        public void AddMap(TempBoxMapItem item)
        {
            string key = KeyOf(item);
            List<TempBoxMapItem> list;
            if (!DicMap.TryGetValue(key, out list)) DicMap[key] = list = new List<TempBoxMapItem>();
            list.Add(item);
        }

        /// <summary>通道所在的映射项(通道号相同, 或落在起止通道内)</summary>
        public TempBoxMapItem LookForChl(byte unitID, int chlID)
        {
            // Returns the first match in dictionary order. A range counts only when EndChlID is
            // positive and not below StartChlID; start 1, end 8 covers channel 5.
            return DicMap.Values.SelectMany(l => l).FirstOrDefault(m => m.UnitID == unitID
                && (m.ChlID == chlID || (m.EndChlID >= m.StartChlID && m.EndChlID > 0 && chlID >= m.StartChlID && chlID <= m.EndChlID)));
        }

        public void DelMap(int unitID, int chlID)
        {
            // Keys are copied first because removing an emptied list from DicMap while enumerating
            // its own key collection would throw.
            foreach (string key in DicMap.Keys.ToList())
            {
                // Only an exact ChlID match is removed, not a channel inside a range, and matching
                // items under custom keys are removed too.
                DicMap[key].RemoveAll(m => m.UnitID == unitID && m.ChlID == chlID);
                if (DicMap[key].Count == 0) DicMap.Remove(key);
            }
        }
        public enum Action
        {
            Close,
            设置,
            取消,
            New,
            add,
        }
        public enum Result
        {
        }
    }
}
