namespace ZwjList
{
    /// <summary>
    /// Holds the build date string shown for this build of the tool.
    /// </summary>
    class AutoVersion
    {
        public  const string BUILD_DATA = "2025.01.23";
    }
}
