namespace Steps
{
    /// <summary>
    /// 网络通讯设置里的一项(总线); 右键菜单按总线类型给出各总线的路数
    /// </summary>
    public class NetCommItem
    {
        /// <summary>
        /// 总线类型; Can/Rs485 是调用处的另一种写法, 与 CAN/RS485 同值
        /// </summary>
        public enum Type
        {
            CAN,
            RS485,
            Can = CAN,
            Rs485 = RS485,
        }
    }
}
