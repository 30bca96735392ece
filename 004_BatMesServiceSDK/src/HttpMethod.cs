namespace BatMes.Service.SDK
{
    /// <summary>
    /// HTTP请求方式
    /// </summary>
    public enum HttpMethod
    {
        /// <summary>
        /// Values are pinned explicitly, so integers stored or compared elsewhere keep their
        /// meaning if members are reordered.
        /// </summary>
        Get = 0,
        Post = 1
    }
}
