using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region Fcs日志

        public partial class DrariraLog : Drarira.Mass.Platform.ILogger
        {
            /// <summary>
            /// Forwards the Drarira platform log to this line. Errors and fatals are shown as software
            /// tips on fixture 1. Debug, info and warning messages only go to the hit log.
            /// </summary>
            public DrariraLog(AutoLine autoLine)
            {
                _autoLine = autoLine;
            }

            public void Debug(string message)
            {
                LogFile.LogHit(message);
            }

            public void Error(string message)
            {
                // Fixture 1 is used because these messages carry no fixture ID.
                _autoLine.SendTip(1, Log.Leaver.SoftWare, message);
            }

            public void Fatal(string message)
            {
                _autoLine.SendTip(1, Log.Leaver.SoftWare, message);
            }

            public void Info(string message)
            {
                LogFile.LogHit(message);
            }

            public void Warn(string message)
            {
                LogFile.LogHit(message);
            }
        }

        #endregion
    }
}
