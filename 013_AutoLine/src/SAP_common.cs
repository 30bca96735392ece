using System;
using System.Web.Services;

namespace AutoLine
{
    /// <summary>
    /// 维护信息结构
    /// </summary>
    [Serializable]
    public class CellMaintainHttp
    {
        /// <summary>
        /// 公司名
        /// </summary>
        public string base_name { get; set; } = string.Empty;

        /// <summary>
        /// 厂区
        /// </summary>
        public string factory_name { get; set; } = string.Empty;

        /// <summary>
        /// 线别
        /// </summary>
        public string Line_no { get; set; } = string.Empty;

        /// <summary>
        /// 车间
        /// </summary>
        public string district { get; set; } = string.Empty;

        /// <summary>
        /// 供应商
        /// </summary>
        public string supplier_name { get; set; } = string.Empty;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string equipment_type { get; set; } = string.Empty;

        /// <summary>
        /// 工站编号
        /// </summary>
        public string equipment_range { get; set; } = string.Empty;

        /// <summary>
        /// 产品类型
        /// </summary>
        public string product_type { get; set; } = string.Empty;

        /// <summary>
        /// 设备资源代号(CEID)
        /// </summary>
        public string resource_no { get; set; } = string.Empty;
        
        /// <summary>
        /// 层号
        /// </summary>
        public string layer_no { get; set; } = string.Empty;

        /// <summary>
        /// 托盘编号
        /// </summary>
        public string tray_no { get; set; } = string.Empty;

        /// <summary>
        /// 通道号
        /// </summary>
        public string channel_no { get; set; } = string.Empty;

        /// <summary>
        /// 原因
        /// </summary>
        public string reason { get; set; } = string.Empty;

        /// <summary>
        /// 维护人
        /// </summary>
        public string maintainer { get; set; } = string.Empty;

        /// <summary>
        /// 对策
        /// </summary>
        public string measures { get; set; } = string.Empty;

        /// <summary>
        /// 处理人
        /// </summary>
        public string handler { get; set; } = string.Empty;

        /// <summary>
        /// 维护开始时间0
        /// </summary>
        public string maintain_str_time { get; set; } = string.Empty;

        /// <summary>
        /// 维护结束时间1
        /// </summary>
        public string maintain_end_time { get; set; } = string.Empty;

        /// <summary>
        /// 维护时长
        /// </summary>
        public string maintain_time { get; set; } = string.Empty;

        /// <summary>
        /// 维护状态
        /// </summary>
        public string maintain_status { get; set; } = string.Empty;
    }

    /// <summary>
    /// 复工信息结构
    /// </summary>
    [Serializable]
    public class CellUseRateHttp
    {
        /// <summary>
        /// 公司名
        /// </summary>
        public string base_name { get; set; } = string.Empty;

        /// <summary>
        /// 厂区
        /// </summary>
        public string factory_name { get; set; } = string.Empty;

        /// <summary>
        /// 线别
        /// </summary>
        public string Line_no { get; set; } = string.Empty;

        /// <summary>
        /// 车间
        /// </summary>
        public string district { get; set; } = string.Empty;

        /// <summary>
        /// 供应商
        /// </summary>
        public string supplier_name { get; set; } = string.Empty;
        
        /// <summary>
        /// 设备类型
        /// </summary>
        public string equipment_type { get; set; } = string.Empty;

        /// <summary>
        /// 工站编号
        /// </summary>
        public string equipment_range { get; set; } = string.Empty;
        
        /// <summary>
        /// 产品类型
        /// </summary>
        public string product_type { get; set; } = string.Empty;

        /// <summary>
        /// 设备资源代号(CEID)
        /// </summary>
        public string resource_no { get; set; } = string.Empty;

        /// <summary>
        /// 层号
        /// </summary>
        public string layer_no { get; set; } = string.Empty;

        /// <summary>
        /// 托盘编号
        /// </summary>
        public string tray_no { get; set; } = string.Empty;

        /// <summary>
        /// 通道号
        /// </summary>
        public string channel_no { get; set; } = string.Empty;

        /// <summary>
        /// 充电开始时间
        /// </summary>
        public string begin_time { get; set; } = string.Empty;

        /// <summary>
        /// 充电结束时间
        /// </summary>
        public string end_time { get; set; } = string.Empty;
        
        /// <summary>
        /// 充电时长
        /// </summary>
        public string duration { get; set; } = string.Empty;
        
        /// <summary>
        /// 状态
        /// </summary>
        public string state { get; set; } = string.Empty;
    }

    /// <summary>
    /// 报警信息结构
    /// </summary>
    [Serializable]
    public class CellAlarmHttp
    {
        /// <summary>
        /// 公司名
        /// </summary>
        public string base_name { get; set; } = string.Empty;

        /// <summary>
        /// 厂区
        /// </summary>
        public string factory_name { get; set; } = string.Empty;

        /// <summary>
        /// 线别
        /// </summary>
        public string Line_no { get; set; } = string.Empty;

        /// <summary>
        /// 车间
        /// </summary>
        public string district { get; set; } = string.Empty;

        /// <summary>
        /// 供应商
        /// </summary>
        public string supplier_name { get; set; } = string.Empty;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string equipment_type { get; set; } = string.Empty;
        
        /// <summary>
        /// 工站编号
        /// </summary>
        public string equipment_range { get; set; } = string.Empty;

        /// <summary>
        /// 产品类型
        /// </summary>        
        public string product_type { get; set; } = string.Empty;
        
        /// <summary>
        /// 设备资源代号(CEID)
        /// </summary>        
        public string resource_no { get; set; } = string.Empty;

        /// <summary>
        /// 层号
        /// </summary>        
        public string layer_no { get; set; } = string.Empty;

        /// <summary>
        /// 托盘编号
        /// </summary>        
        public string tray_no { get; set; } = string.Empty;

        /// <summary>
        /// 通道号
        /// </summary>        
        public string channel_no { get; set; } = string.Empty;

        /// <summary>
        /// 报警时间
        /// </summary>        
        public string alarm_time { get; set; } = string.Empty;

        /// <summary>
        /// 报警描述
        /// </summary>        
        public string alarm_description { get; set; } = string.Empty;
    }

    /// <summary>
    /// 复工信息结构(负压检漏仪)
    /// </summary>
    [Serializable]
    public class NegativePressLeakRate
    {
        /// <summary>
        /// 公司名
        /// </summary>
        public string base_name { get; set; } = string.Empty;

        /// <summary>
        /// 厂区
        /// </summary>
        public string factory_name { get; set; } = string.Empty;

        /// <summary>
        /// 线别
        /// </summary>
        public string Line_no { get; set; } = string.Empty;

        /// <summary>
        /// 车间
        /// </summary>
        public string district { get; set; } = string.Empty;

        /// <summary>
        /// 供应商
        /// </summary>
        public string supplier_name { get; set; } = string.Empty;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string equipment_type { get; set; } = string.Empty;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string loap_type { get; set; } = string.Empty;
        
        /// <summary>
        /// 产品类型
        /// </summary>
        public string product_type { get; set; } = string.Empty;

        /// <summary>
        /// 设备资源代号(CEID)
        /// </summary>
        public string resource_no { get; set; } = string.Empty;

        /// <summary>
        /// 层号
        /// </summary>
        public string layer_no { get; set; } = string.Empty;

        /// <summary>
        /// 托盘编号
        /// </summary>
        public string tray_no { get; set; } = string.Empty;

        /// <summary>
        /// 托盘ID
        /// </summary>
        public string tray_ID { get; set; } = string.Empty;

        /// <summary>
        /// 检漏开始时间
        /// </summary>
        public string leakr_start_time { get; set; } = string.Empty;
        
        /// <summary>
        /// 检漏结束时间
        /// </summary>
        public string leakr_end_time { get; set; } = string.Empty;

        /// <summary>
        /// 检漏执行时间
        /// </summary>
        public string leakr_execution_time { get; set; } = string.Empty;

        /// <summary>
        /// 起始压力
        /// </summary>
        public string start_pressure { get; set; } = string.Empty;
        
        /// <summary>
        /// 截至压力
        /// </summary>
        public string end_pressure { get; set; } = string.Empty;
        
        /// <summary>
        /// 检漏值
        /// </summary>
        public string leakr { get; set; } = string.Empty;
        
        /// <summary>
        /// 检漏结果
        /// </summary>
        public string Test_result { get; set; } = string.Empty;
        
        /// <summary>
        /// 判定
        /// </summary>
        public string detection { get; set; } = string.Empty;
    }

    /// <summary>
    /// 设备校准记录查询
    /// </summary>
    [Serializable]
    public class ToolCaliRecord
    {
        /// <summary>
        /// 公司名
        /// </summary>
        public string base_name { get; set; } = string.Empty;

        /// <summary>
        /// 厂区名
        /// </summary>
        public string factory_name { get; set; } = string.Empty;

        /// <summary>
        /// 线别
        /// </summary>
        public string Line_no { get; set; } = string.Empty;

        /// <summary>
        /// 车间
        /// </summary>
        public string district { get; set; } = string.Empty;

        /// <summary>
        /// 供应商
        /// </summary>
        public string supplier_name { get; set; } = string.Empty;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string container_type { get; set; } = string.Empty;

        /// <summary>
        /// 工装编号
        /// </summary>
        public string container_no { get; set; } = string.Empty;
        
        /// <summary>
        /// 资源Name
        /// </summary>
        public string resource_no { get; set; } = string.Empty;

        /// <summary>
        /// Layer层号
        /// </summary>
        public string layer_no { get; set; } = string.Empty;

        /// <summary>
        /// Tray托盘ID
        /// </summary>
        public string tray_no { get; set; } = string.Empty;

        /// <summary>
        /// 订单类型
        /// </summary>
        public string container_order_type { get; set; } = string.Empty;

        /// <summary>
        /// 任务开始时间
        /// </summary>
        public string container_begin_time { get; set; } = string.Empty;
        
        /// <summary>
        /// 任务结束时间
        /// </summary>
        public string container_end_time { get; set; } = string.Empty;
        
        /// <summary>
        /// 任务执行时间
        /// </summary>
        public string Container_task_time { get; set; } = string.Empty;
        
        /// <summary>
        /// 判定结果
        /// </summary>
        public string container_test_result { get; set; } = string.Empty;
        
        /// <summary>
        /// 备注
        /// </summary>
        public string Explain { get; set; } = string.Empty;        
    }

    /// <summary>
    /// 版本换更记录结构
    /// </summary>
    [Serializable]
    public class VersionRecord
    {
        /// <summary>
        /// 公司名
        /// </summary>
        public string base_name { get; set; } = string.Empty;

        /// <summary>
        /// 厂区名
        /// </summary>
        public string factory_name { get; set; } = string.Empty;

        /// <summary>
        /// 线别
        /// </summary>
        public string Line_no { get; set; } = string.Empty;

        /// <summary>
        /// 车间
        /// </summary>
        public string district { get; set; } = string.Empty;

        /// <summary>
        /// 供应商
        /// </summary>
        public string supplier_name { get; set; } = string.Empty;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string equipment_type { get; set; } = string.Empty;       

        /// <summary>
        /// 工站编号
        /// </summary>
        public string equipment_range { get; set; } = string.Empty;
        
        /// <summary>
        /// 设备CEID
        /// </summary>
        public string resource_no { get; set; } = string.Empty;

        /// <summary>
        /// 标识(主机/从机)
        /// </summary>
        public string sort { get; set; } = string.Empty;

        /// <summary>
        /// 软件名称
        /// </summary>
        public string software_name { get; set; } = string.Empty;
        
        /// <summary>
        /// 软件版本
        /// </summary>
        public string software_version { get; set; } = string.Empty;

        /// <summary>
        /// 变更时间
        /// </summary>
        public string Change_time { get; set; } = string.Empty;

        /// <summary>
        /// 变更操作员
        /// </summary>
        public string change_user { get; set; } = string.Empty;
    }
}
