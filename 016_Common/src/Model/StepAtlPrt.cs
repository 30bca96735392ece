/*
 * Compares and exports advanced protection settings by reflection. AllParams flattens each
 * AtlPrtWhole section of Atl into string parameters keyed "Section.Param". FindDifference matches
 * these keys between two instances to collect changed values, and GetSendKafkaData lists the ones
 * that are set. Both public methods create their output lists when null and append without
 * clearing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepAtlPrt
    {
        // 各保护段(StepAtlPrtItem 中 AtlPrtWhole 类型的字段)与段内的参数(string 字段), 按声明顺序编号
        private IEnumerable<Tuple<int, int, string, string>> AllParams()
        {
            // A null Atl yields nothing. A null section is skipped, so its parameters look unset.
            if (Atl == null) yield break;
            var sections = typeof(StepAtlPrtItem).GetFields().Where(f => f.FieldType == typeof(AtlPrtWhole)).ToList();
            for (int s = 0; s < sections.Count; s++)
            {
                var section = sections[s].GetValue(Atl);
                if (section == null) continue;
                var fields = typeof(AtlPrtWhole).GetFields().Where(f => f.FieldType == typeof(string)).ToList();
                for (int p = 0; p < fields.Count; p++)
                    yield return Tuple.Create(s, p, sections[s].Name + "." + fields[p].Name, (string)fields[p].GetValue(section));
            }
        }

        /// <summary>与修改后的保护比较: 变了的参数记入 listChange(原值、新值), 并作为发给 TOM 的数据记入 listKafka</summary>
        public void FindDifference(StepAtlPrt newPrt, SysConfigParam sysConfig, ref List<ChangeInfoPrt> listChange, ref List<KafkaHelper.ToTOMData> listKafka)
        {
            if (listChange == null) listChange = new List<ChangeInfoPrt>();
            if (listKafka == null) listKafka = new List<KafkaHelper.ToTOMData>();
            // The keys are unique because section and parameter names are field names.
            var old = AllParams().ToDictionary(p => p.Item3, p => p.Item4);
            // Only parameters present in newPrt are walked. A section set here but null in newPrt
            // is therefore not reported.
            foreach (var p in newPrt.AllParams())
            {
                string oldValue;
                // A key missing from the old settings leaves oldValue null. Null and empty count
                // as equal, so only a real change of text is recorded.
                old.TryGetValue(p.Item3, out oldValue);
                if ((oldValue ?? "") == (p.Item4 ?? "")) continue;
                double o, n;
                // Text that fails to parse leaves 0. For example, old "4.2" and new "4.25" record
                // 4.2 and 4.25, while a non-numeric old value records 0.
                double.TryParse(oldValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out o);
                double.TryParse(p.Item4, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out n);
                string[] names = p.Item3.Split('.');
                // The section name must be a StepChangeType member and the parameter name a
                // PrtChangeType member. Otherwise Enum.Parse throws.
                listChange.Add(new ChangeInfoPrt
                {
                    stepType = (StepChangeInfo.StepChangeType)Enum.Parse(typeof(StepChangeInfo.StepChangeType), names[0]),
                    prtType = (StepChangeInfo.PrtChangeType)Enum.Parse(typeof(StepChangeInfo.PrtChangeType), names[1]),
                    OriginalValue = o,
                    ModifyValue = n
                });
                listKafka.Add(new KafkaHelper.ToTOMData { paramKey = p.Item3, balance = p.Item4 });
            }
        }

        /// <summary>已设定的全部保护参数, 作为发给 TOM 的数据</summary>
        public void GetSendKafkaData(ref List<KafkaHelper.ToTOMData> listKafka)
        {
            if (listKafka == null) listKafka = new List<KafkaHelper.ToTOMData>();
            foreach (var p in AllParams())
                if (!string.IsNullOrEmpty(p.Item4)) listKafka.Add(new KafkaHelper.ToTOMData { paramKey = p.Item3, balance = p.Item4 });
        }
        public StepAtlPrtItem Atl = new StepAtlPrtItem();
        public List<string> ListFlow = new List<string>();
    }
}
