/*
 * Groups the N2 formation status codes shared with the database, the PLC and the calibration
 * program as enums. Their numbers come from member order or explicit assignment. The Text helpers
 * turn a value into its member name for logs and screens, each through Name, which returns an
 * empty string for any number that is not a declared member.
 */
using System;

namespace Interface.LeakRate
{
    /// <summary>
    /// 氮气化成(N2)自动线与DPL数据库(form_status_table)、校准程序约定的状态值.
    /// 这些值按数字写入数据库/交给PLC, 成员顺序不可改动; Text 给出日志和界面用的名称
    /// </summary>
    public static class N2Define
    {
        /// <summary>
        /// 层状态(form_status_table.floor_status). MiniCell 按声明顺序判断告警区间
        /// (ErrFinished..BadLeak1L, Waiting..Printing_OK), 插入或调换成员会改变告警显示
        /// </summary>
        public enum FloorState
        {
            /// <summary>
            /// Implicit values start at 0, so FloorWorking1 is 0 and ErrFinished is 1, and every
            /// later member's number depends on all the members above it.
            /// </summary>
            FloorWorking1,
            ErrFinished,
            BadLeak1L,
            Waiting,
            Printing_OK,
            MesFailCannotStart,
            MesFailCannotCharge,
            MesFailDischarge,
            MesFailNotStandStop,
            FloorLocked,
            FloorException,
            FloorPressurized,
            FloorWorked,
            FloorWorkFinish,
            FloorNoGood,
            FloorReadyWork,
            FloorStarting,
            FloorFault,
            FloorPreWorked,
            FloorBlockUpError,
            FloorMeasureError,
            FloorUnretrieval,
            FloorWaitCheck,
            FloorCheck,
            FloorWaitReady,
            FloorReqLock,
            FloorLockApply,
            FloorWorking,
            FloorPressError,
            FloorVacuumError,
            FloorChl1Test,
            FloorWaitDC,
            FloorPreDC_CH2,
            press_close,
            press_open,
            State_BN,
            fsCloseBedFailedWhenVacuum,
            fsBedNoCloseWhenVacuum,
            fsVacuumErr,
            fsBedNoCloseWhenLeakageRage,
            fsLeakageRageErr,
            fsBedErr,
            fsFireDoorOpen,
        }

        /// <summary>
        /// 取放盘请求(form_status_table.get_put_req); 0 表示没有请求
        /// </summary>
        public enum GetPutReq
        {
            /// <summary>
            /// Values are explicit so that 0 stays free for "no request".
            /// </summary>
            Get = 1,
            Put = 2,
        }

        /// <summary>
        /// 取放盘应答(form_status_table.get_put_ans); MiniCell 把两个超时应答显示为告警
        /// </summary>
        public enum GetPutAnswer
        {
            /// <summary>
            /// OccupiedTimeout takes the value 0 by position, and each later member counts up by
            /// one.
            /// </summary>
            OccupiedTimeout,
            EmptyTimeout,
            Refuse,
            Allow,
            Ok,
            Ng,
        }

        /// <summary>
        /// 压紧动作请求(form_status_table.action_req); 处理后写回 none
        /// </summary>
        public enum action_req
        {
            /// <summary>
            /// none is 0, the value written back once a request has been handled.
            /// </summary>
            none,
            open,
            close,
        }

        /// <summary>
        /// 校准状态
        /// </summary>
        public enum N2CaliStatus
        {
            Start,
            Success,
            除湿完成,
        }

        /// <summary>
        /// 校准错误代码(校准程序经管道送来的数字): 0 校准OK; 名称里带编号的取该编号
        /// </summary>
        public enum DPL_CALI_ERR_CODE
        {
            SUCCESS = 0,
            DPL_CALI_ERR_CODE_NN000001_NEGAPRESS = 1,
            /// <summary>
            /// Implicit members count on from the previous one, so this member is 2 and Other1 is
            /// 3. The 310 member is explicit, so numbers 4 to 309 have no names and Text returns an
            /// empty string for them.
            /// </summary>
            NEGAPRESS_FOR_RECEIVEDDATAERROR,
            Other1,
            _310_NegaCaliInt_errNoReadIntP = 310,
        }

        /// <summary>
        /// Declared as an extension method, so a FloorState can call state.Text() directly; the
        /// other overloads must be called as N2Define.Text(value).
        /// </summary>
        public static string Text(this FloorState state)
        {
            return Name(state);
        }

        public static string Text(GetPutAnswer answer)
        {
            return Name(answer);
        }

        /// <summary>
        /// 未定义的错误代码返回空串
        /// </summary>
        public static string Text(DPL_CALI_ERR_CODE code)
        {
            return Name(code);
        }

        static string Name(Enum value)
        {
            // IsDefined checks the exact number against the declared members, e.g.
            // (DPL_CALI_ERR_CODE)4 gives an empty string while 310 gives its member name.
            return Enum.IsDefined(value.GetType(), value) ? value.ToString() : string.Empty;
        }
    }
}
