/*
 * Holds one control step: its kind in ControlType and a flat set of parameters beside it. No
 * member code reads or checks these parameters, so the code that fills and reads the object
 * decides which fields apply to which kind. All enums use implicit values from 0, so a new
 * instance starts with the first member of each.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ControlStep
    {
        public enum type
        {
        }
        public enum CtrlType
        {
            /// <summary>
            /// As the first member with value 0, PressControl is the default ControlType of a new
            /// instance.
            /// </summary>
            PressControl,
            Press2Control,
            ControlTime,
            VacuumControl,
            Vacuum2Control,
            SealingPressureControl,
            SealingPressure2Control,
            AutoCtrl,
            WaitStep,
            PressureControlCtrl,
            AtmosphericControlCtrl,
            AtmosphericControlCtrlPressureControlCtrl,
            SYNCHRONIZE,
            VACUUM,
            APPOINT_TARGET_VACUUM,
            VACUUM_DETECT,
            APPOINT_TARGET_VACUUM_DETECT,
            EXCEPTION_ALARM_ON,
            EXCEPTION_ALARM_OFF,
            TEMP_ALARM_ON,
            TEMP_ALARM_OFF,
            AIRPRESS_TEMP_ALARM_ON,
            AIRPRESS_TEMP_ALARM_OFF,
            WORKSTATION_ALARM_ON,
            WORKSTATION_ALARM_OFF,
            POLAR_CHANGE,
            HUMIDITY_ALARM_ON,
            HUMIDITY_ALARM_OFF,
            WARNING,
            FLOW_ALARM_ON,
            FLOW_ALARM_OFF,
            EN_WARNING_WITH_LIMIT_VOLT,
            DIS_WARNING_WITH_LIMIT_VOLT,
            BATTERY_OCV,
            SET_PRESSURE_SENSOR,
            SET_VACUUM_N2_TRANS_BAR,
            SET_ENVIRONMENT,
            SET_UDP,
            EXT_DEV_SET_CUSTOM_PARAM,
            EXT_DEV_SET_PARAM_BLOCK,
            CONTROL_SYNC,
            CONTROL_VACUUM,
            CONTROL_VACUUM_EX,
            CONTROL_LEAK_VACUUM,
            CONTROL_LEAK_VACUUM_EX,
            CONTROL_PRESS,
            CONTROL_TEMP,
            CONTROL_TEMP_EX,
            CONTROL_TEMPPRESS,
            CONTROL_TEMPPRESS_EX,
            CONTROL_OPENCLOSE,
            CONTROL_SWITCH,
            CONTROL_POLAR,
            CONTROL_HUMIDITY,
            CONTROL_HUMIDITY_EX,
            CONTROL_THICK,
            CONTROL_FLOW,
            CONTROL_VOLTAGE,
            CONTROL_OCV_TEST,
            CTRL_PRESSURE_SENSOR,
            CTRL_VAC_PRESSURE,
            CONTROL_ENVIRONMENT,
            CONTROL_MULTIPLEX_SWITCHING,
            CTRL_ADAPTER_EX,
            CTRL_ADAPTER_FUN_EX,
            调压,
            TempMinus_TimeLeave_UA,
            TempMinus_TimeMet_EndStep,
            TempPlus_TimeLeave_UA,
            TempPlus_TimeMet_EndStep,
            control_temperature,
            control_waitall,
            control_temperature_hum,
            control_waitall_hum,
        }
        /// <summary>
        /// 抽真空方式(协议 VacuumMethod)
        /// </summary>
        public enum VacuumStyle
        {
            /// <summary>
            /// AtmospherictoNegativePressure has value 2 in VacuumStyle but 0 in VacuumType.
            /// Converting between the two enums by number does not keep the name.
            /// </summary>
            AlwaysValue,
            AdsorptionType,
            AtmospherictoNegativePressure,
        }
        public enum VacuumType
        {
            AtmospherictoNegativePressure,
            InflationPressure,
        }
        /// <summary>
        /// This is the selector for the step. The other fields are plain values with no link to it
        /// enforced here.
        /// </summary>
        public ControlStep.CtrlType ControlType;
        public uint WaitTime;
        /// <summary>
        /// Fields ending in F are floats. Fields that hold times and counts are unsigned integers,
        /// so negative values cannot be stored.
        /// </summary>
        public float VacuumValueF;
        public ControlStep.VacuumStyle VacuumStylee;
        public ControlStep.VacuumType VacuumTypee;
        public uint OpenTime;
        public uint CloseTime;
        public float PressChangeF;
        public float TempCtrlF;
        public ControlStep.ModeOpenCloseType ModeOpenClose;
        public enum ModeOpenCloseType
        {
        }
        public ControlStep.PolarStatusType PolarStatusTypee;
        public enum PolarStatusType
        {
        }
        public float HumidityValueF;
        public ControlStep.ThicknessAction ThickAction;
        public enum ThicknessAction
        {
        }
        public float Flow;
        public float Voc;
        public ushort OcvTestMode;
        public ushort OcvMaxTestCount;
        public ControlStep.PressureSensorCtrlType PressureSensorCtrlTypee;
        public enum PressureSensorCtrlType
        {
        }
        public ushort VacuumN2TriggerValue;
        public EnvironmentParam Environment;
        public AdapterCtrlCustomParam AdapterCtrlParam;
        public AdapterCtrlWriteFunParam AdapterCtrlFun;
    }
}
