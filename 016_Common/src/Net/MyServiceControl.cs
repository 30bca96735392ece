/*
 * Answers two questions about local Windows services, whether one is installed and whether it is
 * running, and turns every lookup failure into false so callers need no error handling.
 */
using System;
using System.Linq;
using System.ServiceProcess;

namespace Common
{
    /// <summary>
    /// 本机Windows服务的查询
    /// </summary>
    public static class MyServiceControl
    {
        /// <summary>
        /// 服务是否已安装; 查询失败(如没有服务管理器)时为false
        /// </summary>
        public static bool IsServiceIsExisted(string serviceName)
        {
            try
            {
                // The match is on the service name, not the display name, and ignores case.
                return ServiceController.GetServices().Any(s => string.Equals(s.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 服务是否在运行; 查询失败时为false
        /// </summary>
        public static bool IsServiceStart(string serviceName)
        {
            try
            {
                // An unknown name makes reading Status throw, and the catch below turns that into
                // false.
                using (ServiceController sc = new ServiceController(serviceName))
                {
                    return sc.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
