/*
 * Declares a WCF service contract with three operations keyed by tray code, two returning a
 * success flag and one returning tooling and meter details as a serializable data object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using BatMes.Enums;

namespace BatMes.Device.FC.M2Service
{
    [ServiceContract]
    public interface IService
    {
        [OperationContract]
        bool InFinished(TrayAttr trayAttr, string trayCode, string cellMakerCode, int opsID, int times);

        [OperationContract]
        bool OutReady(string cellMakerCode, int opsID, TrayAttr trayAttr, string trayCode);

        [OperationContract]
        ToolingInfo ToolingInfo(string trayCode);
    }

    /// <summary>
    /// Only members marked DataMember are serialized, so a property added without that attribute
    /// never reaches clients.
    /// </summary>
    [DataContract]
    public class ToolingInfo
    {
        [DataMember]
        public string TrayCode { get; set; }
        [DataMember]
        public string[] ToolingCodes { get; set; }
        [DataMember]
        public string ToolingIP { get; set; }
        [DataMember]
        public string MeterCode { get; set; }
        [DataMember]
        public string MeterIP { get; set; }
    }
}
