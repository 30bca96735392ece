// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Protoc {

    #region Extension registration
    /// <summary>
    /// Registers nothing. It is still called from the assigner below, so this file's own
    /// registrations are included alongside those of the files it depends on.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each message has a descriptor and accessor-table pair. Both are null until the assigner in
    /// the static constructor runs, and message classes read them through their Descriptor and
    /// InternalFieldAccessors properties.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetDevInfo__Descriptor;
    /// <summary>
    /// The table is typed on the message class and its Builder, so every message needs its own
    /// table even when the field names match another message's.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfo, global::BTSCS.ProtocGetDevInfo.Builder> internal__static_BTSCS_ProtocGetDevInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfoResp, global::BTSCS.ProtocGetDevInfoResp.Builder> internal__static_BTSCS_ProtocGetDevInfoResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDevInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfo, global::BTSCS.ProtocSetDevInfo.Builder> internal__static_BTSCS_ProtocSetDevInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfoResp, global::BTSCS.ProtocSetDevInfoResp.Builder> internal__static_BTSCS_ProtocSetDevInfoResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocFlushDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDf, global::BTSCS.ProtocFlushDf.Builder> internal__static_BTSCS_ProtocFlushDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocFlushDfResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDfResp, global::BTSCS.ProtocFlushDfResp.Builder> internal__static_BTSCS_ProtocFlushDfResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCali, global::BTSCS.ProtocCali.Builder> internal__static_BTSCS_ProtocCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocCaliResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCaliResp, global::BTSCS.ProtocCaliResp.Builder> internal__static_BTSCS_ProtocCaliResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevID, global::BTSCS.ProtocDeleteSelectVirtualDevID.Builder> internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevIDResp, global::BTSCS.ProtocDeleteSelectVirtualDevIDResp.Builder> internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendChlCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrl, global::BTSCS.ProtocSendChlCtrl.Builder> internal__static_BTSCS_ProtocSendChlCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrlResp, global::BTSCS.ProtocSendChlCtrlResp.Builder> internal__static_BTSCS_ProtocSendChlCtrlResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocJump83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83, global::BTSCS.ProtocJump83.Builder> internal__static_BTSCS_ProtocJump83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocJump83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83Resp, global::BTSCS.ProtocJump83Resp.Builder> internal__static_BTSCS_ProtocJump83Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocModify83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocModify83Resp, global::BTSCS.ProtocModify83Resp.Builder> internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocHisContinueMapResp, global::BTSCS.ProtocHisContinueMapResp.Builder> internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_UnitChlStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.UnitChlStartInfo, global::BTSCS.UnitChlStartInfo.Builder> internal__static_BTSCS_UnitChlStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocStart83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStart83Resp, global::BTSCS.ProtocStart83Resp.Builder> internal__static_BTSCS_ProtocStart83Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStep81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81Resp, global::BTSCS.ProtocSetStep81Resp.Builder> internal__static_BTSCS_ProtocSetStep81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStep82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep82Resp, global::BTSCS.ProtocSetStep82Resp.Builder> internal__static_BTSCS_ProtocSetStep82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStepGlobalResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStepGlobalResp, global::BTSCS.ProtocSetStepGlobalResp.Builder> internal__static_BTSCS_ProtocSetStepGlobalResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ConfirmChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ConfirmChl, global::BTSCS.ConfirmChl.Builder> internal__static_BTSCS_ConfirmChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocStartConfirmResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStartConfirmResp, global::BTSCS.ProtocStartConfirmResp.Builder> internal__static_BTSCS_ProtocStartConfirmResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_UnitChl64Info__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.UnitChl64Info, global::BTSCS.UnitChl64Info.Builder> internal__static_BTSCS_UnitChl64Info__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocReserveStop82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82, global::BTSCS.ProtocReserveStop82.Builder> internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82Resp, global::BTSCS.ProtocReserveStop82Resp.Builder> internal__static_BTSCS_ProtocReserveStop82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetReserveStop82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82, global::BTSCS.ProtocGetReserveStop82.Builder> internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82Resp, global::BTSCS.ProtocGetReserveStop82Resp.Builder> internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_LightenUnitChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.LightenUnitChl, global::BTSCS.LightenUnitChl.Builder> internal__static_BTSCS_LightenUnitChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLighten81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81, global::BTSCS.ProtocLighten81.Builder> internal__static_BTSCS_ProtocLighten81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLighten81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81Resp, global::BTSCS.ProtocLighten81Resp.Builder> internal__static_BTSCS_ProtocLighten81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonCtrl81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81, global::BTSCS.ProtocBonCtrl81.Builder> internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81Resp, global::BTSCS.ProtocBonCtrl81Resp.Builder> internal__static_BTSCS_ProtocBonCtrl81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonStatus81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonStatus81, global::BTSCS.ProtocBonStatus81.Builder> internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82, global::BTSCS.ProtocSetGrobalProtect82.Builder> internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82Resp, global::BTSCS.ProtocSetGrobalProtect82Resp.Builder> internal__static_BTSCS_ProtocSetGrobalProtect82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx, global::BTSCS.ProtocSetMapToDBEx.Builder> internal__static_BTSCS_ProtocSetMapToDBEx__FieldAccessorTable;
    /// <summary>
    /// This pair belongs to ChlMap nested inside ProtocSetMapToDBEx, which is why its type path
    /// goes through ProtocSetMapToDBEx.Types.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder> internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBExResp, global::BTSCS.ProtocSetMapToDBExResp.Builder> internal__static_BTSCS_ProtocSetMapToDBExResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_StartChlInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.StartChlInfo, global::BTSCS.StartChlInfo.Builder> internal__static_BTSCS_StartChlInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_OtherDevMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.OtherDevMap, global::BTSCS.OtherDevMap.Builder> internal__static_BTSCS_OtherDevMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetTempMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMap, global::BTSCS.ProtocSetTempMap.Builder> internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetTempMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMapResp, global::BTSCS.ProtocSetTempMapResp.Builder> internal__static_BTSCS_ProtocSetTempMapResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetTempMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMap, global::BTSCS.ProtocGetTempMap.Builder> internal__static_BTSCS_ProtocGetTempMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetTempMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMapResp, global::BTSCS.ProtocGetTempMapResp.Builder> internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetOtherDevCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrl, global::BTSCS.ProtocSetOtherDevCtrl.Builder> internal__static_BTSCS_ProtocSetOtherDevCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetOtherDevCtrlResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrlResp, global::BTSCS.ProtocSetOtherDevCtrlResp.Builder> internal__static_BTSCS_ProtocSetOtherDevCtrlResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocTFTPFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFile, global::BTSCS.ProtocTFTPFile.Builder> internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocTFTPFileResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFileResp, global::BTSCS.ProtocTFTPFileResp.Builder> internal__static_BTSCS_ProtocTFTPFileResp__FieldAccessorTable;
    /// <summary>
    /// ProXwjInfo.Descriptor and ProXwjInfo.InternalFieldAccessors return this pair.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProXwjInfo, global::BTSCS.ProXwjInfo.Builder> internal__static_BTSCS_ProXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocXwjVerEx__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerEx, global::BTSCS.ProtocXwjVerEx.Builder> internal__static_BTSCS_ProtocXwjVerEx__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocXwjVerExResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerExResp, global::BTSCS.ProtocXwjVerExResp.Builder> internal__static_BTSCS_ProtocXwjVerExResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLastRecDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDf, global::BTSCS.ProtocLastRecDf.Builder> internal__static_BTSCS_ProtocLastRecDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLastRecDfResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDfResp, global::BTSCS.ProtocLastRecDfResp.Builder> internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBC, global::BTSCS.ProtocSetDBC.Builder> internal__static_BTSCS_ProtocSetDBC__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDBCResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBCResp, global::BTSCS.ProtocSetDBCResp.Builder> internal__static_BTSCS_ProtocSetDBCResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBC, global::BTSCS.ProtocSendDBC.Builder> internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendDBCResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBCResp, global::BTSCS.ProtocSendDBCResp.Builder> internal__static_BTSCS_ProtocSendDBCResp__FieldAccessorTable;
    /// <summary>
    /// RTData82 and RTData83 keep separate pairs even though their field name lists below are
    /// identical.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_RTData82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData82, global::BTSCS.RTData82.Builder> internal__static_BTSCS_RTData82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_RTData83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData83, global::BTSCS.RTData83.Builder> internal__static_BTSCS_RTData83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendRTData82Resp, global::BTSCS.ProtocSendRTData82Resp.Builder> internal__static_BTSCS_ProtocSendRTData82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ZwjCpuInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ZwjCpuInfo, global::BTSCS.ZwjCpuInfo.Builder> internal__static_BTSCS_ZwjCpuInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ZwjSizeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ZwjSizeInfo, global::BTSCS.ZwjSizeInfo.Builder> internal__static_BTSCS_ZwjSizeInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ZwjTempStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ZwjTempStatus, global::BTSCS.ZwjTempStatus.Builder> internal__static_BTSCS_ZwjTempStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocZwjTotalRT__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT, global::BTSCS.ProtocZwjTotalRT.Builder> internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCFormationResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResult, global::BTSCS.ProtocPLCFormationResult.Builder> internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResultResp, global::BTSCS.ProtocPLCFormationResultResp.Builder> internal__static_BTSCS_ProtocPLCFormationResultResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCCoolStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCCoolStatus, global::BTSCS.PLCCoolStatus.Builder> internal__static_BTSCS_PLCCoolStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatus10PPMInfo, global::BTSCS.PLCStatus10PPMInfo.Builder> internal__static_BTSCS_PLCStatus10PPMInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCBarcodeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCBarcodeInfo, global::BTSCS.PLCBarcodeInfo.Builder> internal__static_BTSCS_PLCBarcodeInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusM2AUInfo, global::BTSCS.PLCStatusM2AUInfo.Builder> internal__static_BTSCS_PLCStatusM2AUInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusMiniCellInfo, global::BTSCS.PLCStatusMiniCellInfo.Builder> internal__static_BTSCS_PLCStatusMiniCellInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusTFEInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusTFEInfo, global::BTSCS.PLCStatusTFEInfo.Builder> internal__static_BTSCS_PLCStatusTFEInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PlcStatus3PTItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatus3PTItem, global::BTSCS.PlcStatus3PTItem.Builder> internal__static_BTSCS_PlcStatus3PTItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PlcStatus3PTInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatus3PTInfo, global::BTSCS.PlcStatus3PTInfo.Builder> internal__static_BTSCS_PlcStatus3PTInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PlcStatusJNInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatusJNInfo, global::BTSCS.PlcStatusJNInfo.Builder> internal__static_BTSCS_PlcStatusJNInfo__FieldAccessorTable;
    /// <summary>
    /// PlcStatusMTWInfo.Descriptor and PlcStatusMTWInfo.InternalFieldAccessors return this pair.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_PlcStatusMTWInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatusMTWInfo, global::BTSCS.PlcStatusMTWInfo.Builder> internal__static_BTSCS_PlcStatusMTWInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus, global::BTSCS.ProtocPLCStatus.Builder> internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Any access first runs the static constructor, so callers never see this before it is
    /// assigned.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set inside the assigner delegate, not directly by the constructor; once the static
    /// constructor finishes it holds the built root.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of any static member of Protoc. The message classes' static
    /// constructors read Descriptor to trigger it.
    /// </summary>
    static Protoc() {
      // The string pieces are joined before decoding, so only the joined text matters, not where
      // it is split. A malformed string makes Convert.FromBase64String throw a FormatException
      // during type initialization, which surfaces as a TypeInitializationException on first use
      // of Protoc.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJCVFNDUy9Qcm90b2MucHJvdG8SBUJUU0NTGg1EYmNCYXNlLnByb3RvGg1E", 
            "ZXZMaXN0LnByb3RvIkIKEFByb3RvY0dldERldkluZm8SGAoHRGV2VHlwZRgB", 
            "IAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQivgEKFFByb3Rv", 
            "Y0dldERldkluZm9SZXNwEhYKBlJlbWFyaxgBIAEoCVIGUmVtYXJrEhwKCVRl", 
            "bXBEZXZJRBgCIAMoBVIJVGVtcERldklEEh4KCldhdGVyRGV2SUQYAyADKAVS", 
            "CldhdGVyRGV2SUQSJAoNUHJlc3N1cmVEZXZJRBgEIAMoBVINUHJlc3N1cmVE", 
            "ZXZJRBIqChBIZWlnaHRHdWFnZURldklEGAUgAygFUhBIZWlnaHRHdWFnZURl", 
            "dklEIloKEFByb3RvY1NldERldkluZm8SGAoHRGV2VHlwZRgBIAEoBVIHRGV2", 
            "VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGUmVtYXJrGAMgASgJUgZS", 
            "ZW1hcmsiFgoUUHJvdG9jU2V0RGV2SW5mb1Jlc3AiPwoNUHJvdG9jRmx1c2hE", 
            "ZhIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVE", 
            "ZXZJRCITChFQcm90b2NGbHVzaERmUmVzcCJaCgpQcm90b2NDYWxpEhgKB0Rl", 
            "dlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhwK", 
            "CUNhbGlWYWx1ZRgDIAEoDFIJQ2FsaVZhbHVlIi4KDlByb3RvY0NhbGlSZXNw", 
            "EhwKCUNhbGlWYWx1ZRgBIAEoDFIJQ2FsaVZhbHVlImwKHlByb3RvY0RlbGV0", 
            "ZVNlbGVjdFZpcnR1YWxEZXZJRBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBl", 
            "EhQKBURldklEGAIgASgFUgVEZXZJRBIaCghEZXZDb3VudBgDIAEoBVIIRGV2", 
            "Q291bnQiJAoiUHJvdG9jRGVsZXRlU2VsZWN0VmlydHVhbERldklEUmVzcCKN", 
            "AQoRUHJvdG9jU2VuZENobEN0cmwSGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlw", 
            "ZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0", 
            "SUQSFAoFQ2hsSUQYBCABKAVSBUNobElEEhoKCEN0cmxUeXBlGAUgASgFUghD", 
            "dHJsVHlwZSIXChVQcm90b2NTZW5kQ2hsQ3RybFJlc3AiiAEKDFByb3RvY0p1", 
            "bXA4MxIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgF", 
            "UgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIYCgdDaGFubmVsGAQg", 
            "ASgDUgdDaGFubmVsEhYKBlN0ZXBJRBgFIAEoBVIGU3RlcElEIiwKEFByb3Rv", 
            "Y0p1bXA4M1Jlc3ASGAoHQ2hhbm5lbBgBIAEoA1IHQ2hhbm5lbCI+ChJQcm90", 
            "b2NNb2RpZnk4M1Jlc3ASFAoFQ2hsSUQYASABKAVSBUNobElEEhIKBEd1aWQY", 
            "AiABKAxSBEd1aWQiMgoYUHJvdG9jSGlzQ29udGludWVNYXBSZXNwEhYKBlRl", 
            "c3RJRBgBIAEoBVIGVGVzdElEIlgKEFVuaXRDaGxTdGFydEluZm8SFgoGVW5p", 
            "dElEGAEgASgFUgZVbml0SUQSFAoFQ2hsSUQYAiABKAVSBUNobElEEhYKBlRl", 
            "c3RJRBgDIAEoBVIGVGVzdElEImQKEVByb3RvY1N0YXJ0ODNSZXNwEhIKBEd1", 
            "aWQYASABKAxSBEd1aWQSOwoMU3RhcnRDaGxJbmZvGAIgAygLMhcuQlRTQ1Mu", 
            "VW5pdENobFN0YXJ0SW5mb1IMU3RhcnRDaGxJbmZvInAKE1Byb3RvY1NldFN0", 
            "ZXA4MVJlc3ASHAoJUGFja0luZGV4GAEgASgFUglQYWNrSW5kZXgSOwoMU3Rh", 
            "cnRDaGxJbmZvGAIgAygLMhcuQlRTQ1MuVW5pdENobFN0YXJ0SW5mb1IMU3Rh", 
            "cnRDaGxJbmZvInAKE1Byb3RvY1NldFN0ZXA4MlJlc3ASHAoJUGFja0luZGV4", 
            "GAEgASgFUglQYWNrSW5kZXgSOwoMU3RhcnRDaGxJbmZvGAIgAygLMhcuQlRT", 
            "Q1MuVW5pdENobFN0YXJ0SW5mb1IMU3RhcnRDaGxJbmZvIhkKF1Byb3RvY1Nl", 
            "dFN0ZXBHbG9iYWxSZXNwIjoKCkNvbmZpcm1DaGwSFgoGVW5pdElEGAEgASgF", 
            "UgZVbml0SUQSFAoFQ2hsSUQYAiABKAVSBUNobElEIlMKFlByb3RvY1N0YXJ0", 
            "Q29uZmlybVJlc3ASEgoER3VpZBgBIAEoDFIER3VpZBIlCgRDaGxzGAIgAygL", 
            "MhEuQlRTQ1MuQ29uZmlybUNobFIEQ2hscyI9Cg1Vbml0Q2hsNjRJbmZvEhYK", 
            "BlVuaXRJRBgBIAEoBVIGVW5pdElEEhQKBUNobElEGAIgASgEUgVDaGxJRCKr", 
            "AgoTUHJvdG9jUmVzZXJ2ZVN0b3A4MhIYCgdEZXZUeXBlGAEgASgFUgdEZXZU", 
            "eXBlEhQKBURldklEGAIgASgFUgVEZXZJRBISCgRHdWlkGAMgASgMUgRHdWlk", 
            "EiwKEVJlc2VydmVTdG9wT3BUeXBlGAQgASgFUhFSZXNlcnZlU3RvcE9wVHlw", 
            "ZRIcCglVbml0Q291bnQYBSABKAVSCVVuaXRDb3VudBIuCgdVbml0Q2hsGAYg", 
            "AygLMhQuQlRTQ1MuVW5pdENobDY0SW5mb1IHVW5pdENobBIsChFSZXNlcnZl", 
            "U3RvcEJ1ZkxlbhgHIAEoBVIRUmVzZXJ2ZVN0b3BCdWZMZW4SJgoOUmVzZXJ2", 
            "ZVN0b3BCdWYYCCABKAxSDlJlc2VydmVTdG9wQnVmIhkKF1Byb3RvY1Jlc2Vy", 
            "dmVTdG9wODJSZXNwIpIBChZQcm90b2NHZXRSZXNlcnZlU3RvcDgyEhgKB0Rl", 
            "dlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYK", 
            "BlVuaXRJRBgDIAEoBVIGVW5pdElEEhwKCUNoYW5uZWxJRBgEIAEoBVIJQ2hh", 
            "bm5lbElEEhIKBEd1aWQYBSABKAxSBEd1aWQiYgoaUHJvdG9jR2V0UmVzZXJ2", 
            "ZVN0b3A4MlJlc3ASHAoJQ2hhbm5lbElEGAEgASgFUglDaGFubmVsSUQSJgoO", 
            "UmVzZXJ2ZVN0b3BCdWYYAiABKAxSDlJlc2VydmVTdG9wQnVmIlgKDkxpZ2h0", 
            "ZW5Vbml0Q2hsEhYKBlVuaXRJRBgBIAEoBVIGVW5pdElEEhQKBUNobElEGAIg", 
            "ASgEUgVDaGxJRBIYCgdMaWdodGVuGAMgASgEUgdMaWdodGVuInoKD1Byb3Rv", 
            "Y0xpZ2h0ZW44MRIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklE", 
            "GAIgASgFUgVEZXZJRBI3CgtMaWdodGVuSW5mbxgDIAMoCzIVLkJUU0NTLkxp", 
            "Z2h0ZW5Vbml0Q2hsUgtMaWdodGVuSW5mbyIVChNQcm90b2NMaWdodGVuODFS", 
            "ZXNwIs0BCg9Qcm90b2NCb25DdHJsODESGAoHRGV2VHlwZRgBIAEoBVIHRGV2", 
            "VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSJgoOSGlnaFZhY3V1bUN0cmwY", 
            "AyABKAVSDkhpZ2hWYWN1dW1DdHJsEiQKDUxvd1ZhY3V1bUN0cmwYBCABKAVS", 
            "DUxvd1ZhY3V1bUN0cmwSPAoZTW9jb3JQb3NpdGl2ZVByZXNzdXJlQ3RybBgF", 
            "IAEoBVIZTW9jb3JQb3NpdGl2ZVByZXNzdXJlQ3RybCIVChNQcm90b2NCb25D", 
            "dHJsODFSZXNwItsEChFQcm90b2NCb25TdGF0dXM4MRIYCgdCb25UeXBlGAEg", 
            "ASgFUgdCb25UeXBlEhwKCUJvblN0YXR1cxgCIAEoBVIJQm9uU3RhdHVzEiYK", 
            "DkZpcmVBbGFybVRlbXAxGAMgASgCUg5GaXJlQWxhcm1UZW1wMRImCg5GaXJl", 
            "QWxhcm1UZW1wMhgEIAEoAlIORmlyZUFsYXJtVGVtcDISJgoORmlyZUFsYXJt", 
            "VGVtcDMYBSABKAJSDkZpcmVBbGFybVRlbXAzEiYKDkZpcmVBbGFybVRlbXA0", 
            "GAYgASgCUg5GaXJlQWxhcm1UZW1wNBIsChFOZWdhdGl2ZVByZXNzdXJlMRgH", 
            "IAEoAlIRTmVnYXRpdmVQcmVzc3VyZTESLAoRTmVnYXRpdmVQcmVzc3VyZTIY", 
            "CCABKAJSEU5lZ2F0aXZlUHJlc3N1cmUyEiwKEU5lZ2F0aXZlUHJlc3N1cmUz", 
            "GAkgASgCUhFOZWdhdGl2ZVByZXNzdXJlMxIsChFOZWdhdGl2ZVByZXNzdXJl", 
            "NBgKIAEoAlIRTmVnYXRpdmVQcmVzc3VyZTQSLAoRUG9zaXRpdmVQcmVzc3Vy", 
            "ZTEYCyABKAJSEVBvc2l0aXZlUHJlc3N1cmUxEiwKEVBvc2l0aXZlUHJlc3N1", 
            "cmUyGAwgASgCUhFQb3NpdGl2ZVByZXNzdXJlMhIsChFQb3NpdGl2ZVByZXNz", 
            "dXJlMxgNIAEoAlIRUG9zaXRpdmVQcmVzc3VyZTMSLAoRUG9zaXRpdmVQcmVz", 
            "c3VyZTQYDiABKAJSEVBvc2l0aXZlUHJlc3N1cmU0ImQKGFByb3RvY1NldEdy", 
            "b2JhbFByb3RlY3Q4MhIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURl", 
            "dklEGAIgASgFUgVEZXZJRBIYCgdEYXRhQnVmGAMgASgMUgdEYXRhQnVmIh4K", 
            "HFByb3RvY1NldEdyb2JhbFByb3RlY3Q4MlJlc3AikwIKElByb3RvY1NldE1h", 
            "cFRvREJFeBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIg", 
            "ASgFUgVEZXZJRBJACgpDaGxNYXBJbmZvGAMgAygLMiAuQlRTQ1MuUHJvdG9j", 
            "U2V0TWFwVG9EQkV4LkNobE1hcFIKQ2hsTWFwSW5mbxqKAQoGQ2hsTWFwEhYK", 
            "BlVuaXRJRBgBIAEoBVIGVW5pdElEEhQKBUNobElEGAIgASgFUgVDaGxJRBIa", 
            "CghBdXhDaGxJRBgDIAEoBVIIQXV4Q2hsSUQSHAoJUmVhbENobElEGAQgASgF", 
            "UglSZWFsQ2hsSUQSGAoHQ2hsVHlwZRgFIAEoBVIHQ2hsVHlwZSIYChZQcm90", 
            "b2NTZXRNYXBUb0RCRXhSZXNwIqIBCgxTdGFydENobEluZm8SFgoGVW5pdElE", 
            "GAEgASgFUgZVbml0SUQSFAoFQ2hsSUQYAiABKAVSBUNobElEEiIKDFRoZXJt", 
            "b3N0YXRJRBgDIAEoBVIMVGhlcm1vc3RhdElEEhgKB0Zsb29ySUQYBCABKAVS", 
            "B0Zsb29ySUQSJgoOVGhlcm1vc3RhdFR5cGUYBSABKAVSDlRoZXJtb3N0YXRU", 
            "eXBlIqEBCgtPdGhlckRldk1hcBIWCgZVbml0SUQYASABKAVSBlVuaXRJRBIU", 
            "CgVDaGxJRBgCIAEoBVIFQ2hsSUQSIgoMVGhlcm1vc3RhdElEGAMgASgFUgxU", 
            "aGVybW9zdGF0SUQSGAoHRmxvb3JJRBgEIAEoBVIHRmxvb3JJRBImCg5UaGVy", 
            "bW9zdGF0VHlwZRgFIAEoBVIOVGhlcm1vc3RhdFR5cGUimQIKEFByb3RvY1Nl", 
            "dFRlbXBNYXASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgC", 
            "IAEoBVIFRGV2SUQSEgoEVHlwZRgDIAEoBVIEVHlwZRIiCgxPdGhlckRldlR5", 
            "cGUYBCABKAVSDE90aGVyRGV2VHlwZRIiCgxUaGVybW9zdGF0SUQYBSABKAVS", 
            "DFRoZXJtb3N0YXRJRBIYCgdGbG9vcklEGAYgASgFUgdGbG9vcklEEi0KB0No", 
            "bE1hcHMYByADKAsyEy5CVFNDUy5TdGFydENobEluZm9SB0NobE1hcHMSMAoJ", 
            "T3RoZXJNYXBzGAggAygLMhIuQlRTQ1MuT3RoZXJEZXZNYXBSCU90aGVyTWFw", 
            "cyJOChRQcm90b2NTZXRUZW1wTWFwUmVzcBISCgRUeXBlGAEgASgFUgRUeXBl", 
            "EiIKDE90aGVyRGV2VHlwZRgCIAEoBVIMT3RoZXJEZXZUeXBlIkIKEFByb3Rv", 
            "Y0dldFRlbXBNYXASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJ", 
            "RBgCIAEoBVIFRGV2SUQidwoUUHJvdG9jR2V0VGVtcE1hcFJlc3ASLQoHQ2hs", 
            "TWFwcxgBIAMoCzITLkJUU0NTLlN0YXJ0Q2hsSW5mb1IHQ2hsTWFwcxIwCglP", 
            "dGhlck1hcHMYAiADKAsyEi5CVFNDUy5PdGhlckRldk1hcFIJT3RoZXJNYXBz", 
            "IqkBChVQcm90b2NTZXRPdGhlckRldkN0cmwSGAoHRGV2VHlwZRgBIAEoBVIH", 
            "RGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSIgoMT3RoZXJEZXZUeXBl", 
            "GAMgASgFUgxPdGhlckRldlR5cGUSGgoIQ3RybFR5cGUYBCABKAVSCEN0cmxU", 
            "eXBlEiAKC090aGVyRGV2SURzGAUgAygFUgtPdGhlckRldklEcyI/ChlQcm90", 
            "b2NTZXRPdGhlckRldkN0cmxSZXNwEiIKDE90aGVyRGV2VHlwZRgBIAEoBVIM", 
            "T3RoZXJEZXZUeXBlIoQBCg5Qcm90b2NURlRQRmlsZRIYCgdEZXZUeXBlGAEg", 
            "ASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBISCgRUeXBlGAMg", 
            "ASgFUgRUeXBlEhoKCEZpbGVOYW1lGAQgASgMUghGaWxlTmFtZRISCgRQb3J0", 
            "GAUgASgFUgRQb3J0IigKElByb3RvY1RGVFBGaWxlUmVzcBISCgRUeXBlGAEg", 
            "ASgFUgRUeXBlIjoKClByb1h3akluZm8SFAoFWHdqTm8YASABKAVSBVh3ak5v", 
            "EhYKBlh3alZlchgCIAEoDFIGWHdqVmVyIkAKDlByb3RvY1h3alZlckV4EhgK", 
            "B0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklE", 
            "Ij8KElByb3RvY1h3alZlckV4UmVzcBIpCgZYd2pWZXIYASADKAsyES5CVFND", 
            "Uy5Qcm9Yd2pJbmZvUgZYd2pWZXIibgoPUHJvdG9jTGFzdFJlY0RmEhgKB0Rl", 
            "dlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEisK", 
            "BERldnMYAyADKAsyFy5CVFNQTFVTLlRad2pMYXN0RGZUaW1lUgREZXZzIhUK", 
            "E1Byb3RvY0xhc3RSZWNEZlJlc3AivgIKDFByb3RvY1NldERCQxIgCgtDYW5E", 
            "YmNDb3VudBgBIAEoDVILQ2FuRGJjQ291bnQSJAoNUnM0ODVEYmNDb3VudBgC", 
            "IAEoDVINUnM0ODVEYmNDb3VudBIcCglTbWJ1c1BhdGgYAyABKAlSCVNtYnVz", 
            "UGF0aBIqCgdEQkNEYXRhGAQgAygLMhAuQlRTUExVUy5EQkNJdGVtUgdEQkNE", 
            "YXRhEjAKCkRCQzQ4NURhdGEYBSADKAsyEC5CVFNQTFVTLkRCQ0l0ZW1SCkRC", 
            "QzQ4NURhdGESMAoJU21idXNEYXRhGAYgAygLMhIuQlRTUExVUy5TbWJ1c0l0", 
            "ZW1SCVNtYnVzRGF0YRI4Cg5DdXN0b21WYXJHcm91cBgHIAMoCzIQLkJUU1BM", 
            "VVMuREJDSXRlbVIOQ3VzdG9tVmFyR3JvdXAiEgoQUHJvdG9jU2V0REJDUmVz", 
            "cCKbAgoNUHJvdG9jU2VuZERCQxIaCghTbmVkVHlwZRgBIAEoBVIIU25lZFR5", 
            "cGUSFAoFQ2FuSUQYAiABKA1SBUNhbklEEiAKC0NhbkRiY0NvdW50GAMgASgN", 
            "UgtDYW5EYmNDb3VudBIkCg1SczQ4NURiY0NvdW50GAQgASgNUg1SczQ4NURi", 
            "Y0NvdW50EioKB0RCQ0RhdGEYBSADKAsyEC5CVFNQTFVTLkRCQ0l0ZW1SB0RC", 
            "Q0RhdGESNAoMUnM0ODVCaW5EYXRhGAYgAygLMhAuQlRTUExVUy5EQkNJdGVt", 
            "UgxSczQ4NUJpbkRhdGESLgoIU21idXNCaW4YByADKAsyEi5CVFNQTFVTLlNt", 
            "YnVzSXRlbVIIU21idXNCaW4iEwoRUHJvdG9jU2VuZERCQ1Jlc3AiigYKCFJU", 
            "RGF0YTgyEhQKBUNobElEGAEgASgFUgVDaGxJRBIaCghBdXhDaGxJRBgCIAEo", 
            "BVIIQXV4Q2hsSUQSFgoGVGVzdElEGAMgASgFUgZUZXN0SUQSFAoFU2VxSUQY", 
            "BCABKANSBVNlcUlEEiAKC0RmU2VxSURDdXJyGAUgASgDUgtEZlNlcUlEQ3Vy", 
            "chIUCgVDeWNsZRgGIAEoBVIFQ3ljbGUSFgoGU3RlcElEGAcgASgFUgZTdGVw", 
            "SUQSGgoIU3RlcFR5cGUYCCABKAVSCFN0ZXBUeXBlEhoKCFdvcmtUeXBlGAkg", 
            "ASgFUghXb3JrVHlwZRIaCghUZXN0VGltZRgKIAEoA1IIVGVzdFRpbWUSHAoJ", 
            "VG90YWxUaW1lGAsgASgDUglUb3RhbFRpbWUSEgoEVm9sdBgMIAEoAlIEVm9s", 
            "dBISCgRDdXJyGA0gASgCUgRDdXJyEhIKBENDYXAYDiABKAJSBENDYXASFAoF", 
            "RENDYXAYDyABKAJSBURDQ2FwEhIKBENFbmcYECABKAJSBENFbmcSFAoFRENF", 
            "bmcYESABKAJSBURDRW5nEhIKBFRlbXAYEiABKAJSBFRlbXASDgoCSVIYEyAB", 
            "KAJSAklSEhgKB1BydENvZGUYFCABKAVSB1BydENvZGUSGgoIRGF0YUZsYWcY", 
            "FSABKAVSCERhdGFGbGFnEiIKDEN1clN0ZXBSYW5nZRgWIAEoBVIMQ3VyU3Rl", 
            "cFJhbmdlEigKD1Jlc2VydmVTdG9wVHlwZRgXIAEoBVIPUmVzZXJ2ZVN0b3BU", 
            "eXBlEigKD1Jlc2VydmVTdG9wU3RlcBgYIAEoBVIPUmVzZXJ2ZVN0b3BTdGVw", 
            "EioKEFJlc2VydmVTdG9wQ3ljbGUYGSABKAVSEFJlc2VydmVTdG9wQ3ljbGUS", 
            "GgoIVG90YWxDYXAYGiABKAJSCFRvdGFsQ2FwEhoKCFRvdGFsRW5nGBsgASgC", 
            "UghUb3RhbEVuZxIqChBDYXBSZXRlbnRpb25SYXRlGBwgASgCUhBDYXBSZXRl", 
            "bnRpb25SYXRlIooGCghSVERhdGE4MxIUCgVDaGxJRBgBIAEoBVIFQ2hsSUQS", 
            "GgoIQXV4Q2hsSUQYAiABKAVSCEF1eENobElEEhYKBlRlc3RJRBgDIAEoBVIG", 
            "VGVzdElEEhQKBVNlcUlEGAQgASgDUgVTZXFJRBIgCgtEZlNlcUlEQ3VychgF", 
            "IAEoA1ILRGZTZXFJREN1cnISFAoFQ3ljbGUYBiABKAVSBUN5Y2xlEhYKBlN0", 
            "ZXBJRBgHIAEoBVIGU3RlcElEEhoKCFN0ZXBUeXBlGAggASgFUghTdGVwVHlw", 
            "ZRIaCghXb3JrVHlwZRgJIAEoBVIIV29ya1R5cGUSGgoIVGVzdFRpbWUYCiAB", 
            "KANSCFRlc3RUaW1lEhwKCVRvdGFsVGltZRgLIAEoA1IJVG90YWxUaW1lEhIK", 
            "BFZvbHQYDCABKAJSBFZvbHQSEgoEQ3VychgNIAEoAlIEQ3VychISCgRDQ2Fw", 
            "GA4gASgCUgRDQ2FwEhQKBURDQ2FwGA8gASgCUgVEQ0NhcBISCgRDRW5nGBAg", 
            "ASgCUgRDRW5nEhQKBURDRW5nGBEgASgCUgVEQ0VuZxISCgRUZW1wGBIgASgC", 
            "UgRUZW1wEg4KAklSGBMgASgCUgJJUhIYCgdQcnRDb2RlGBQgASgFUgdQcnRD", 
            "b2RlEhoKCERhdGFGbGFnGBUgASgFUghEYXRhRmxhZxIiCgxDdXJTdGVwUmFu", 
            "Z2UYFiABKAVSDEN1clN0ZXBSYW5nZRIoCg9SZXNlcnZlU3RvcFR5cGUYFyAB", 
            "KAVSD1Jlc2VydmVTdG9wVHlwZRIoCg9SZXNlcnZlU3RvcFN0ZXAYGCABKAVS", 
            "D1Jlc2VydmVTdG9wU3RlcBIqChBSZXNlcnZlU3RvcEN5Y2xlGBkgASgFUhBS", 
            "ZXNlcnZlU3RvcEN5Y2xlEhoKCFRvdGFsQ2FwGBogASgCUghUb3RhbENhcBIa", 
            "CghUb3RhbEVuZxgbIAEoAlIIVG90YWxFbmcSKgoQQ2FwUmV0ZW50aW9uUmF0", 
            "ZRgcIAEoAlIQQ2FwUmV0ZW50aW9uUmF0ZSJuChZQcm90b2NTZW5kUlREYXRh", 
            "ODJSZXNwEicKBlJURGF0YRgBIAMoCzIPLkJUU0NTLlJURGF0YTgyUgZSVERh", 
            "dGESKwoIUlREYXRhODMYAiADKAsyDy5CVFNDUy5SVERhdGE4M1IIUlREYXRh", 
            "ODMiIAoKWndqQ3B1SW5mbxISCgRSYXRlGAEgASgCUgRSYXRlIjcKC1p3alNp", 
            "emVJbmZvEhQKBVRvdGFsGAEgASgEUgVUb3RhbBISCgRVc2VkGAIgASgEUgRV", 
            "c2VkIlUKDVp3alRlbXBTdGF0dXMSEgoEVHlwZRgBIAEoBVIEVHlwZRIWCgZT", 
            "dGF0dXMYAiABKAVSBlN0YXR1cxIYCgdFcnJDb2RlGAMgASgFUgdFcnJDb2Rl", 
            "IoECChBQcm90b2Nad2pUb3RhbFJUEiMKA0NwdRgBIAEoCzIRLkJUU0NTLlp3", 
            "akNwdUluZm9SA0NwdRIqCgZNZW1vcnkYAiABKAsyEi5CVFNDUy5ad2pTaXpl", 
            "SW5mb1IGTWVtb3J5EiYKBERpc2sYAyADKAsyEi5CVFNDUy5ad2pTaXplSW5m", 
            "b1IERGlzaxIcCglQYW5TdGF0dXMYBCADKAVSCVBhblN0YXR1cxIeCgpEcmF1", 
            "Z2h0RmFuGAUgAygFUgpEcmF1Z2h0RmFuEjYKC1RlbXBlcmF0dXJlGAYgAygL", 
            "MhQuQlRTQ1MuWndqVGVtcFN0YXR1c1ILVGVtcGVyYXR1cmUiiAIKGFByb3Rv", 
            "Y1BMQ0Zvcm1hdGlvblJlc3VsdBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBl", 
            "EhQKBURldklEGAIgASgFUgVEZXZJRBIkCg1QTENEZXZpY2VUeXBlGAMgASgF", 
            "Ug1QTENEZXZpY2VUeXBlEigKD1pXSkludGVyYWxKaWdJRBgEIAEoBVIPWldK", 
            "SW50ZXJhbEppZ0lEEhQKBUFsbE5nGAUgASgFUgVBbGxOZxIoCg9Gb3JtYXRp", 
            "b25SZXN1bHQYBiADKAVSD0Zvcm1hdGlvblJlc3VsdBIsChFGb3JtYXRpb25S", 
            "ZXN1bHRFeBgHIAEoDFIRRm9ybWF0aW9uUmVzdWx0RXgiHgocUHJvdG9jUExD", 
            "Rm9ybWF0aW9uUmVzdWx0UmVzcCLZAQoNUExDQ29vbFN0YXR1cxIWCgZTdGF0", 
            "dXMYASABKAVSBlN0YXR1cxIWCgZUZW1wSW4YAiABKAJSBlRlbXBJbhIaCghU", 
            "ZW1wT3V0MRgDIAEoAlIIVGVtcE91dDESGgoIVGVtcE91dDIYBCABKAJSCFRl", 
            "bXBPdXQyEhQKBVByZXNzGAUgASgCUgVQcmVzcxIaCghQcmVzc1NldBgGIAEo", 
            "AlIIUHJlc3NTZXQSGgoIQ29tZUZyb20YByABKAVSCENvbWVGcm9tEhIKBFRl", 
            "bXAYCCADKAJSBFRlbXAijgEKElBMQ1N0YXR1czEwUFBNSW5mbxIkCg1Db25u", 
            "ZWN0U3RhdHVzGAEgASgFUg1Db25uZWN0U3RhdHVzEhwKCUhvdFN0YXR1cxgC", 
            "IAMoBVIJSG90U3RhdHVzEjQKCkNvb2xTdGF0dXMYAyADKAsyFC5CVFNDUy5Q", 
            "TENDb29sU3RhdHVzUgpDb29sU3RhdHVzIioKDlBMQ0JhcmNvZGVJbmZvEhgK", 
            "B0JhcmNvZGUYASADKAlSB0JhcmNvZGUiqgMKEVBMQ1N0YXR1c00yQVVJbmZv", 
            "EiQKDUNvbm5lY3RTdGF0dXMYASABKAVSDUNvbm5lY3RTdGF0dXMSHAoJSG90", 
            "U3RhdHVzGAIgAygFUglIb3RTdGF0dXMSNwoLQmFyY29kZUluZm8YAyADKAsy", 
            "FS5CVFNDUy5QTENCYXJjb2RlSW5mb1ILQmFyY29kZUluZm8SNAoKQ29vbFN0", 
            "YXR1cxgEIAMoCzIULkJUU0NTLlBMQ0Nvb2xTdGF0dXNSCkNvb2xTdGF0dXMS", 
            "HgoKQmF0dGVyeUxvYxgFIAMoBVIKQmF0dGVyeUxvYxIiCgxCYXJjb2RlSW5k", 
            "ZXgYBiABKAVSDEJhcmNvZGVJbmRleBIoCg9Ib3RCYXJjb2RlSW5kZXgYByAD", 
            "KAVSD0hvdEJhcmNvZGVJbmRleBIqChBDb29sQmFyY29kZUluZGV4GAggAygF", 
            "UhBDb29sQmFyY29kZUluZGV4EhoKCE90aGVyWndqGAkgASgFUghPdGhlclp3", 
            "ahIsChFPdGhlclp3akhvdFN0YXR1cxgKIAMoBVIRT3RoZXJad2pIb3RTdGF0", 
            "dXMi4wEKFVBMQ1N0YXR1c01pbmlDZWxsSW5mbxIkCg1Db25uZWN0U3RhdHVz", 
            "GAEgASgFUg1Db25uZWN0U3RhdHVzEhYKBlN0YXR1cxgCIAMoBVIGU3RhdHVz", 
            "EhoKCFByZXNzdXJlGAMgAygCUghQcmVzc3VyZRIkCg1QcmVzc1NldHRpbmcx", 
            "GAQgAygCUg1QcmVzc1NldHRpbmcxEiQKDVByZXNzU2V0dGluZzIYBSADKAJS", 
            "DVByZXNzU2V0dGluZzISJAoNUHJlc3NTZXR0aW5nMxgGIAMoAlINUHJlc3NT", 
            "ZXR0aW5nMyLOCwoQUExDU3RhdHVzVEZFSW5mbxIkCg1Db25uZWN0U3RhdHVz", 
            "GAEgASgFUg1Db25uZWN0U3RhdHVzEiAKC1N0YXR1c1VwcGVyGAIgASgFUgtT", 
            "dGF0dXNVcHBlchIiCgxTdGF0dXNNaWRkbGUYAyABKAVSDFN0YXR1c01pZGRs", 
            "ZRIgCgtTdGF0dXNMb3dlchgEIAEoBVILU3RhdHVzTG93ZXISEgoEQXV0bxgF", 
            "IAEoBVIEQXV0bxISCgREb29yGAYgASgFUgREb29yEhQKBVNtb2tlGAcgASgF", 
            "UgVTbW9rZRIeCgpTbW9rZVVwcGVyGAggASgFUgpTbW9rZVVwcGVyEiAKC1Nt", 
            "b2tlTWlkZGxlGAkgASgFUgtTbW9rZU1pZGRsZRIeCgpTbW9rZUxvd2VyGAog", 
            "ASgFUgpTbW9rZUxvd2VyEh4KClRyYXkxVXBwZXIYCyABKAVSClRyYXkxVXBw", 
            "ZXISHgoKVHJheTJVcHBlchgMIAEoBVIKVHJheTJVcHBlchIeCgpUcmF5M1Vw", 
            "cGVyGA0gASgFUgpUcmF5M1VwcGVyEh4KClRyYXk0VXBwZXIYDiABKAVSClRy", 
            "YXk0VXBwZXISIAoLVHJheTFNaWRkbGUYDyABKAVSC1RyYXkxTWlkZGxlEiAK", 
            "C1RyYXkyTWlkZGxlGBAgASgFUgtUcmF5Mk1pZGRsZRIgCgtUcmF5M01pZGRs", 
            "ZRgRIAEoBVILVHJheTNNaWRkbGUSIAoLVHJheTRNaWRkbGUYEiABKAVSC1Ry", 
            "YXk0TWlkZGxlEh4KClRyYXkxTG93ZXIYEyABKAVSClRyYXkxTG93ZXISHgoK", 
            "VHJheTJMb3dlchgUIAEoBVIKVHJheTJMb3dlchIeCgpUcmF5M0xvd2VyGBUg", 
            "ASgFUgpUcmF5M0xvd2VyEh4KClRyYXk0TG93ZXIYFiABKAVSClRyYXk0TG93", 
            "ZXISJgoOUHJlc3N1cmUxVXBwZXIYFyABKAJSDlByZXNzdXJlMVVwcGVyEiYK", 
            "DlByZXNzdXJlMlVwcGVyGBggASgCUg5QcmVzc3VyZTJVcHBlchImCg5QcmVz", 
            "c3VyZTNVcHBlchgZIAEoAlIOUHJlc3N1cmUzVXBwZXISJgoOUHJlc3N1cmU0", 
            "VXBwZXIYGiABKAJSDlByZXNzdXJlNFVwcGVyEigKD1ByZXNzdXJlMU1pZGRs", 
            "ZRgbIAEoAlIPUHJlc3N1cmUxTWlkZGxlEigKD1ByZXNzdXJlMk1pZGRsZRgc", 
            "IAEoAlIPUHJlc3N1cmUyTWlkZGxlEigKD1ByZXNzdXJlM01pZGRsZRgdIAEo", 
            "AlIPUHJlc3N1cmUzTWlkZGxlEigKD1ByZXNzdXJlNE1pZGRsZRgeIAEoAlIP", 
            "UHJlc3N1cmU0TWlkZGxlEiYKDlByZXNzdXJlMUxvd2VyGB8gASgCUg5QcmVz", 
            "c3VyZTFMb3dlchImCg5QcmVzc3VyZTJMb3dlchggIAEoAlIOUHJlc3N1cmUy", 
            "TG93ZXISJgoOUHJlc3N1cmUzTG93ZXIYISABKAJSDlByZXNzdXJlM0xvd2Vy", 
            "EiYKDlByZXNzdXJlNExvd2VyGCIgASgCUg5QcmVzc3VyZTRMb3dlchIcCglU", 
            "ZW1wQWxhcm0YIyABKAVSCVRlbXBBbGFybRIqChBIaWdoVmFjY3VtbVVwcGVy", 
            "GCQgASgCUhBIaWdoVmFjY3VtbVVwcGVyEiwKEUhpZ2hWYWNjdW1tTWlkZGxl", 
            "GCUgASgCUhFIaWdoVmFjY3VtbU1pZGRsZRIqChBIaWdoVmFjY3VtbUxvd2Vy", 
            "GCYgASgCUhBIaWdoVmFjY3VtbUxvd2VyEiYKDkxvd1ZhY3V1bVVwcGVyGCcg", 
            "ASgCUg5Mb3dWYWN1dW1VcHBlchIoCg9Mb3dWYWN1dW1NaWRkbGUYKCABKAJS", 
            "D0xvd1ZhY3V1bU1pZGRsZRImCg5Mb3dWYWN1dW1Mb3dlchgpIAEoAlIOTG93", 
            "VmFjdXVtTG93ZXIi3AIKEFBsY1N0YXR1czNQVEl0ZW0SFgoGU3RhdHVzGAEg", 
            "ASgFUgZTdGF0dXMSGgoIQ3RybFR5cGUYAiABKAVSCEN0cmxUeXBlEhgKB0Vy", 
            "ckNvZGUYAyABKAVSB0VyckNvZGUSFAoFUHJlc3MYBCABKAJSBVByZXNzEhgK", 
            "B0V2blRlbXAYBSABKAJSB0V2blRlbXASIgoMRXZuVGVtcFJpZ2h0GAYgASgC", 
            "UgxFdm5UZW1wUmlnaHQSGgoIRXZuVGVtcDMYByABKAJSCEV2blRlbXAzEhoK", 
            "CEV2blRlbXA0GAggASgCUghFdm5UZW1wNBIaCghFdm5UZW1wNRgJIAEoAlII", 
            "RXZuVGVtcDUSGgoIRXZuVGVtcDYYCiABKAJSCEV2blRlbXA2EhoKCEV2blRl", 
            "bXA3GAsgASgCUghFdm5UZW1wNxIaCghFdm5UZW1wOBgMIAEoAlIIRXZuVGVt", 
            "cDgisQEKEFBsY1N0YXR1czNQVEluZm8SJAoNQ29ubmVjdFN0YXR1cxgBIAEo", 
            "BVINQ29ubmVjdFN0YXR1cxIgCgtXaG9sZVN0YXR1cxgCIAEoBVILV2hvbGVT", 
            "dGF0dXMSJAoNR2VuZXJhbFN0YXR1cxgDIAEoBVINR2VuZXJhbFN0YXR1cxIv", 
            "CgZTdGF0dXMYBCADKAsyFy5CVFNDUy5QbGNTdGF0dXMzUFRJdGVtUgZTdGF0", 
            "dXMiwwEKD1BsY1N0YXR1c0pOSW5mbxIWCgZTdGF0dXMYASADKAVSBlN0YXR1", 
            "cxISCgRBdXRvGAIgAygFUgRBdXRvEhoKCExvY2F0aW9uGAMgAygFUghMb2Nh", 
            "dGlvbhIkCg1Qcm9jZXNzU3RhdHVzGAQgAygFUg1Qcm9jZXNzU3RhdHVzEiIK", 
            "DFJvdGF0ZVN0YXR1cxgFIAMoBVIMUm90YXRlU3RhdHVzEh4KClRyYXlTdGF0", 
            "dXMYBiADKAVSClRyYXlTdGF0dXMiKgoQUGxjU3RhdHVzTVRXSW5mbxIWCgZT", 
            "dGF0dXMYASADKAVSBlN0YXR1cyKDCwoPUHJvdG9jUExDU3RhdHVzEiQKDVBM", 
            "Q0RldmljZVR5cGUYASABKAVSDVBMQ0RldmljZVR5cGUSJAoNQ29ubmVjdFN0", 
            "YXR1cxgCIAEoBVINQ29ubmVjdFN0YXR1cxIcCglQTENTdGF0dXMYAyADKAVS", 
            "CVBMQ1N0YXR1cxIiCgxQTENTdGF0dXM0MzIYBCADKAVSDFBMQ1N0YXR1czQz", 
            "MhIUCgVBbGxORxgFIAEoBVIFQWxsTkcSHAoJQ2FwRmluaXNoGAYgASgFUglD", 
            "YXBGaW5pc2gSHgoKU3RlcEZpbmlzaBgHIAEoBVIKU3RlcEZpbmlzaBIaCghD", 
            "aGw1VkVychgIIAEoBVIIQ2hsNVZFcnISGgoIUG9sYXJpdHkYCSABKAVSCFBv", 
            "bGFyaXR5EiAKC1ByZXNzdXJlRXJyGAogASgFUgtQcmVzc3VyZUVychImCg5Q", 
            "cmVzc3VyZUNoYW5nZRgLIAEoBVIOUHJlc3N1cmVDaGFuZ2USJAoNRml4dHVy", 
            "ZVNjcmVlbhgMIAEoBVINRml4dHVyZVNjcmVlbhIgCgtGaXh0dXJlVGVtcBgN", 
            "IAEoAlILRml4dHVyZVRlbXASLAoRVGVtcEhlYXRpbmdTd2l0Y2gYDiABKAVS", 
            "EVRlbXBIZWF0aW5nU3dpdGNoEhYKBkljT3JBZxgPIAEoBVIGSWNPckFnEhYK", 
            "Bk1vdmUxMhgQIAEoBVIGTW92ZTEyEhYKBk1vdmUyMhgRIAEoBVIGTW92ZTIy", 
            "EjQKFVdpdGhPcldpdGhvdXRCYXR0ZXJ5MhgSIAEoBVIVV2l0aE9yV2l0aG91", 
            "dEJhdHRlcnkyEiIKDEJhcmNvZGVWYWxpZBgTIAEoBVIMQmFyY29kZVZhbGlk", 
            "EigKD0JhcmNvZGVDb21lRnJvbRgUIAMoBVIPQmFyY29kZUNvbWVGcm9tEhYK", 
            "BlBhcmFtMRgVIAEoBVIGUGFyYW0xEhYKBlBhcmFtMhgWIAEoBVIGUGFyYW0y", 
            "EhYKBlBhcmFtMxgXIAEoBVIGUGFyYW0zEhYKBlBhcmFtNBgYIAEoBVIGUGFy", 
            "YW00EhYKBlBhcmFtNRgZIAEoBVIGUGFyYW01EhYKBlBhcmFtNhgaIAEoBVIG", 
            "UGFyYW02EhYKBlBhcmFtNxgbIAEoBVIGUGFyYW03EhYKBlBhcmFtOBgcIAEo", 
            "BVIGUGFyYW04EhYKBlBhcmFtORgdIAEoBVIGUGFyYW05EhgKB1BhcmFtMTAY", 
            "HiABKAVSB1BhcmFtMTASGAoHUGFyYW0xMRgfIAEoBVIHUGFyYW0xMRJBCg5Q", 
            "TENTdGF0dXMxMFBQTRggIAEoCzIZLkJUU0NTLlBMQ1N0YXR1czEwUFBNSW5m", 
            "b1IOUExDU3RhdHVzMTBQUE0SPgoNUExDU3RhdHVzTTJBVRghIAEoCzIYLkJU", 
            "U0NTLlBMQ1N0YXR1c00yQVVJbmZvUg1QTENTdGF0dXNNMkFVEkoKEVBMQ1N0", 
            "YXR1c01pbmlDZWxsGCIgASgLMhwuQlRTQ1MuUExDU3RhdHVzTWluaUNlbGxJ", 
            "bmZvUhFQTENTdGF0dXNNaW5pQ2VsbBI7CgxQTENTdGF0dXNURkUYIyABKAsy", 
            "Fy5CVFNDUy5QTENTdGF0dXNURkVJbmZvUgxQTENTdGF0dXNURkUSOwoMUGxj", 
            "U3RhdHVzM1BUGCQgASgLMhcuQlRTQ1MuUGxjU3RhdHVzM1BUSW5mb1IMUGxj", 
            "U3RhdHVzM1BUEjgKC1BsY1N0YXR1c0pOGCUgASgLMhYuQlRTQ1MuUGxjU3Rh", 
            "dHVzSk5JbmZvUgtQbGNTdGF0dXNKThI7CgxQbGNTdGF0dXNNVFcYJiADKAsy", 
            "Fy5CVFNDUy5QbGNTdGF0dXNNVFdJbmZvUgxQbGNTdGF0dXNNVFdiBnByb3Rv", 
            "Mw=="));
      // The library calls this delegate with the fully built file descriptor, so every field below
      // is assigned only after the whole file has been built.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Stored first because every following line reads it back through the Descriptor property.
        // Assigning it later would make Descriptor.MessageTypes throw on a null reference.
        descriptor = root;
        // MessageTypes is indexed by the position of each top-level message in the descriptor
        // bytes, so each index here must follow that order. The indices run from 0 to 76 with no
        // gap, and inserting a message in the bytes shifts every later index.
        internal__static_BTSCS_ProtocGetDevInfo__Descriptor = Descriptor.MessageTypes[0];
        // Property names are matched to the descriptor's fields by position, the first name to the
        // first field. DevType and DevID must name members of ProtocGetDevInfo and its Builder for
        // reflective access through this table to reach them.
        internal__static_BTSCS_ProtocGetDevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfo, global::BTSCS.ProtocGetDevInfo.Builder>(internal__static_BTSCS_ProtocGetDevInfo__Descriptor,
                new string[] { "DevType", "DevID",  });
        // Index 1 has five names, so the second message in the bytes is expected to have five
        // fields in this order.
        internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_ProtocGetDevInfoResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfoResp, global::BTSCS.ProtocGetDevInfoResp.Builder>(internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor,
                new string[] { "Remark", "TempDevID", "WaterDevID", "PressureDevID", "HeightGuageDevID",  });
        // Index 2 reuses the first two names of index 0 and adds Remark in third place; the
        // position, not the name, picks the field each name goes with.
        internal__static_BTSCS_ProtocSetDevInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSCS_ProtocSetDevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfo, global::BTSCS.ProtocSetDevInfo.Builder>(internal__static_BTSCS_ProtocSetDevInfo__Descriptor,
                new string[] { "DevType", "DevID", "Remark",  });
        // Index 3 gets an empty name array. A message with no fields still gets a descriptor and a
        // table, so its Descriptor and InternalFieldAccessors properties do not return null after
        // initialization.
        internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSCS_ProtocSetDevInfoResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfoResp, global::BTSCS.ProtocSetDevInfoResp.Builder>(internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor,
                new string[] {  });
        // Index 4 has the same two names as index 0 but gets its own table, because the table is
        // typed on ProtocFlushDf and its Builder.
        internal__static_BTSCS_ProtocFlushDf__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSCS_ProtocFlushDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDf, global::BTSCS.ProtocFlushDf.Builder>(internal__static_BTSCS_ProtocFlushDf__Descriptor,
                new string[] { "DevType", "DevID",  });
        // Index 5 gets an empty name array, like index 3.
        internal__static_BTSCS_ProtocFlushDfResp__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSCS_ProtocFlushDfResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDfResp, global::BTSCS.ProtocFlushDfResp.Builder>(internal__static_BTSCS_ProtocFlushDfResp__Descriptor,
                new string[] {  });
        // Index 6 ends with CaliValue in third place, while index 7 holds CaliValue as its only
        // name; each table resolves the name against its own class.
        internal__static_BTSCS_ProtocCali__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSCS_ProtocCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCali, global::BTSCS.ProtocCali.Builder>(internal__static_BTSCS_ProtocCali__Descriptor,
                new string[] { "DevType", "DevID", "CaliValue",  });
        internal__static_BTSCS_ProtocCaliResp__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSCS_ProtocCaliResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCaliResp, global::BTSCS.ProtocCaliResp.Builder>(internal__static_BTSCS_ProtocCaliResp__Descriptor,
                new string[] { "CaliValue",  });
        // At index 8, DevCount takes the third position after the usual DevType and DevID.
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevID, global::BTSCS.ProtocDeleteSelectVirtualDevID.Builder>(internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor,
                new string[] { "DevType", "DevID", "DevCount",  });
        // Index 9 has no field names.
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevIDResp, global::BTSCS.ProtocDeleteSelectVirtualDevIDResp.Builder>(internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor,
                new string[] {  });
        // Index 10 has five names, with UnitID and ChlID in the third and fourth positions.
        internal__static_BTSCS_ProtocSendChlCtrl__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSCS_ProtocSendChlCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrl, global::BTSCS.ProtocSendChlCtrl.Builder>(internal__static_BTSCS_ProtocSendChlCtrl__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlID", "CtrlType",  });
        // Index 11 has no field names.
        internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSCS_ProtocSendChlCtrlResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrlResp, global::BTSCS.ProtocSendChlCtrlResp.Builder>(internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor,
                new string[] {  });
        // Index 12 has five names, with Channel in the fourth place where index 10 has ChlID.
        internal__static_BTSCS_ProtocJump83__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSCS_ProtocJump83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83, global::BTSCS.ProtocJump83.Builder>(internal__static_BTSCS_ProtocJump83__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Channel", "StepID",  });
        // Index 13 carries Channel as its only name.
        internal__static_BTSCS_ProtocJump83Resp__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSCS_ProtocJump83Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83Resp, global::BTSCS.ProtocJump83Resp.Builder>(internal__static_BTSCS_ProtocJump83Resp__Descriptor,
                new string[] { "Channel",  });
        // Index 14 has two names, ChlID then Guid.
        internal__static_BTSCS_ProtocModify83Resp__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocModify83Resp, global::BTSCS.ProtocModify83Resp.Builder>(internal__static_BTSCS_ProtocModify83Resp__Descriptor,
                new string[] { "ChlID", "Guid",  });
        // Index 15 carries TestID as its only name.
        internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocHisContinueMapResp, global::BTSCS.ProtocHisContinueMapResp.Builder>(internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor,
                new string[] { "TestID",  });
        // At index 16, UnitChlStartInfo has three names; TestID is third.
        internal__static_BTSCS_UnitChlStartInfo__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSCS_UnitChlStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.UnitChlStartInfo, global::BTSCS.UnitChlStartInfo.Builder>(internal__static_BTSCS_UnitChlStartInfo__Descriptor,
                new string[] { "UnitID", "ChlID", "TestID",  });
        // Index 17 has two names, Guid then StartChlInfo.
        internal__static_BTSCS_ProtocStart83Resp__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSCS_ProtocStart83Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStart83Resp, global::BTSCS.ProtocStart83Resp.Builder>(internal__static_BTSCS_ProtocStart83Resp__Descriptor,
                new string[] { "Guid", "StartChlInfo",  });
        // Indices 18 and 19 have the same two names, PackIndex and StartChlInfo. Each is bound to
        // its own class through its own table.
        internal__static_BTSCS_ProtocSetStep81Resp__Descriptor = Descriptor.MessageTypes[18];
        internal__static_BTSCS_ProtocSetStep81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81Resp, global::BTSCS.ProtocSetStep81Resp.Builder>(internal__static_BTSCS_ProtocSetStep81Resp__Descriptor,
                new string[] { "PackIndex", "StartChlInfo",  });
        // Index 19 repeats the names of index 18 for ProtocSetStep82Resp.
        internal__static_BTSCS_ProtocSetStep82Resp__Descriptor = Descriptor.MessageTypes[19];
        internal__static_BTSCS_ProtocSetStep82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep82Resp, global::BTSCS.ProtocSetStep82Resp.Builder>(internal__static_BTSCS_ProtocSetStep82Resp__Descriptor,
                new string[] { "PackIndex", "StartChlInfo",  });
        // Index 20 has no field names.
        internal__static_BTSCS_ProtocSetStepGlobalResp__Descriptor = Descriptor.MessageTypes[20];
        internal__static_BTSCS_ProtocSetStepGlobalResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStepGlobalResp, global::BTSCS.ProtocSetStepGlobalResp.Builder>(internal__static_BTSCS_ProtocSetStepGlobalResp__Descriptor,
                new string[] {  });
        // At index 21, ConfirmChl has the same two names as UnitChl64Info at index 23, yet each
        // gets its own table.
        internal__static_BTSCS_ConfirmChl__Descriptor = Descriptor.MessageTypes[21];
        internal__static_BTSCS_ConfirmChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ConfirmChl, global::BTSCS.ConfirmChl.Builder>(internal__static_BTSCS_ConfirmChl__Descriptor,
                new string[] { "UnitID", "ChlID",  });
        // Index 22 has two names, Guid then Chls.
        internal__static_BTSCS_ProtocStartConfirmResp__Descriptor = Descriptor.MessageTypes[22];
        internal__static_BTSCS_ProtocStartConfirmResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStartConfirmResp, global::BTSCS.ProtocStartConfirmResp.Builder>(internal__static_BTSCS_ProtocStartConfirmResp__Descriptor,
                new string[] { "Guid", "Chls",  });
        // Index 23 has UnitID and ChlID, matching index 21.
        internal__static_BTSCS_UnitChl64Info__Descriptor = Descriptor.MessageTypes[23];
        internal__static_BTSCS_UnitChl64Info__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.UnitChl64Info, global::BTSCS.UnitChl64Info.Builder>(internal__static_BTSCS_UnitChl64Info__Descriptor,
                new string[] { "UnitID", "ChlID",  });
        // Index 24 has eight names; ReserveStopBufLen and ReserveStopBuf take the seventh and
        // eighth positions.
        internal__static_BTSCS_ProtocReserveStop82__Descriptor = Descriptor.MessageTypes[24];
        internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82, global::BTSCS.ProtocReserveStop82.Builder>(internal__static_BTSCS_ProtocReserveStop82__Descriptor,
                new string[] { "DevType", "DevID", "Guid", "ReserveStopOpType", "UnitCount", "UnitChl", "ReserveStopBufLen", "ReserveStopBuf",  });
        // Index 25 has no field names.
        internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor = Descriptor.MessageTypes[25];
        internal__static_BTSCS_ProtocReserveStop82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82Resp, global::BTSCS.ProtocReserveStop82Resp.Builder>(internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor,
                new string[] {  });
        // Index 26 has five names, with Guid last.
        internal__static_BTSCS_ProtocGetReserveStop82__Descriptor = Descriptor.MessageTypes[26];
        internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82, global::BTSCS.ProtocGetReserveStop82.Builder>(internal__static_BTSCS_ProtocGetReserveStop82__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChannelID", "Guid",  });
        // Index 27 has two names, ChannelID then ReserveStopBuf.
        internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor = Descriptor.MessageTypes[27];
        internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82Resp, global::BTSCS.ProtocGetReserveStop82Resp.Builder>(internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor,
                new string[] { "ChannelID", "ReserveStopBuf",  });
        // Index 28 has three names, with Lighten third.
        internal__static_BTSCS_LightenUnitChl__Descriptor = Descriptor.MessageTypes[28];
        internal__static_BTSCS_LightenUnitChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.LightenUnitChl, global::BTSCS.LightenUnitChl.Builder>(internal__static_BTSCS_LightenUnitChl__Descriptor,
                new string[] { "UnitID", "ChlID", "Lighten",  });
        // Index 29 has three names, with LightenInfo third after DevType and DevID.
        internal__static_BTSCS_ProtocLighten81__Descriptor = Descriptor.MessageTypes[29];
        internal__static_BTSCS_ProtocLighten81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81, global::BTSCS.ProtocLighten81.Builder>(internal__static_BTSCS_ProtocLighten81__Descriptor,
                new string[] { "DevType", "DevID", "LightenInfo",  });
        // Index 30 has no field names.
        internal__static_BTSCS_ProtocLighten81Resp__Descriptor = Descriptor.MessageTypes[30];
        internal__static_BTSCS_ProtocLighten81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81Resp, global::BTSCS.ProtocLighten81Resp.Builder>(internal__static_BTSCS_ProtocLighten81Resp__Descriptor,
                new string[] {  });
        // Index 31 has five names; the last three follow DevType and DevID.
        internal__static_BTSCS_ProtocBonCtrl81__Descriptor = Descriptor.MessageTypes[31];
        internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81, global::BTSCS.ProtocBonCtrl81.Builder>(internal__static_BTSCS_ProtocBonCtrl81__Descriptor,
                new string[] { "DevType", "DevID", "HighVacuumCtrl", "LowVacuumCtrl", "MocorPositivePressureCtrl",  });
        // Index 32 has no field names.
        internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor = Descriptor.MessageTypes[32];
        internal__static_BTSCS_ProtocBonCtrl81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81Resp, global::BTSCS.ProtocBonCtrl81Resp.Builder>(internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor,
                new string[] {  });
        // Index 33 has fourteen names: BonType and BonStatus first, then three groups of four
        // numbered 1 to 4.
        internal__static_BTSCS_ProtocBonStatus81__Descriptor = Descriptor.MessageTypes[33];
        internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonStatus81, global::BTSCS.ProtocBonStatus81.Builder>(internal__static_BTSCS_ProtocBonStatus81__Descriptor,
                new string[] { "BonType", "BonStatus", "FireAlarmTemp1", "FireAlarmTemp2", "FireAlarmTemp3", "FireAlarmTemp4", "NegativePressure1", "NegativePressure2", "NegativePressure3", "NegativePressure4", "PositivePressure1", "PositivePressure2", "PositivePressure3", "PositivePressure4",  });
        // Index 34 has three names, with DataBuf third.
        internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor = Descriptor.MessageTypes[34];
        internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82, global::BTSCS.ProtocSetGrobalProtect82.Builder>(internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor,
                new string[] { "DevType", "DevID", "DataBuf",  });
        // Index 35 has no field names.
        internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor = Descriptor.MessageTypes[35];
        internal__static_BTSCS_ProtocSetGrobalProtect82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82Resp, global::BTSCS.ProtocSetGrobalProtect82Resp.Builder>(internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor,
                new string[] {  });
        // Index 36 has three names, with ChlMapInfo third.
        internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor = Descriptor.MessageTypes[36];
        internal__static_BTSCS_ProtocSetMapToDBEx__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx, global::BTSCS.ProtocSetMapToDBEx.Builder>(internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor,
                new string[] { "DevType", "DevID", "ChlMapInfo",  });
        // ChlMap is read from ProtocSetMapToDBEx's own NestedTypes list at position 0, not from
        // MessageTypes, so it uses up no top-level index.
        internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor = internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor.NestedTypes[0];
        // The five ChlMap names are matched by position to the nested message's fields.
        internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder>(internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor,
                new string[] { "UnitID", "ChlID", "AuxChlID", "RealChlID", "ChlType",  });
        // Index 37 follows 36 directly because the nested ChlMap does not count among top-level
        // messages.
        internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor = Descriptor.MessageTypes[37];
        internal__static_BTSCS_ProtocSetMapToDBExResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBExResp, global::BTSCS.ProtocSetMapToDBExResp.Builder>(internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor,
                new string[] {  });
        // Index 38 and index 39 have the same five names, in the same order.
        internal__static_BTSCS_StartChlInfo__Descriptor = Descriptor.MessageTypes[38];
        internal__static_BTSCS_StartChlInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.StartChlInfo, global::BTSCS.StartChlInfo.Builder>(internal__static_BTSCS_StartChlInfo__Descriptor,
                new string[] { "UnitID", "ChlID", "ThermostatID", "FloorID", "ThermostatType",  });
        // Index 39 repeats the names of index 38 for OtherDevMap.
        internal__static_BTSCS_OtherDevMap__Descriptor = Descriptor.MessageTypes[39];
        internal__static_BTSCS_OtherDevMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.OtherDevMap, global::BTSCS.OtherDevMap.Builder>(internal__static_BTSCS_OtherDevMap__Descriptor,
                new string[] { "UnitID", "ChlID", "ThermostatID", "FloorID", "ThermostatType",  });
        // Index 40 has eight names; ChlMaps and OtherMaps take the seventh and eighth positions.
        internal__static_BTSCS_ProtocSetTempMap__Descriptor = Descriptor.MessageTypes[40];
        internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMap, global::BTSCS.ProtocSetTempMap.Builder>(internal__static_BTSCS_ProtocSetTempMap__Descriptor,
                new string[] { "DevType", "DevID", "Type", "OtherDevType", "ThermostatID", "FloorID", "ChlMaps", "OtherMaps",  });
        // Index 41 has two names, Type then OtherDevType.
        internal__static_BTSCS_ProtocSetTempMapResp__Descriptor = Descriptor.MessageTypes[41];
        internal__static_BTSCS_ProtocSetTempMapResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMapResp, global::BTSCS.ProtocSetTempMapResp.Builder>(internal__static_BTSCS_ProtocSetTempMapResp__Descriptor,
                new string[] { "Type", "OtherDevType",  });
        // Index 42 has DevType and DevID only.
        internal__static_BTSCS_ProtocGetTempMap__Descriptor = Descriptor.MessageTypes[42];
        internal__static_BTSCS_ProtocGetTempMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMap, global::BTSCS.ProtocGetTempMap.Builder>(internal__static_BTSCS_ProtocGetTempMap__Descriptor,
                new string[] { "DevType", "DevID",  });
        // Index 43 has ChlMaps and OtherMaps in the first two positions, where index 40 has them
        // seventh and eighth.
        internal__static_BTSCS_ProtocGetTempMapResp__Descriptor = Descriptor.MessageTypes[43];
        internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMapResp, global::BTSCS.ProtocGetTempMapResp.Builder>(internal__static_BTSCS_ProtocGetTempMapResp__Descriptor,
                new string[] { "ChlMaps", "OtherMaps",  });
        // Index 44 has five names, with OtherDevIDs last.
        internal__static_BTSCS_ProtocSetOtherDevCtrl__Descriptor = Descriptor.MessageTypes[44];
        internal__static_BTSCS_ProtocSetOtherDevCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrl, global::BTSCS.ProtocSetOtherDevCtrl.Builder>(internal__static_BTSCS_ProtocSetOtherDevCtrl__Descriptor,
                new string[] { "DevType", "DevID", "OtherDevType", "CtrlType", "OtherDevIDs",  });
        // Index 45 carries OtherDevType as its only name.
        internal__static_BTSCS_ProtocSetOtherDevCtrlResp__Descriptor = Descriptor.MessageTypes[45];
        internal__static_BTSCS_ProtocSetOtherDevCtrlResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrlResp, global::BTSCS.ProtocSetOtherDevCtrlResp.Builder>(internal__static_BTSCS_ProtocSetOtherDevCtrlResp__Descriptor,
                new string[] { "OtherDevType",  });
        // Index 46 has five names, with FileName fourth and Port fifth.
        internal__static_BTSCS_ProtocTFTPFile__Descriptor = Descriptor.MessageTypes[46];
        internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFile, global::BTSCS.ProtocTFTPFile.Builder>(internal__static_BTSCS_ProtocTFTPFile__Descriptor,
                new string[] { "DevType", "DevID", "Type", "FileName", "Port",  });
        // Index 47 carries Type as its only name.
        internal__static_BTSCS_ProtocTFTPFileResp__Descriptor = Descriptor.MessageTypes[47];
        internal__static_BTSCS_ProtocTFTPFileResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFileResp, global::BTSCS.ProtocTFTPFileResp.Builder>(internal__static_BTSCS_ProtocTFTPFileResp__Descriptor,
                new string[] { "Type",  });
        // Index 48 binds ProXwjInfo. Its names match that class's XwjNoFieldNumber 1 and
        // XwjVerFieldNumber 2 in order, and also its sorted _proXwjInfoFieldNames.
        internal__static_BTSCS_ProXwjInfo__Descriptor = Descriptor.MessageTypes[48];
        internal__static_BTSCS_ProXwjInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProXwjInfo, global::BTSCS.ProXwjInfo.Builder>(internal__static_BTSCS_ProXwjInfo__Descriptor,
                new string[] { "XwjNo", "XwjVer",  });
        // Index 49 has DevType and DevID only.
        internal__static_BTSCS_ProtocXwjVerEx__Descriptor = Descriptor.MessageTypes[49];
        internal__static_BTSCS_ProtocXwjVerEx__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerEx, global::BTSCS.ProtocXwjVerEx.Builder>(internal__static_BTSCS_ProtocXwjVerEx__Descriptor,
                new string[] { "DevType", "DevID",  });
        // Index 50 has XwjVer as its only name, the same name as field 2 of ProXwjInfo, but this
        // table resolves it on ProtocXwjVerExResp.
        internal__static_BTSCS_ProtocXwjVerExResp__Descriptor = Descriptor.MessageTypes[50];
        internal__static_BTSCS_ProtocXwjVerExResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerExResp, global::BTSCS.ProtocXwjVerExResp.Builder>(internal__static_BTSCS_ProtocXwjVerExResp__Descriptor,
                new string[] { "XwjVer",  });
        // Index 51 has three names, with Devs third.
        internal__static_BTSCS_ProtocLastRecDf__Descriptor = Descriptor.MessageTypes[51];
        internal__static_BTSCS_ProtocLastRecDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDf, global::BTSCS.ProtocLastRecDf.Builder>(internal__static_BTSCS_ProtocLastRecDf__Descriptor,
                new string[] { "DevType", "DevID", "Devs",  });
        // Index 52 has no field names.
        internal__static_BTSCS_ProtocLastRecDfResp__Descriptor = Descriptor.MessageTypes[52];
        internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDfResp, global::BTSCS.ProtocLastRecDfResp.Builder>(internal__static_BTSCS_ProtocLastRecDfResp__Descriptor,
                new string[] {  });
        // Index 53 has seven names, from CanDbcCount to CustomVarGroup.
        internal__static_BTSCS_ProtocSetDBC__Descriptor = Descriptor.MessageTypes[53];
        internal__static_BTSCS_ProtocSetDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBC, global::BTSCS.ProtocSetDBC.Builder>(internal__static_BTSCS_ProtocSetDBC__Descriptor,
                new string[] { "CanDbcCount", "Rs485DbcCount", "SmbusPath", "DBCData", "DBC485Data", "SmbusData", "CustomVarGroup",  });
        // Index 54 has no field names.
        internal__static_BTSCS_ProtocSetDBCResp__Descriptor = Descriptor.MessageTypes[54];
        internal__static_BTSCS_ProtocSetDBCResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBCResp, global::BTSCS.ProtocSetDBCResp.Builder>(internal__static_BTSCS_ProtocSetDBCResp__Descriptor,
                new string[] {  });
        // Index 55 has seven names, from SnedType to SmbusBin.
        internal__static_BTSCS_ProtocSendDBC__Descriptor = Descriptor.MessageTypes[55];
        internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBC, global::BTSCS.ProtocSendDBC.Builder>(internal__static_BTSCS_ProtocSendDBC__Descriptor,
                new string[] { "SnedType", "CanID", "CanDbcCount", "Rs485DbcCount", "DBCData", "Rs485BinData", "SmbusBin",  });
        // Index 56 has no field names.
        internal__static_BTSCS_ProtocSendDBCResp__Descriptor = Descriptor.MessageTypes[56];
        internal__static_BTSCS_ProtocSendDBCResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBCResp, global::BTSCS.ProtocSendDBCResp.Builder>(internal__static_BTSCS_ProtocSendDBCResp__Descriptor,
                new string[] {  });
        // Index 57 has twenty-eight names, from ChlID to CapRetentionRate.
        internal__static_BTSCS_RTData82__Descriptor = Descriptor.MessageTypes[57];
        internal__static_BTSCS_RTData82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData82, global::BTSCS.RTData82.Builder>(internal__static_BTSCS_RTData82__Descriptor,
                new string[] { "ChlID", "AuxChlID", "TestID", "SeqID", "DfSeqIDCurr", "Cycle", "StepID", "StepType", "WorkType", "TestTime", "TotalTime", "Volt", "Curr", "CCap", "DCCap", "CEng", "DCEng", "Temp", "IR", "PrtCode", "DataFlag", "CurStepRange", "ReserveStopType", "ReserveStopStep", "ReserveStopCycle", "TotalCap", "TotalEng", "CapRetentionRate",  });
        // Index 58 uses the same twenty-eight names in the same order as index 57, bound to
        // RTData83.
        internal__static_BTSCS_RTData83__Descriptor = Descriptor.MessageTypes[58];
        internal__static_BTSCS_RTData83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData83, global::BTSCS.RTData83.Builder>(internal__static_BTSCS_RTData83__Descriptor,
                new string[] { "ChlID", "AuxChlID", "TestID", "SeqID", "DfSeqIDCurr", "Cycle", "StepID", "StepType", "WorkType", "TestTime", "TotalTime", "Volt", "Curr", "CCap", "DCCap", "CEng", "DCEng", "Temp", "IR", "PrtCode", "DataFlag", "CurStepRange", "ReserveStopType", "ReserveStopStep", "ReserveStopCycle", "TotalCap", "TotalEng", "CapRetentionRate",  });
        // Index 59 has two names, RTData then RTData83.
        internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor = Descriptor.MessageTypes[59];
        internal__static_BTSCS_ProtocSendRTData82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendRTData82Resp, global::BTSCS.ProtocSendRTData82Resp.Builder>(internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor,
                new string[] { "RTData", "RTData83",  });
        // Index 60 carries Rate as its only name.
        internal__static_BTSCS_ZwjCpuInfo__Descriptor = Descriptor.MessageTypes[60];
        internal__static_BTSCS_ZwjCpuInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ZwjCpuInfo, global::BTSCS.ZwjCpuInfo.Builder>(internal__static_BTSCS_ZwjCpuInfo__Descriptor,
                new string[] { "Rate",  });
        // Index 61 has two names, Total then Used.
        internal__static_BTSCS_ZwjSizeInfo__Descriptor = Descriptor.MessageTypes[61];
        internal__static_BTSCS_ZwjSizeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ZwjSizeInfo, global::BTSCS.ZwjSizeInfo.Builder>(internal__static_BTSCS_ZwjSizeInfo__Descriptor,
                new string[] { "Total", "Used",  });
        // Index 62 has three names, Type, Status and ErrCode.
        internal__static_BTSCS_ZwjTempStatus__Descriptor = Descriptor.MessageTypes[62];
        internal__static_BTSCS_ZwjTempStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ZwjTempStatus, global::BTSCS.ZwjTempStatus.Builder>(internal__static_BTSCS_ZwjTempStatus__Descriptor,
                new string[] { "Type", "Status", "ErrCode",  });
        // Index 63 has six names, from Cpu to Temperature.
        internal__static_BTSCS_ProtocZwjTotalRT__Descriptor = Descriptor.MessageTypes[63];
        internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT, global::BTSCS.ProtocZwjTotalRT.Builder>(internal__static_BTSCS_ProtocZwjTotalRT__Descriptor,
                new string[] { "Cpu", "Memory", "Disk", "PanStatus", "DraughtFan", "Temperature",  });
        // Index 64 has seven names; FormationResult and FormationResultEx take the sixth and
        // seventh positions.
        internal__static_BTSCS_ProtocPLCFormationResult__Descriptor = Descriptor.MessageTypes[64];
        internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResult, global::BTSCS.ProtocPLCFormationResult.Builder>(internal__static_BTSCS_ProtocPLCFormationResult__Descriptor,
                new string[] { "DevType", "DevID", "PLCDeviceType", "ZWJInteralJigID", "AllNg", "FormationResult", "FormationResultEx",  });
        // Index 65 has no field names.
        internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor = Descriptor.MessageTypes[65];
        internal__static_BTSCS_ProtocPLCFormationResultResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResultResp, global::BTSCS.ProtocPLCFormationResultResp.Builder>(internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor,
                new string[] {  });
        // Index 66 has eight names, with Temp last.
        internal__static_BTSCS_PLCCoolStatus__Descriptor = Descriptor.MessageTypes[66];
        internal__static_BTSCS_PLCCoolStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCCoolStatus, global::BTSCS.PLCCoolStatus.Builder>(internal__static_BTSCS_PLCCoolStatus__Descriptor,
                new string[] { "Status", "TempIn", "TempOut1", "TempOut2", "Press", "PressSet", "ComeFrom", "Temp",  });
        // Index 67 has three names, ConnectStatus, HotStatus and CoolStatus.
        internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor = Descriptor.MessageTypes[67];
        internal__static_BTSCS_PLCStatus10PPMInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatus10PPMInfo, global::BTSCS.PLCStatus10PPMInfo.Builder>(internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor,
                new string[] { "ConnectStatus", "HotStatus", "CoolStatus",  });
        // Index 68 carries Barcode as its only name.
        internal__static_BTSCS_PLCBarcodeInfo__Descriptor = Descriptor.MessageTypes[68];
        internal__static_BTSCS_PLCBarcodeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCBarcodeInfo, global::BTSCS.PLCBarcodeInfo.Builder>(internal__static_BTSCS_PLCBarcodeInfo__Descriptor,
                new string[] { "Barcode",  });
        // Index 69 has ten names, from ConnectStatus to OtherZwjHotStatus.
        internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor = Descriptor.MessageTypes[69];
        internal__static_BTSCS_PLCStatusM2AUInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusM2AUInfo, global::BTSCS.PLCStatusM2AUInfo.Builder>(internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor,
                new string[] { "ConnectStatus", "HotStatus", "BarcodeInfo", "CoolStatus", "BatteryLoc", "BarcodeIndex", "HotBarcodeIndex", "CoolBarcodeIndex", "OtherZwj", "OtherZwjHotStatus",  });
        // Index 70 has six names, with PressSetting1 to PressSetting3 last.
        internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor = Descriptor.MessageTypes[70];
        internal__static_BTSCS_PLCStatusMiniCellInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusMiniCellInfo, global::BTSCS.PLCStatusMiniCellInfo.Builder>(internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor,
                new string[] { "ConnectStatus", "Status", "Pressure", "PressSetting1", "PressSetting2", "PressSetting3",  });
        // Index 71 has forty-one names, so the message at that position is expected to have
        // forty-one fields in this order.
        internal__static_BTSCS_PLCStatusTFEInfo__Descriptor = Descriptor.MessageTypes[71];
        internal__static_BTSCS_PLCStatusTFEInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusTFEInfo, global::BTSCS.PLCStatusTFEInfo.Builder>(internal__static_BTSCS_PLCStatusTFEInfo__Descriptor,
                new string[] { "ConnectStatus", "StatusUpper", "StatusMiddle", "StatusLower", "Auto", "Door", "Smoke", "SmokeUpper", "SmokeMiddle", "SmokeLower", "Tray1Upper", "Tray2Upper", "Tray3Upper", "Tray4Upper", "Tray1Middle", "Tray2Middle", "Tray3Middle", "Tray4Middle", "Tray1Lower", "Tray2Lower", "Tray3Lower", "Tray4Lower", "Pressure1Upper", "Pressure2Upper", "Pressure3Upper", "Pressure4Upper", "Pressure1Middle", "Pressure2Middle", "Pressure3Middle", "Pressure4Middle", "Pressure1Lower", "Pressure2Lower", "Pressure3Lower", "Pressure4Lower", "TempAlarm", "HighVaccummUpper", "HighVaccummMiddle", "HighVaccummLower", "LowVacuumUpper", "LowVacuumMiddle", "LowVacuumLower",  });
        // Index 72 has twelve names, from Status to EvnTemp8.
        internal__static_BTSCS_PlcStatus3PTItem__Descriptor = Descriptor.MessageTypes[72];
        internal__static_BTSCS_PlcStatus3PTItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatus3PTItem, global::BTSCS.PlcStatus3PTItem.Builder>(internal__static_BTSCS_PlcStatus3PTItem__Descriptor,
                new string[] { "Status", "CtrlType", "ErrCode", "Press", "EvnTemp", "EvnTempRight", "EvnTemp3", "EvnTemp4", "EvnTemp5", "EvnTemp6", "EvnTemp7", "EvnTemp8",  });
        // Index 73 has four names, with Status fourth.
        internal__static_BTSCS_PlcStatus3PTInfo__Descriptor = Descriptor.MessageTypes[73];
        internal__static_BTSCS_PlcStatus3PTInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatus3PTInfo, global::BTSCS.PlcStatus3PTInfo.Builder>(internal__static_BTSCS_PlcStatus3PTInfo__Descriptor,
                new string[] { "ConnectStatus", "WholeStatus", "GeneralStatus", "Status",  });
        // Index 74 has six names, from Status to TrayStatus.
        internal__static_BTSCS_PlcStatusJNInfo__Descriptor = Descriptor.MessageTypes[74];
        internal__static_BTSCS_PlcStatusJNInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatusJNInfo, global::BTSCS.PlcStatusJNInfo.Builder>(internal__static_BTSCS_PlcStatusJNInfo__Descriptor,
                new string[] { "Status", "Auto", "Location", "ProcessStatus", "RotateStatus", "TrayStatus",  });
        // Index 75 binds PlcStatusMTWInfo. Its only name, Status, matches StatusFieldNumber 1 and
        // that class's _plcStatusMTWInfoFieldNames.
        internal__static_BTSCS_PlcStatusMTWInfo__Descriptor = Descriptor.MessageTypes[75];
        internal__static_BTSCS_PlcStatusMTWInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PlcStatusMTWInfo, global::BTSCS.PlcStatusMTWInfo.Builder>(internal__static_BTSCS_PlcStatusMTWInfo__Descriptor,
                new string[] { "Status",  });
        // Index 76 is the highest index used here. Its thirty-eight names end with PLCStatus10PPM
        // through PlcStatusMTW.
        internal__static_BTSCS_ProtocPLCStatus__Descriptor = Descriptor.MessageTypes[76];
        internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus, global::BTSCS.ProtocPLCStatus.Builder>(internal__static_BTSCS_ProtocPLCStatus__Descriptor,
                new string[] { "PLCDeviceType", "ConnectStatus", "PLCStatus", "PLCStatus432", "AllNG", "CapFinish", "StepFinish", "Chl5VErr", "Polarity", "PressureErr", "PressureChange", "FixtureScreen", "FixtureTemp", "TempHeatingSwitch", "IcOrAg", "Move12", "Move22", "WithOrWithoutBattery2", "BarcodeValid", "BarcodeComeFrom", "Param1", "Param2", "Param3", "Param4", "Param5", "Param6", "Param7", "Param8", "Param9", "Param10", "Param11", "PLCStatus10PPM", "PLCStatusM2AU", "PLCStatusMiniCell", "PLCStatusTFE", "PlcStatus3PT", "PlcStatusJN", "PlcStatusMTW",  });
        // The registry is built only after every descriptor and table is assigned, and it is
        // returned to the library as the result of this delegate.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // This file's own RegisterAllExtensions adds nothing, so any entries in the registry come
        // from the DbcBase and DevList registrations.
        global::SELNEVEX.DbcBase.RegisterAllExtensions(registry);
        global::SELNEVEX.DevList.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading DbcBase.Descriptor and DevList.Descriptor to build this array runs their static
      // constructors first, so both dependencies are built before this file. The array must
      // correspond to the files the descriptor bytes depend on.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.DbcBase.Descriptor, 
          global::SELNEVEX.DevList.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
