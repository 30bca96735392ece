/*
 * Checks that the shared log singleton writes hit and error lines, with their level text, into a
 * dated file under a fresh temp directory while a Debug line is left out. It also checks that a
 * log whose file could not be created is created on a later open.
 */
using System;
using System.IO;
using System.Text;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class LogTests
    {
        [Fact]
        public void LinesReachTheLogFileWithTheirLevel()
        {
            string dir = Path.Combine(Path.GetTempPath(), "btslog" + Guid.NewGuid().ToString("N"));
            LogFile log = LogFile.GetInstance();
            log.Dir = dir;
            log.InitLog("Logs", "Test");
            LogFile.LogHit("started");
            LogFile.LogErr("failed");
            // This Debug line must not reach the file: the assertions below expect exactly two
            // lines.
            log.WriteLine(Log.Leaver.Debug, "hidden");
            log.Flush();

            string file = Path.Combine(dir, "Logs", string.Format("Test{0:yyyyMMdd}.log", DateTime.Now));
            string[] lines;
            // FileShare.ReadWrite lets the read open a file the log may still hold for writing,
            // and the text is read as UTF-16 (Encoding.Unicode).
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(fs, Encoding.Unicode))
                lines = reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(2, lines.Length);
            Assert.Contains("提示", lines[0]);
            Assert.EndsWith("LinesReachTheLogFileWithTheirLevel started", lines[0]);
            Assert.Contains("错误", lines[1]);
            Assert.EndsWith("failed", lines[1]);
        }

        private class PathLog : Log
        {
            public StreamWriter Open(string path)
            {
                try { CreateLog(path); } catch (Exception) { }
                return LogFileWriter;
            }
        }

        [Fact]
        public void ALogFileThatCouldNotBeOpenedIsOpenedOnTheNextWrite()
        {
            string dir = Path.Combine(Path.GetTempPath(), "btslog" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "Test.log");
            PathLog log = new PathLog();
            // A directory at the file's path makes CreateLog fail; Open swallows the exception and
            // the writer stays null until that directory is deleted.
            Directory.CreateDirectory(file);
            Assert.Null(log.Open(file));

            Directory.Delete(file);
            StreamWriter writer = log.Open(file);
            Assert.NotNull(writer);
            writer.Close();
            Directory.Delete(dir, true);
        }
    }
}
