namespace Interface.EntryInterface
{
  /// <summary>
  /// Plain settings holder with no validation. nManualtxtLength, nManualSliderFormSize and
  /// TotalChlCountEachFix default to 0, BarcodeFolder to null and every flag to false, so callers
  /// must assign values before use.
  /// </summary>
  public  class MEntrybarcode
    {
      /// <summary>
        /// 对应手动条码窗体中的chkRetest控件
        /// </summary>
      public bool bManualChkRetest { get; set; }

      /// <summary>
      /// 对应手动条码窗体中的chkLength控件
      /// </summary>
      public bool bManualchkLength { get; set; }

      /// <summary>
      /// 对应手动条码窗体中的txtLength控件
      /// </summary>
      public int nManualtxtLength { get; set; }

      /// <summary>
      /// 对应手动条码窗体中的滑动条控件
      /// </summary>
      public int nManualSliderFormSize { get; set; }

      /// <summary>
      /// 每次修定扫描的通道数
      /// </summary>
      public int TotalChlCountEachFix { get; set; }

   

      /// <summary>
      /// 条码文件目录
      /// </summary>
      public string BarcodeFolder { get; set; }

      /// <summary>
      /// 已绑定的工装ID
      /// </summary>
      public int FixID { get; set; }

      /// <summary>
      /// 为true表示ngc模式下不一定回退 一直往前走 但是可以重复使用条码
      /// </summary>
      public bool IsRepeatUseBarcode { get; set; }

     

    }
}
