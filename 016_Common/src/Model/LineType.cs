namespace Common
{
    /// <summary>曲线(折れ線)的种类</summary>
    public class LineType
    {
        /// <summary>[線,丸,四角,テーブル遷移,なし]: 线, 线+圆点, 线+方点, 表格跳转(按线画), 无线(只画点)</summary>
        public enum type
        {
            Line,
            Round,
            Square,
            Table,
            None,
        }
    }
}
