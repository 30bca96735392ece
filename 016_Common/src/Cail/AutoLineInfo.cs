using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// 自动线交给校准窗口的一个校准任务: 任务号 (夹具), 中位机、工装与万用表的地址,
    /// 参与校准的通道与工装下位机号
    /// </summary>
    public class AutoLineInfo
    {
        public int FixID { get; set; }
        public string strDevIP { get; set; }
        public List<Channel> listChannel { get; set; } = new List<Channel>();
        public string strToolIP { get; set; }
        public List<int> ListToolwjID { get; set; } = new List<int>();
        /// <summary>
        /// 万用表 IP
        /// </summary>
        public string multimIP { get; set; }
        public int caliMainAuxChl { get; set; }
        public SystemSet.StartMode StartModee { get; set; }
        /// <summary>
        /// 设备在夹具设备表中的位置 (从1起: 1 左, 2 右)
        /// </summary>
        public int LayerID { get; set; }
    }
}
