using Common;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace AutoLine
{
    /// <summary>
    /// 预约校准工装: 一侧(左/右夹具)的校正通道与工装、万用表信息 (OrderTools 填写, 拉线校准时读取)
    /// </summary>
    public class PowerCaliInfo
    {
        /// <summary>
        /// 校正通道号 (1 起)
        /// </summary>
        public List<int> ChlList { get; set; } = new List<int>();

        /// <summary>
        /// 校准工装 IP
        /// </summary>
        public string calToolIP { get; set; } = string.Empty;

        /// <summary>
        /// 万用表 IP
        /// </summary>
        public string meterIP { get; set; } = string.Empty;

        /// <summary>
        /// 工装下位机号
        /// </summary>
        public List<int> calToolXWJNo { get; set; } = new List<int>();

        /// <summary>
        /// 万用表下位机号
        /// </summary>
        public int calMeterXWJNo { get; set; }

        public int LeftToolNum1 { get; set; }
        public int LeftToolNum2 { get; set; }
        public int RightToolNum1 { get; set; }
        public int RightToolNum2 { get; set; }

        /// <summary>
        /// 工装类型: "power" 校准工装, "pressure" 负压工装
        /// </summary>
        public string toolType { get; set; } = string.Empty;

        /// <summary>
        /// 工装预约状态
        /// </summary>
        public bool bReserveCali { get; set; }
    }

    /// <summary>
    /// 左右两侧的预约校准信息, 存于配置目录下的 PowerCali.json
    /// </summary>
    public class PowerCaliList
    {
        public PowerCaliInfo PowerCaliLeft { get; set; }
        public PowerCaliInfo PowerCaliRight { get; set; }

        private static string FilePath
        {
            get { return Path.Combine(BTS.ConfigDir(), "PowerCali.json"); }
        }

        /// <summary>
        /// 保存预约校准信息; null 不写
        /// </summary>
        public static void SaveCaliInfo(PowerCaliList list)
        {
            if (list == null)
            {
                return;
            }
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(list, Formatting.Indented));
        }

        /// <summary>
        /// 读预约校准信息; 文件不存在时返回空记录 (两侧为 null)
        /// </summary>
        public static PowerCaliList LoadCaliInfo()
        {
            if (!File.Exists(FilePath))
            {
                return new PowerCaliList();
            }
            return JsonConvert.DeserializeObject<PowerCaliList>(File.ReadAllText(FilePath)) ?? new PowerCaliList();
        }

        /// <summary>
        /// 读某工装的预约校准信息
        /// </summary>
        public static PowerCaliList LoadCaliInfo(int nFixID)
        {
            // SaveCaliInfo takes no fixture (MiniCell.VacuumMenu saves once per dialog), so one record serves every fixture
            return LoadCaliInfo();
        }
    }
}
