namespace SELNEVEX {
  /// <summary>
  /// PLC kind carried in TPacketPlcStatus.PlcType (010 Client.PressBedCtrl compares it); the numbers are those
  /// of TProtoPlcStatusType (ppstMTW = 2). Only the value the callers name is listed.
  /// </summary>
  public enum TPlcType {
    eMtwPlus = 2,
  }
}
