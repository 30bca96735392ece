namespace PridaLix
{
    public partial class mainWindow
    {
        /// <summary>nBar of GetScrollPos</summary>
        public const int SB_HORZ = 0;
        public const int SB_VERT = 1;

        /// <summary>values of m_mode that the build looks at</summary>
        public static class BUILD_MODE
        {
            /// <summary>m_mode 2: the client opened the editor to jump a running channel to another step</summary>
            public const int CHANGE_STEP_STATUS = 2;
        }

        /// <summary>bit positions in the 64-bit permission (popedom) code that the client hands over</summary>
        public enum EPopedomType
        {
            EDT_CH_E_SaveStepFile = 0,
            EDT_CH_E_LoadStepFile = 1,
            EDT_CH_E_EditTestInfo = 2,
            EDT_CH_E_DeleteStep = 3,
        }
    }
}
