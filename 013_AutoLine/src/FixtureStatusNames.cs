namespace AutoLine
{
    // TestItem/ModeeDef/ProgessDef: other versions' names of FixtureStatus.FormOrCap/Mode/Progress values that the MiniCell window (006 MiniCell.MTWAndTSC132) compares against

    /// <summary>工装测试项 (FixtureStatus.FormOrCap)</summary>
    public static class TestItem
    {
        // 1 = 化成 (IC 列), 2 = 分容 (AG 列): AutoLine.SqlExport/STFAndSZHXChlStatus read ICSchedulePath/AGSchedulePath by these values; FormOrCapTypeName defaults to "IC"
        public const int Formation = 1;
        public const int Cap = 2;
    }

    /// <summary>工装模式 (FixtureStatus.Modee)</summary>
    public static class ModeeDef
    {
        // Running: the production mode, as RUNNING is in FixtureStatus.Mode
        public const FixtureStatus.Mode Running = FixtureStatus.Mode.production;
    }

    /// <summary>工装进度 (FixtureStatus.Progres)</summary>
    public static class ProgessDef
    {
        // None: the first, undefined progress
        public const FixtureStatus.Progress None = FixtureStatus.Progress.Undefine;
    }
}
