namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 3PT: 工装在设备内的序号 (从 1 起); 每台设备 FixCountEachDev 个工装.
        /// 例: 每台 5 个, 工装 7 -> 2
        /// </summary>
        public int Get3PTFixNoInDev(int nFixID)
        {
            return (nFixID - 1) % Config.FixCountEachDev + 1;
        }

        /// <summary>
        /// 3PT: 工装所在的层 (从 1 起, 每层一个工装); 右侧托盘的控制系统号为层号 + 5
        /// </summary>
        public int Get3PTFloorNo(int nFixID)
        {
            return (nFixID - 1) % Config.FixCountEachDev + 1;
        }

        /// <summary>
        /// 工装被控制柜配置屏蔽 (DicFixDisable)
        /// </summary>
        public bool IsShieldFix(FixtureStatus fix)
        {
            return DetermineWhetherBlock(fix.FixtureID - 1);
        }
    }
}
