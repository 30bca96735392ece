using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Updater.Resources
{
    /// <summary>
    /// 本地化字符串资源
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    public class Resource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Updater.Resources.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AutoUpdate => ResourceManager.GetString("AutoUpdate", resourceCulture);

        public static string BackupFile => ResourceManager.GetString("BackupFile", resourceCulture);

        public static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);

        public static string CancelTip => ResourceManager.GetString("CancelTip", resourceCulture);

        public static string CancelUpdate => ResourceManager.GetString("CancelUpdate", resourceCulture);

        public static string Client => ResourceManager.GetString("Client", resourceCulture);

        public static string ClientVersion => ResourceManager.GetString("ClientVersion", resourceCulture);

        public static string Close => ResourceManager.GetString("Close", resourceCulture);

        public static string Confirm => ResourceManager.GetString("Confirm", resourceCulture);

        public static string Downloading => ResourceManager.GetString("Downloading", resourceCulture);

        public static string GetUpdateInfoFail => ResourceManager.GetString("GetUpdateInfoFail", resourceCulture);

        public static string Installing => ResourceManager.GetString("Installing", resourceCulture);

        public static string No => ResourceManager.GetString("No", resourceCulture);

        public static string NoUpdateRequired => ResourceManager.GetString("NoUpdateRequired", resourceCulture);

        public static string PreparationFail => ResourceManager.GetString("PreparationFail", resourceCulture);

        public static string Restart => ResourceManager.GetString("Restart", resourceCulture);

        public static string Server => ResourceManager.GetString("Server", resourceCulture);

        public static string ServerVersion => ResourceManager.GetString("ServerVersion", resourceCulture);

        public static string Tip => ResourceManager.GetString("Tip", resourceCulture);

        public static string Unzipping => ResourceManager.GetString("Unzipping", resourceCulture);

        public static string UpdateFail => ResourceManager.GetString("UpdateFail", resourceCulture);

        public static string Updateing => ResourceManager.GetString("Updateing", resourceCulture);

        public static string UpdateSuccess => ResourceManager.GetString("UpdateSuccess", resourceCulture);

        public static string Yes => ResourceManager.GetString("Yes", resourceCulture);
    }
}
