using System.Collections.Generic;

namespace Regedit
{
    /// <summary>
    /// 软件注册信息: 是否已注册, 注册允许的启动方式
    /// 注册数据和它的校验不在本代码中, 也没有别的途径(密钥、文件、设置、日期、测试开关)能完成注册,
    /// 所以总是未注册、没有允许的启动方式, 程序按自己的代码处理未注册的情况
    /// </summary>
    public class BTSRegedit
    {
        private readonly List<int> _startMode = new List<int>();

        /// <summary>
        /// 注册允许的启动方式 (SystemSet.StartMode 的数值)
        /// </summary>
        public List<int> StartMode
        {
            get { return _startMode; }
        }

        /// <summary>
        /// 是否已注册: 有允许的启动方式才算注册
        /// </summary>
        public bool IsRegedited
        {
            get { return _startMode.Count > 0; }
        }
    }
}
