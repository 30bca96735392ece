/*
 * WCF service contract for calibration and test completion, test file and tray lookups keyed by
 * cell, ops or tray code, channel status, contact finish, outbound readiness, and alarm or fire
 * reports from a cell. The file also defines ResultCode, a zero-based outcome enum.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Bramedor.BTS.Service
{
    [ServiceContract]
    public interface IWCSService
    {

        [OperationContract]
        ServiceResult CaliFinishWithRALLEDOR(RALLEDOR.CaliResult caliResult);

        [OperationContract]
        ServiceResult<FileSetting> TestFileWithAtlMes(string cell);

        [OperationContract]
        ServiceResult TestFinishWithAtlMes(TELLETIA.TestResult testResult);

        [OperationContract]
        ServiceResult<bool> TrayValidWithBatmes(string trayCode, string ops);

        /// <summary>
        /// Obsolete only raises a warning in C# code that calls this member; WCF still exposes the
        /// operation because OperationContract is kept.
        /// </summary>
        [Obsolete]
        [OperationContract]
        ServiceResult<Dictionary<int, string>> TrayBatteriesWithBatmes(string trayCode);

        [OperationContract]
        ServiceResult<FileSetting> TestFileWithBatmes(string ops);

        [OperationContract]
        ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatusWithBatmes(string cell);

        /// <summary>
        /// This operation shares its name with the result types; it takes a cell and an array of
        /// battery codes and returns a string-keyed BatteryResult map.
        /// </summary>
        [OperationContract]
        ServiceResult<Dictionary<string, BatteryResult>> TestResult(string cell, string[] batterycode);

        [OperationContract]
        ServiceResult<TrayInfo> TrayInfo(string cell);

        /// <summary>
        /// The empty-string default for message is supplied at compile time, and only to C# callers
        /// built against this interface; on the wire, message is sent like any other parameter.
        /// </summary>
        [OperationContract]
        ServiceResult ContactFinish(string cell, bool result, string message="");

        /// <summary>
        /// Unlike TestFinishWithAtlMes, this parameter type is unqualified, and the file has no
        /// using for TELLETIA, so it does not bind to TELLETIA.TestResult.
        /// </summary>
        [OperationContract]
        ServiceResult TestFinish(TestResult testResult);

        [OperationContract]
        ServiceResult OutReady(string cell, TrayType trayType, string trayCode, string ops);

        [OperationContract]
        ServiceResult CellAlarm(string cell, string code, string message="");

        [OperationContract]
        ServiceResult CellFire(string cell, string code, string message="");
    }

    [DataContract]
    public enum ResultCode
    {
        /// <summary>
        /// Success is 0, so an unset or default ResultCode reads as Success.
        /// </summary>
        [EnumMember]
        Success = 0,

        [EnumMember]
        Failure = 1,

        [EnumMember]
        Exception = 2,
    }
}
