/*
 * Holds the program's build date as a compile-time string constant.
 */
namespace BTSCali
{
    class AutoVersion
    {
        //此变量在postbuild.bat中自动修改上版本号,前两位在postbuild.bat处修改
        public const string BUILD_DATA = "2025.01.23";
    }
}
