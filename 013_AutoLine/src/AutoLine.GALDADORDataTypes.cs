/*
 * Translates an export field enum value into what an export needs: a column name for a given data
 * layer, a localized header text, and a per-layer export data type. GetFieldNameGALDADOR takes a
 * field and a layer and passes the field to that layer's name lookup; the step-setting lookup is
 * the one defined above it. FieldText picks header text without regard to layer, and five
 * data-type methods each cover one layer. Every method is a switch with no shared state, so calls
 * can come in any order. Unlisted values fall to a default (an empty string for names and text,
 * String for types) rather than raising an error.
 */
using Common;
using Bramedor.BTS.Service;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Data.SqlClient;
using CommonCtrl;
using System.Windows.Forms;
using Microsoft.Win32;
using AutoLineLogistics;

namespace AutoLine
{
    //整机方案
    public partial class AutoLine
    {
        //设置计算的字段名
        private string GetStepSetFieldNameGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // Column name for the step-setting layer. The result starts empty, so any field not in
            // the switch below, such as CycleID or ccap, comes back as an empty string. No
            // exception is raised, so an empty name is the only sign that the field has no column
            // in this layer.
            string fieldName = string.Empty;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    fieldName = "chl_id";                            //通道ID
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    fieldName = "computer_name";                     //上位机名字
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    fieldName = "test_id";                           //测试ID
                    break;
                // Data_No maps to the seq_id column here. The separate seqID enum value has no
                // case in this method and yields an empty string, so Data_No is the value that
                // addresses the sequence column of this layer.
                case ExportFieldTypeGALDADOR.Data_No:
                    fieldName = "seq_id";                            //序列ID
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    fieldName = "barcode";                           //条码号
                    break;
                case ExportFieldTypeGALDADOR.StepID:
                    fieldName = "step_id";                           //stepID
                    break;
                case ExportFieldTypeGALDADOR.StepType:
                    fieldName = "step_type";                       //步次名字
                    break;
                case ExportFieldTypeGALDADOR.StepTime:
                    fieldName = "step_time";                      //步次持续
                    break;
                case ExportFieldTypeGALDADOR.volt:
                    fieldName = "voltage";                         //电压
                    break;
                case ExportFieldTypeGALDADOR.curr:
                    fieldName = "current";                         //电流
                    break;
                case ExportFieldTypeGALDADOR.pow:
                    fieldName = "power";                           //功率
                    break;
                // StartTime and EndTime resolve to the columns test_start_time and test_end_time.
                // An edit to either string changes which column every StepSet lookup for these
                // fields reads.
                case ExportFieldTypeGALDADOR.StartTime:
                    fieldName = "test_start_time";                   //步次开始时间
                    break;
                case ExportFieldTypeGALDADOR.EndTime:
                    fieldName = "test_end_time";                     //步次结束时间
                    break;
                case ExportFieldTypeGALDADOR.Remark:
                    fieldName = "remark";                          //备注
                    break;
                // batterySn is read from the pn_code column. The enum name and the column name
                // differ, so searching for one alone will not find the other.
                case ExportFieldTypeGALDADOR.batterySn:
                    fieldName = "pn_code";                         //机号
                    break;
                // StartStepID has a column in this layer but no case in FieldText, so a header
                // built from FieldText for it comes out empty.
                case ExportFieldTypeGALDADOR.StartStepID:
                    fieldName = "start_step_id";
                    break;
            }
            // Returns the chosen column, or string.Empty when t matched no case.
            return fieldName;
        }

        //获取字段名
        private string GetFieldNameGALDADOR(ExportFieldTypeGALDADOR t, ExportLayerTypeGALDADOR layer)
        {
            // Column name for a field within a layer. The layer is checked first and the layer's
            // own lookup decides the column, so the column a field gets depends on which lookup
            // runs. Example: (Remark, StepSet) goes to GetStepSetFieldNameGALDADOR and returns
            // "remark". (CycleID, StepSet) reaches the same method, matches no case there and
            // returns "". A layer value not listed below leaves fieldName empty without calling
            // any lookup.
            string fieldName = string.Empty;
            switch (layer)
            {
                case ExportLayerTypeGALDADOR.CycleLayer:
                    fieldName = GetCycleFieldNameGALDADOR(t);
                    break;
                case ExportLayerTypeGALDADOR.StepLayer:
                    fieldName = GetStepFieldNameGALDADOR(t);
                    break;
                case ExportLayerTypeGALDADOR.RecordLayer:
                    fieldName = GetRecordFieldNameGALDADOR(t);
                    break;
                case ExportLayerTypeGALDADOR.Log:
                    fieldName = GetLogFieldNameGALDADOR(t);
                    break;
                // The StepSet branch uses GetStepSetFieldNameGALDADOR defined above, so any field
                // that method does not list, for example ccap or CycleID, yields an empty name
                // through this path too.
                case ExportLayerTypeGALDADOR.StepSet:
                    fieldName = GetStepSetFieldNameGALDADOR(t);
                    break;
                case ExportLayerTypeGALDADOR.ChlStatus:
                    fieldName = GetChlStatusFieldNameGALDADOR(t);
                    break;
            }
            // The result is empty both when the layer has no case and when the layer's lookup does
            // not know the field. The return value alone cannot tell these two cases apart.
            return fieldName;
        }

        //获取显示的文本
        private string FieldText(ExportFieldTypeGALDADOR t)
        {
            // Header text for a field, read from a Common.Resource.Resource property on each call.
            // The layer plays no part, so a field gets the same header in every layer. Fields
            // without a case, StartStepID among them, return an empty string.
            string fieldText = string.Empty;
            switch (t)
            {
                // Chl takes the combined device-unit-channel text, while ChlId further down takes
                // the plain channel ID text. They are distinct fields with distinct headers and
                // distinct typing: Chl is String in the cycle, step, record and log layers, and
                // ChlId is Int32 in the channel-status layer.
                case ExportFieldTypeGALDADOR.Chl:
                    fieldText = Common.Resource.Resource.devUnitChll;  //设备单元通道
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    fieldText = Common.Resource.Resource.CellBarCode;    //条码号
                    break;
                case ExportFieldTypeGALDADOR.CycleID:
                    fieldText = Common.Resource.Resource.cycleID;         //循环号
                    break;
                case ExportFieldTypeGALDADOR.ccap:
                    fieldText = Common.Resource.Resource.ccap;                   //充电容量
                    break;
                case ExportFieldTypeGALDADOR.dcap:
                    fieldText = Common.Resource.Resource.dchgCap;                  //放电容量
                    break;
                case ExportFieldTypeGALDADOR.ceng:
                    fieldText = Common.Resource.Resource.ceng;                 //充电能量
                    break;
                case ExportFieldTypeGALDADOR.deng:
                    fieldText = Common.Resource.Resource.deng;                    //放电能量
                    break;
                case ExportFieldTypeGALDADOR.StepIndex:
                    fieldText = Common.Resource.Resource.stepIndex;              //步次索引
                    break;
                case ExportFieldTypeGALDADOR.RealStepNo:
                    fieldText = Common.Resource.Resource.RealStepNo;             //真步次号
                    break;
                case ExportFieldTypeGALDADOR.StepType:
                    fieldText = Common.Resource.Resource.stepName;               //步次名字
                    break;
                case ExportFieldTypeGALDADOR.StepTime:
                    fieldText = Common.Resource.Resource.stepTime;               //步次时间
                    break;
                case ExportFieldTypeGALDADOR.startVolt:
                    fieldText = Common.Resource.Resource.startVolt;          //开始电压
                    break;
                case ExportFieldTypeGALDADOR.endVolt:
                    fieldText = Common.Resource.Resource.endVolt;                //结束电压
                    break;
                case ExportFieldTypeGALDADOR.EndTemp:
                    fieldText = Common.Resource.Resource.endTemp;                //结束温度
                    break;
                case ExportFieldTypeGALDADOR.seqID:
                    fieldText = Common.Resource.Resource.seqID;               //序列ID
                    break;
                case ExportFieldTypeGALDADOR.RecordID:
                    fieldText = Common.Resource.Resource.recordID;           //记录ID
                    break;
                case ExportFieldTypeGALDADOR.recordTime:
                    fieldText = Common.Resource.Resource.record_time;            //记录时间 
                    break;
                case ExportFieldTypeGALDADOR.TotalTime:
                    fieldText = Common.Resource.Resource.totalTime;               //总计时
                    break;
                case ExportFieldTypeGALDADOR.volt:
                    fieldText = Common.Resource.Resource.volt;                   //电压值
                    break;
                case ExportFieldTypeGALDADOR.curr:
                    fieldText = Common.Resource.Resource.curr;                  //电流值
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    fieldText = Common.Resource.Resource.cap;                      //容量值
                    break;
                case ExportFieldTypeGALDADOR.eng:
                    fieldText = Common.Resource.Resource.eng;                   //能量值
                    break;
                case ExportFieldTypeGALDADOR.pow:
                    fieldText = Common.Resource.Resource.pow;                   //功率值
                    break;
                case ExportFieldTypeGALDADOR.absTime:
                    fieldText = Common.Resource.Resource.absTime;            //绝对时间
                    break;
                case ExportFieldTypeGALDADOR.AuxTemp:
                    fieldText = Common.Resource.Resource.auxTemp;           //辅温值
                    break;
                case ExportFieldTypeGALDADOR.ProcessName:
                    fieldText = Common.Resource.Resource.process_name;           //工序名称
                    break;
                case ExportFieldTypeGALDADOR.StartTime:
                    fieldText = Common.Resource.Resource.beginTime;               //开始时间
                    break;
                case ExportFieldTypeGALDADOR.EndTime:
                    fieldText = Common.Resource.Resource.endTime;           //结束时间
                    break;
                case ExportFieldTypeGALDADOR.Remark:
                    fieldText = Common.Resource.Resource.remark;                //备注
                    break;
                case ExportFieldTypeGALDADOR.start_current:
                    fieldText = Common.Resource.Resource.startCurr;                         //起始电流
                    break;
                case ExportFieldTypeGALDADOR.end_current:
                    fieldText = Common.Resource.Resource.endCurr;                 //终止电流
                    break;
                case ExportFieldTypeGALDADOR.UploadTime:
                    fieldText = Common.Resource.Resource.UploadTime;         //数据上传时间
                    break;
                case ExportFieldTypeGALDADOR.StepFileName:
                    fieldText = Common.Resource.Resource.stepFileName;          //步次文件名
                    break;
                case ExportFieldTypeGALDADOR.DevId:
                    fieldText = Common.Resource.Resource.devID;                  //设备ID
                    break;
                case ExportFieldTypeGALDADOR.UnitId:
                    fieldText = Common.Resource.Resource.unitID;                  //单元ID
                    break;
                case ExportFieldTypeGALDADOR.ChlId:
                    fieldText = Common.Resource.Resource.chlID;                  //通道ID
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    fieldText = Common.Resource.Resource.testID;           //测试ID
                    break;
                // Total_chg_capacity_of_test and its three siblings are separate enum values from
                // TotalChgCap, TotalDChgCap, TotalChgEng and TotalDChgEng further down. Each group
                // has its own resource keys. The first group gets a type in the record layer
                // lookup, the second in the channel-status lookup, and both groups are Float
                // there.
                case ExportFieldTypeGALDADOR.Total_chg_capacity_of_test:
                    fieldText = Common.Resource.Resource.Total_chg_capacity_of_test;               //总充电容量
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_capacity_of_test:
                    fieldText = Common.Resource.Resource.Total_Dchg_capacity_of_test;              //总放电容量
                    break;
                case ExportFieldTypeGALDADOR.Total_chg_energy_of_test:
                    fieldText = Common.Resource.Resource.Total_chg_energy_of_test;                   //总充电能量
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_energy_of_test:
                    fieldText = Common.Resource.Resource.Total_Dchg_energy_of_test;              //总放电能量
                    break;
                case ExportFieldTypeGALDADOR.AuxVolt:
                    fieldText = Common.Resource.Resource.auxVolt;                                //辅压
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    fieldText = Common.Resource.Resource.ComputerName;                                  //上位机名
                    break;
                case ExportFieldTypeGALDADOR.batterySn:
                    fieldText = Common.Resource.Resource.batterySn;                //机号
                    break;
                case ExportFieldTypeGALDADOR.CurSet:
                    fieldText = Common.Resource.Resource.currSetvalue;                         //电流设定值
                    break;
                case ExportFieldTypeGALDADOR.VolSet:
                    fieldText = Common.Resource.Resource.VoltSetValue;                       //电压设定值
                    break;
                case ExportFieldTypeGALDADOR.LocalIP:
                    fieldText = Common.Resource.Resource.LocalIP;                          //IP地址
                    break;
                case ExportFieldTypeGALDADOR.SystemStatus:
                    fieldText = Common.Resource.Resource.sysState;              //系统状态
                    break;
                case ExportFieldTypeGALDADOR.SolutionName:
                    fieldText = Common.Resource.Resource.Testschname;           //方案名
                    break;
                case ExportFieldTypeGALDADOR.ProjectName:
                    fieldText = Common.Resource.Resource.Testprojname;          //项目名
                    break;
                case ExportFieldTypeGALDADOR.ProjectNO:
                    fieldText = Common.Resource.Resource.Testprojno;            //项目号
                    break;
                case ExportFieldTypeGALDADOR.StepID:
                    fieldText = Common.Resource.Resource.stepID;                 //步次ID
                    break;
                case ExportFieldTypeGALDADOR.CycleCount:
                    fieldText = Common.Resource.Resource.cycleCount;              //小循环号
                    break;
                case ExportFieldTypeGALDADOR.BtsSysState:
                    fieldText = Common.Resource.Resource.Chargesysstat;           //机台状态
                    break;
                case ExportFieldTypeGALDADOR.BtsRunMode:
                    fieldText = Common.Resource.Resource.Chargeopermode;          //运行模式
                    break;
                case ExportFieldTypeGALDADOR.BtsControlMode:
                    fieldText = Common.Resource.Resource.Chargeconmode;          //控制模式
                    break;
                // TotalCap and TotalEng carry no charge or discharge split. They sit next to the
                // four split totals and are also Float in the channel-status layer.
                case ExportFieldTypeGALDADOR.TotalCap:
                    fieldText = Common.Resource.Resource.totalCap;             //总容量
                    break;
                case ExportFieldTypeGALDADOR.TotalEng:
                    fieldText = Common.Resource.Resource.totalEng;              //总能量
                    break;
                case ExportFieldTypeGALDADOR.TotalChgCap:
                    fieldText = Common.Resource.Resource.totalChgCap;            //总充电容量
                    break;
                case ExportFieldTypeGALDADOR.TotalDChgCap:
                    fieldText = Common.Resource.Resource.totalDChgCap;          //总放电容量
                    break;
                case ExportFieldTypeGALDADOR.TotalChgEng:
                    fieldText = Common.Resource.Resource.totalChgEng;            //总充电能量
                    break;
                case ExportFieldTypeGALDADOR.TotalDChgEng:
                    fieldText = Common.Resource.Resource.totalDChgEng;          //总放电能量
                    break;
                case ExportFieldTypeGALDADOR.MaxAuxVol:
                    fieldText = Common.Resource.Resource.auxMaxVolt;            //辅压最大值
                    break;
                case ExportFieldTypeGALDADOR.MinAuxVol:
                    fieldText = Common.Resource.Resource.auxMinVolt;            //辅压最小值
                    break;
                case ExportFieldTypeGALDADOR.MaxAuxTemp:
                    fieldText = Common.Resource.Resource.auxMaxTemp;            //辅温最大值
                    break;
                case ExportFieldTypeGALDADOR.MinAuxTemp:
                    fieldText = Common.Resource.Resource.auxMinTemp;            //辅温最小值
                    break;
                case ExportFieldTypeGALDADOR.CycleGroupNo:
                    fieldText = Common.Resource.Resource.CycleGroupNo;          //循环组号
                    break;
                // DateTime here is a member of the field enum, not System.DateTime. It takes the
                // generic time text, and only the log layer lookup assigns it a type.
                case ExportFieldTypeGALDADOR.DateTime:
                    fieldText = Common.Resource.Resource.time;                  //时间
                    break;
                case ExportFieldTypeGALDADOR.LogCode:
                    fieldText = Common.Resource.Resource.logCode;                      //日志编号
                    break;
                case ExportFieldTypeGALDADOR.Level:
                    fieldText = Common.Resource.Resource.grade;                  //等级
                    break;
                case ExportFieldTypeGALDADOR.Event:
                    fieldText = Common.Resource.Resource.Event;                  //描述
                    break;
                // Data_No takes the index text, while seqID above uses its own resource.
                // GetStepSetFieldNameGALDADOR sends Data_No to the seq_id column.
                case ExportFieldTypeGALDADOR.Data_No:
                    fieldText = Common.Resource.Resource.index;                  //序列
                    break;
                // BedPress, BedTemp, CurrentLocation and MoveSpeed get a non-String type only in
                // GetRecordDataTypeGALDADOR, where each is Float. Any other layer lookup returns
                // its String default for them.
                case ExportFieldTypeGALDADOR.BedPress:
                    fieldText = Common.Resource.Resource.bedPressure;//床面气压
                    break;
                case ExportFieldTypeGALDADOR.BedTemp:
                    fieldText = Common.Resource.Resource.bedTemp;//床面温度
                    break;
                case ExportFieldTypeGALDADOR.CurrentLocation:
                    fieldText = Common.Resource.Resource.currentLocation;//当前高度
                    break;
                case ExportFieldTypeGALDADOR.MoveSpeed:
                    fieldText = Common.Resource.Resource.moveSpeed;//移动速度
                    break;
            }
            // Empty when t has no case.
            return fieldText;
        }

        //获取字段数据类型
        private ExportDataTypesGALDADOR GetChlStatusDataTypeGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // Export type for channel-status fields. The result starts at String, so any field
            // absent from the switch, such as EndTime or Remark, is typed String. The cases that
            // assign String repeat that default and only mark which fields this layer covers.
            // Example: StepTime gives Int64, volt gives Float, absTime gives DateTime, and EndTime
            // gives String.
            ExportDataTypesGALDADOR fieldDataType = ExportDataTypesGALDADOR.String;
            switch (t)
            {
                // DevId, UnitId and ChlId are separate Int32 values in this layer.
                case ExportFieldTypeGALDADOR.DevId:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.UnitId:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.ChlId:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.LocalIP:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.SystemStatus:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.SolutionName:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.ProjectName:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.ProjectNO:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // StepID and CycleCount are Int32, while CycleGroupNo between them stays String.
                case ExportFieldTypeGALDADOR.StepID:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.CycleGroupNo:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.CycleCount:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                // StepTime and TotalTime both use Int64. StepTime is also Int64 in the step layer,
                // and TotalTime in the record layer, so each keeps the same integer type across
                // these lookups.
                case ExportFieldTypeGALDADOR.StepTime:
                    fieldDataType = ExportDataTypesGALDADOR.Int64;
                    break;
                case ExportFieldTypeGALDADOR.TotalTime:
                    fieldDataType = ExportDataTypesGALDADOR.Int64;
                    break;
                case ExportFieldTypeGALDADOR.BtsSysState:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.BtsRunMode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.BtsControlMode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // Every field from volt down to MinAuxTemp is Float, including the set values
                // VolSet and CurSet and the four charge/discharge totals.
                case ExportFieldTypeGALDADOR.volt:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.curr:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.pow:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.TotalCap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.eng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.TotalEng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.TotalChgCap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.TotalDChgCap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.TotalChgEng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.TotalDChgEng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.VolSet:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.CurSet:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.MaxAuxVol:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.MinAuxVol:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.MaxAuxTemp:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.MinAuxTemp:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                // absTime is the only field this layer types as DateTime.
                case ExportFieldTypeGALDADOR.absTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                // AuxVolt and AuxTemp are String here, unlike MaxAuxVol, MinAuxVol, MaxAuxTemp and
                // MinAuxTemp above, which are Float. The record layer also types AuxVolt and
                // AuxTemp as String.
                case ExportFieldTypeGALDADOR.AuxVolt:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.AuxTemp:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.StepType:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
            }
            // Returns String for any field not matched.
            return fieldDataType;
        }

        //获取字段数据类型
        private ExportDataTypesGALDADOR GetCycleDataTypeGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // Export type for cycle-layer fields. Identifier fields are String, except seqID,
            // which is Int64, and CycleID, which is Int32. The four charge/discharge capacity and
            // energy fields are Float, and StartTime and EndTime are DateTime. A field that
            // reaches the end of the switch without an assignment returns the String default.
            // Example: ccap gives Float, and Remark, which is not listed, gives String.
            ExportDataTypesGALDADOR fieldDataType = ExportDataTypesGALDADOR.String;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // seqID is Int64 here and in the step layer. In the log layer the sequence field
                // Data_No is String.
                case ExportFieldTypeGALDADOR.seqID:
                    fieldDataType = ExportDataTypesGALDADOR.Int64;
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.CycleID:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.ccap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.dcap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.ceng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.deng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                // StartTime and EndTime are DateTime in both the cycle and step layers. The
                // channel-status lookup has no case for them and returns String.
                case ExportFieldTypeGALDADOR.StartTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                case ExportFieldTypeGALDADOR.ProcessName:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.EndTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                case ExportFieldTypeGALDADOR.StepIndex:
                    break;
                case ExportFieldTypeGALDADOR.RealStepNo:
                    break;
                case ExportFieldTypeGALDADOR.StepType:
                    break;
                case ExportFieldTypeGALDADOR.StepTime:
                    break;
                case ExportFieldTypeGALDADOR.startVolt:
                    break;
                case ExportFieldTypeGALDADOR.endVolt:
                    break;
                case ExportFieldTypeGALDADOR.EndTemp:
                    break;
            }
            // Returns String unless a case above assigned another type.
            return fieldDataType;
        }

        //获取字段数据类型
        private ExportDataTypesGALDADOR GetStepDataTypeGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // Export type for step-layer fields. Counters StepIndex, RealStepNo and CycleID are
            // Int32; seqID and StepTime are Int64. Voltages, currents, capacities and energies are
            // Float, times are DateTime, and text fields such as Remark and StepFileName are
            // String. Example: endVolt gives Float, StartTime gives DateTime, and volt, which this
            // layer does not list, gives String.
            ExportDataTypesGALDADOR fieldDataType = ExportDataTypesGALDADOR.String;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.seqID:
                    fieldDataType = ExportDataTypesGALDADOR.Int64;
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                //按工序区分
                case ExportFieldTypeGALDADOR.StepIndex:
                    // StepIndex and RealStepNo are Int32 in both the step and record layers.
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.RealStepNo:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                //按工序区分
                case ExportFieldTypeGALDADOR.StepType:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.dcap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.ceng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                // StepTime is Int64 here and in the channel-status layer.
                case ExportFieldTypeGALDADOR.StepTime:
                    fieldDataType = ExportDataTypesGALDADOR.Int64;
                    break;
                case ExportFieldTypeGALDADOR.CycleID:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.ccap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.deng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.startVolt:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.endVolt:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.StartTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                case ExportFieldTypeGALDADOR.EndTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                case ExportFieldTypeGALDADOR.Remark:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // start_current and end_current are both Float even though their cases are apart;
                // the order of cases does not affect the result.
                case ExportFieldTypeGALDADOR.start_current:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.StepFileName:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.end_current:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
            }
            // Returns String unless a case above assigned another type.
            return fieldDataType;
        }

        //获取字段数据类型
        private ExportDataTypesGALDADOR GetRecordDataTypeGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // Export type for record-layer fields, the longest of the five lists. RecordID is
            // Int64, step counters and CycleID are Int32, and measured values are Float. absTime
            // and UploadTime are DateTime, TotalTime is Int64, and auxiliary readings and
            // identifiers are String. Example: curr gives Float, UploadTime gives DateTime, and
            // StepTime, which is not listed, gives String.
            ExportDataTypesGALDADOR fieldDataType = ExportDataTypesGALDADOR.String;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // RecordID is Int64 and is the record layer's own sequence field. seqID has no
                // case here and falls to String.
                case ExportFieldTypeGALDADOR.RecordID:
                    fieldDataType = ExportDataTypesGALDADOR.Int64;
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                //按工序区分
                case ExportFieldTypeGALDADOR.StepIndex:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                case ExportFieldTypeGALDADOR.RealStepNo:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                // recordTime is Float, while absTime further down is DateTime and TotalTime is
                // Int64. Three time-related fields in one layer carry three different types.
                case ExportFieldTypeGALDADOR.recordTime:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.volt:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.curr:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.eng:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.pow:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.absTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                case ExportFieldTypeGALDADOR.Remark:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.CycleID:
                    fieldDataType = ExportDataTypesGALDADOR.Int32;
                    break;
                //按工序区分
                case ExportFieldTypeGALDADOR.StepType:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.AuxTemp:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // UploadTime is DateTime here but String in the log layer, so the same enum value
                // is written with a different type depending on which lookup is used.
                case ExportFieldTypeGALDADOR.UploadTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                case ExportFieldTypeGALDADOR.TotalTime:
                    fieldDataType = ExportDataTypesGALDADOR.Int64;
                    break;
                case ExportFieldTypeGALDADOR.batterySn:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // The four per-test charge and discharge totals are all Float in this layer.
                case ExportFieldTypeGALDADOR.Total_chg_capacity_of_test:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_capacity_of_test:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.Total_chg_energy_of_test:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_energy_of_test:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.AuxVolt:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // This lookup is the only one of the five that types the bed and motion fields.
                // All four are Float.
                case ExportFieldTypeGALDADOR.BedPress:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.BedTemp:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.CurrentLocation:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
                case ExportFieldTypeGALDADOR.MoveSpeed:
                    fieldDataType = ExportDataTypesGALDADOR.Float;
                    break;
            }
            // Returns String unless a case above assigned another type.
            return fieldDataType;
        }

        //获取字段数据类型
        private ExportDataTypesGALDADOR GetLogDataTypeGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // Export type for log-layer fields. Only the DateTime enum field leaves the String
            // default; every other listed field is String. Data_No and UploadTime are also String
            // here, though other layers type some related fields as numbers or dates. Example:
            // LogCode gives String, and DateTime gives DateTime.
            ExportDataTypesGALDADOR fieldDataType = ExportDataTypesGALDADOR.String;
            switch (t)
            {
                case ExportFieldTypeGALDADOR.Chl:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.PC_Name:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.Test_ID:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // Data_No is String here, while the sequence fields of other layers, seqID and
                // RecordID, are Int64.
                case ExportFieldTypeGALDADOR.Data_No:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.DateTime:
                    fieldDataType = ExportDataTypesGALDADOR.DateTime;
                    break;
                case ExportFieldTypeGALDADOR.Barcode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.LogCode:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.Level:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                case ExportFieldTypeGALDADOR.Event:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
                // UploadTime is String here, whereas the record layer gives it DateTime. Only the
                // record lookup yields DateTime for this field.
                case ExportFieldTypeGALDADOR.UploadTime:
                    fieldDataType = ExportDataTypesGALDADOR.String;
                    break;
            }
            // Returns String unless the DateTime case matched.
            return fieldDataType;
        }

    }
}
