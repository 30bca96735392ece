/*
 * Three public fields with no logic; each is null until set.
 */
namespace BTS9
{
    /// <summary>
    /// 9系列一次测试的工步、启动信息和通道镜像数据(移动测试记录时用)
    /// </summary>
    public class StepImageTestInfo
    {
        public Common.Step9 Step;
        public SqlStartInfo9 TestInfo;
        public byte[] ChlImageBuf;
    }
}
