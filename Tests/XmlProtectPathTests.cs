/*
 * Checks XmlProtect.LoadAtlPrt with an explicit path in two cases. A file that does not exist
 * fails, leaves prt null and puts the path into ErrCode. A file that is not XML fails with a
 * non-empty ErrCode.
 */
using System;
using System.IO;
using Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 自动线"指定路径"的高级保护文件 (XmlProtect.LoadAtlPrt(out, out, path))
    /// </summary>
    public class XmlProtectPathTests
    {
        [Fact]
        public void LoadAtlPrt_SpecifiedPathMissingFails()
        {
            StepAtlPrt prt, prtAll;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Assert.False(XmlProtect.LoadAtlPrt(out prt, out prtAll, path));
            Assert.Null(prt);
            Assert.Contains(path, XmlProtect.ErrCode);
        }

        [Fact]
        public void LoadAtlPrt_SpecifiedPathUnreadableFails()
        {
            StepAtlPrt prt, prtAll;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "not xml");
            try
            {
                Assert.False(XmlProtect.LoadAtlPrt(out prt, out prtAll, path));
                Assert.NotEqual(string.Empty, XmlProtect.ErrCode);
            }
            finally
            {
                // The file is deleted in finally, so it is removed even when an assertion fails.
                File.Delete(path);
            }
        }
    }
}
