using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 拼接变量(FormulaNew)的一项: 信号(JoinContent 为信号全名, JoinSignal 为该信号的解析信息)或字符
    /// </summary>
    public class DbcJoinItem
    {
        public BmsEnum.JoinTypes JoinType;
        public string JoinContent;
        public DBCSignal JoinSignal = new DBCSignal();
    }
}
