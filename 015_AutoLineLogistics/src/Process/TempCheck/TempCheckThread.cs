/*
 * Declares a three-value state enum (not performed, in progress, finished), a public state
 * property and two private time points; Init does nothing.
 */
using System;

namespace AutoLineLogistics.Process.TempCheck
{
    public class TempCheckThread
    {
        public TempCheckThread.states TempCheckThreadStates { get; set; }
        DateTime TimeoutRecordPoint { get; set; }//计时起点
        DateTime StableRecordPoint { get; set; }//计时起点
        public void Init()
        {
        }
        public enum states
        {
            NotPerformed,//未执行
            InProgress,  //执行中
            Finished,    //已完成
        }
    }
}
