/*
 * Holds one shared PropertyChangedEventArgs per property name, so view models can raise
 * PropertyChanged without creating a new argument object for every change. Each instance is
 * created once per process, and its PropertyName cannot be changed afterwards, so one object can
 * be passed to any number of handlers. Each string must equal the bound property's name exactly,
 * because bindings compare the PropertyName text. A misspelt or outdated string means the bound
 * view is not refreshed, and nothing reports it.
 */
using System.ComponentModel;

namespace Updater.Infrastructure
{
    /// <summary>
    /// 视图模型通知属性变化时用的参数(每个属性名一个, 不重复创建)
    /// </summary>
    internal static class PropertyChangedEventCache
    {
        /// <summary>
        /// Each field name matches its string, so renaming a view-model property means changing
        /// both the field and the text here.
        /// </summary>
        public static readonly PropertyChangedEventArgs CanStop = new PropertyChangedEventArgs("CanStop");

        public static readonly PropertyChangedEventArgs ClientCurrentVersion = new PropertyChangedEventArgs("ClientCurrentVersion");

        public static readonly PropertyChangedEventArgs ClientNewVersion = new PropertyChangedEventArgs("ClientNewVersion");

        public static readonly PropertyChangedEventArgs ClientUpdateInfo = new PropertyChangedEventArgs("ClientUpdateInfo");

        public static readonly PropertyChangedEventArgs ClientUpdateInfos = new PropertyChangedEventArgs("ClientUpdateInfos");

        public static readonly PropertyChangedEventArgs GettingVersion = new PropertyChangedEventArgs("GettingVersion");

        public static readonly PropertyChangedEventArgs IsShowSlicer = new PropertyChangedEventArgs("IsShowSlicer");

        public static readonly PropertyChangedEventArgs IsStart = new PropertyChangedEventArgs("IsStart");

        public static readonly PropertyChangedEventArgs IsUpdateClient = new PropertyChangedEventArgs("IsUpdateClient");

        public static readonly PropertyChangedEventArgs IsUpdateSvr = new PropertyChangedEventArgs("IsUpdateSvr");

        public static readonly PropertyChangedEventArgs ProgressValue = new PropertyChangedEventArgs("ProgressValue");

        /// <summary>
        /// This is only a property name; it does not refer to the ResultModel&lt;T&gt; type.
        /// </summary>
        public static readonly PropertyChangedEventArgs ResultModel = new PropertyChangedEventArgs("ResultModel");

        public static readonly PropertyChangedEventArgs ServerCurrentVersion = new PropertyChangedEventArgs("ServerCurrentVersion");

        public static readonly PropertyChangedEventArgs ServerNewVersion = new PropertyChangedEventArgs("ServerNewVersion");

        public static readonly PropertyChangedEventArgs ServerUpdateInfos = new PropertyChangedEventArgs("ServerUpdateInfos");

        public static readonly PropertyChangedEventArgs ShowResult = new PropertyChangedEventArgs("ShowResult");

        public static readonly PropertyChangedEventArgs StartCallExeCmd = new PropertyChangedEventArgs("StartCallExeCmd");

        public static readonly PropertyChangedEventArgs StatusMsg = new PropertyChangedEventArgs("StatusMsg");

        public static readonly PropertyChangedEventArgs SvrUpdateInfo = new PropertyChangedEventArgs("SvrUpdateInfo");

        public static readonly PropertyChangedEventArgs SvrVersionHead = new PropertyChangedEventArgs("SvrVersionHead");

        public static readonly PropertyChangedEventArgs SvrVersionModel = new PropertyChangedEventArgs("SvrVersionModel");

        public static readonly PropertyChangedEventArgs UpdateCount = new PropertyChangedEventArgs("UpdateCount");

        public static readonly PropertyChangedEventArgs VcRuntime = new PropertyChangedEventArgs("VcRuntime");

        public static readonly PropertyChangedEventArgs VersionHead = new PropertyChangedEventArgs("VersionHead");

        public static readonly PropertyChangedEventArgs VersionModel = new PropertyChangedEventArgs("VersionModel");
    }
}
