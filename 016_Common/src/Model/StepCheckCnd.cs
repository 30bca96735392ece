/*
 * Bundles the inputs a step check needs into one object, so they can be passed through the check
 * code together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepCheckCnd
    {
        /// <summary>
        /// Leaves ListParalRange as an empty list, and the map lists, SysSet, Dev and Other as
        /// null.
        /// </summary>
        public StepCheckCnd() { }
        /// <summary>
        /// 工步检查的条件, 参数次序同调用处: 通道并联量程、电流量程、电压量程、有无辅助通道、辅助电压/温度量程、
        /// 系统设置、是否工步重置、设备类型、设备、外部转换器映射、总线序号映射、辅助CAN映射、是否启动
        /// </summary>
        public StepCheckCnd(List<float> listParalRange, float currRange, int voltRange, bool haveAux, int auxVoltRange, int auxTempRange, SystemSet sysSet, bool bStepReset, DevType.type devType, Device dev, List<AdapterMapItem> listAdapterMap, List<BusIndexMap> listBusIndexMap, List<AuxCanIndexMap> listAuxCanIndexMap, bool bStart, object other = default(object))
        {
            // A null parallel range list becomes an empty one, so ListParalRange is non-null after
            // construction. The three map lists, SysSet and Dev are stored as given and may be
            // null.
            ListParalRange = listParalRange ?? new List<float>();
            CurrRange = currRange;
            VoltRange = voltRange;
            HaveAux = haveAux;
            AuxVoltRange = auxVoltRange;
            AuxTempRange = auxTempRange;
            SysSet = sysSet;
            IsStepReset = bStepReset;
            DevType = devType;
            Dev = dev;
            ListAdapterMap = listAdapterMap;
            ListBusIndexMap = listBusIndexMap;
            ListAuxCanIndexMap = listAuxCanIndexMap;
            IsStart = bStart;
            // Other defaults to null when the caller leaves it out.
            Other = other;
        }
        public List<float> ListParalRange = new List<float>();
        public float CurrRange;
        public int VoltRange;
        public bool HaveAux;
        public int AuxVoltRange;
        public int AuxTempRange;
        public SystemSet SysSet;
        public bool IsStepReset;
        public DevType.type DevType;
        public Device Dev;
        public List<AdapterMapItem> ListAdapterMap;
        public List<BusIndexMap> ListBusIndexMap;
        public List<AuxCanIndexMap> ListAuxCanIndexMap;
        public bool IsStart;
        public object Other;
    }
}
