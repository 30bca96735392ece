/*
 * Builds WCF service hosts and maps the tray and step enums to Chinese display labels.
 * CreateWcfHost returns a configured ServiceHost that the caller still has to open. It always adds
 * a net.tcp endpoint, and when an HTTP URL is given it also adds an HTTP endpoint and metadata
 * publishing. TrayType and StepType return labels for display, and IsChargeStepType tells charge
 * steps from all other steps.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Bramedor.BTS.Service
{
    public static class Tools
    {
        /// <summary>
        /// 创建WCF宿主进程
        /// </summary>
        /// <param name="contractType"></param>
        /// <param name="implementationType"></param>
        /// <param name="tcpUrl"></param>
        /// <param name="httpUrl"></param>
        /// <returns></returns>
        public static ServiceHost CreateWcfHost(Type contractType, Type implementationType, String tcpUrl, String httpUrl = null)
        {
            ServiceMetadataBehavior behavior = null;
            BasicHttpBinding basicHttpBinding = null;

            // A null or malformed tcpUrl makes the Uri constructor throw before any host is
            // created.
            Uri tcpAddress = new Uri(tcpUrl);

            // The TCP URL is the base address, so relative endpoint addresses such as "mex" below
            // resolve against it.
            ServiceHost host = new ServiceHost(implementationType, tcpAddress);

            // Without an HTTP URL, the host exposes only the net.tcp endpoint, with no metadata
            // behavior and no mex endpoint.
            if (!String.IsNullOrEmpty(httpUrl))
            {
                Uri httpAddress = new Uri(httpUrl);

                behavior = new ServiceMetadataBehavior();
                // HTTP GET metadata is served at the HTTP URL itself, the same address as the
                // basic HTTP endpoint added below.
                behavior.HttpGetEnabled = true;
                behavior.HttpGetUrl = new Uri(httpUrl);

                host.Description.Behaviors.Add(behavior);

                basicHttpBinding = new BasicHttpBinding();
                // Clients that call the HTTP endpoint must also use BasicHttpSecurityMode.None, or
                // the bindings will not match.
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.None;

                host.AddServiceEndpoint(contractType, basicHttpBinding, httpUrl);

                // The mex endpoint uses a TCP binding with the relative address "mex", so it lives
                // under the TCP base address, not the HTTP one.
                host.AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexTcpBinding(), "mex");
            }

            NetTcpBinding binding = new NetTcpBinding();
            // Buffer and message limits are set to Int32.MaxValue so that large result
            // dictionaries are not rejected; MaxBufferSize and MaxReceivedMessageSize stay equal,
            // as buffered mode requires.
            binding.MaxBufferSize = Int32.MaxValue;
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            // SecurityMode.None has to match the client's NetTcpBinding (WcfClient sets the same
            // mode), or the channels will not connect.
            binding.Security.Mode = SecurityMode.None;

            host.AddServiceEndpoint(contractType, binding, tcpUrl);

            // The host is returned unopened; the caller must call Open and later Close it.
            return host;
        }

        /// <summary>
        /// 获取工装类型
        /// </summary>
        /// <param name="trayType"></param>
        /// <returns></returns>
        public static String TrayType(TrayType trayType)
        {
            // Maps each tray kind to its Chinese label. For example, Calibration gives the label
            // for calibration tooling.
            switch (trayType)
            {
                case BTS.Service.TrayType.Normal:
                    return "普通";
                case BTS.Service.TrayType.Calibration:
                    return "校准工装";
                case BTS.Service.TrayType.Clean:
                    return "清洁工装";
                // Any value not listed, including a cast integer outside the enum, gives an empty
                // string rather than an exception.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// 获取工步类型
        /// </summary>
        /// <param name="stepType"></param>
        /// <returns></returns>
        public static String StepType(StepType stepType)
        {
            // Every listed StepType member maps to a fixed Chinese label; adding a new enum member
            // needs a new case here, or it falls to the empty-string default.
            switch (stepType)
            {
                case BTS.Service.StepType.Unknow:
                    return "未知";
                case BTS.Service.StepType.Rest:
                    return "搁置";
                case BTS.Service.StepType.Ocv:
                    return "测量开路电压";
                case BTS.Service.StepType.Dcir:
                    return "测量直流内阻";
                case BTS.Service.StepType.Control:
                    return "控制工步";
                case BTS.Service.StepType.End:
                    return "结束";
                case BTS.Service.StepType.IR:
                    return "内阻测试";
                case BTS.Service.StepType.Pause:
                    return "暂停";
                case BTS.Service.StepType.Pulse:
                    return "脉冲";
                case BTS.Service.StepType.Sim:
                    return "模拟";
                case BTS.Service.StepType.PCCCV:
                    return "电池组恒流恒压";
                case BTS.Service.StepType.Slope:
                    return "斜坡工步";
                case BTS.Service.StepType.ChargeCurrent:
                    return "恒流充电";
                case BTS.Service.StepType.DischargeCurrent:
                    return "恒流放电";
                case BTS.Service.StepType.ChargeVoltage:
                    return "恒压充电";
                case BTS.Service.StepType.DischargeVoltage:
                    return "恒压放电";
                case BTS.Service.StepType.ChargeCurrentVoltage:
                    return "恒流恒压充电";
                case BTS.Service.StepType.DischargeCurrentVoltage:
                    return "恒流恒压放电";
                case BTS.Service.StepType.ChargePower:
                    return "恒功率充电";
                case BTS.Service.StepType.DischargePower:
                    return "恒功率放电";
                case BTS.Service.StepType.ChargeResistance:
                    return "恒阻充电";
                case BTS.Service.StepType.DischargeResistance:
                    return "恒阻放电";
                case BTS.Service.StepType.ChargePowerVoltage:
                    return "恒功率恒压充电";
                case BTS.Service.StepType.DischargePowerVoltage:
                    return "恒功率恒压放电";
                case BTS.Service.StepType.ChargeResistanceVoltage:
                    return "恒阻恒压充电";
                case BTS.Service.StepType.DischargeResistanceVoltage:
                    return "恒阻恒压放电";
                // Unlisted values return an empty string, so callers showing this text get a blank
                // field, not an error.
                default:
                    return String.Empty;
            }

        }

        /// <summary>
        /// 判断是否为充电工步
        /// </summary>
        /// <param name="stepType"></param>
        /// <returns></returns>
        public static Boolean IsChargeStepType(StepType stepType)
        {
            // Only the seven Charge-prefixed constant-mode types count as charge steps. For
            // example, ChargeCurrentVoltage returns true, while DischargeCurrentVoltage, PCCCV and
            // Pulse return false.
            switch (stepType)
            {
                case BTS.Service.StepType.ChargeCurrent:
                case BTS.Service.StepType.ChargeCurrentVoltage:
                case BTS.Service.StepType.ChargePower:
                case BTS.Service.StepType.ChargeResistance:
                case BTS.Service.StepType.ChargeVoltage:
                case BTS.Service.StepType.ChargePowerVoltage:
                case BTS.Service.StepType.ChargeResistanceVoltage:
                    {
                        return true;
                    }
                // Rest, Ocv, Dcir, Control and every discharge or other type fall here and return
                // false.
                default:
                    {
                        return false;
                    }
            }
        }

    }
}
