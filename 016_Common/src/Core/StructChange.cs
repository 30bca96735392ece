/*
 * Copies a struct's marshalled layout into a byte array. It marshals the struct into a temporary
 * unmanaged buffer of Marshal.SizeOf bytes and copies that buffer back. The buffer is freed in
 * finally even if marshalling throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// 结构体与字节数组的转换(按结构体的 StructLayout 排列，用于二进制协议帧)
    /// </summary>
    public static class StructChange
    {
        /// <summary>结构体按内存排列转为字节</summary>
        public static byte[] StructToBytes(object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structObj, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }
    }
}
