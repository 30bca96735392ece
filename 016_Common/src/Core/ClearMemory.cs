/*
 * Forces a full collection, waits for finalizers, then collects again so objects released by those
 * finalizers are reclaimed too.
 */
using System;

namespace Common
{
    /// <summary>
    /// 读完大量数据后回收内存
    /// </summary>
    public static class ClearMemory
    {
        public static void Clear()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
