namespace SELNEVEX {
  /// <summary>
  /// Marks the message classes of the device protocol. A frame (PacketPlus) carries one as its
  /// payload and writes it with the message members (ToByteArray, SerializedSize).
  /// </summary>
  public interface ProtoInterface : global::Google.ProtocolBuffers.IMessage {
  }
}
