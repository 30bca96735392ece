using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterConfigInfo
    {
        public int GUID;
        /// <summary>配了转换器的读取功能(ReadFuns 不空; 调用处把它带进 StepGlobalPrt.ReadFuns)</summary>
        public bool HasValue()
        {
            return !string.IsNullOrWhiteSpace(ReadFuns);
        }
        /// <summary>
        /// 取转换器配置 adapterInfo 的 GUID(调用处随后与工步的比较, 不同即更新); ReadFuns 的内容代码里没有给出, 不设
        /// (blocks: PipeAPI importing the adapter read functions into a step, since HasValue stays false)
        /// </summary>
        public void SetValue(AdapterInfo adapterInfo, bool bFlag, string strParam)
        {
            if (adapterInfo != null)
            {
                GUID = adapterInfo.GUID;
            }
        }
        public string ReadFuns;
        /// <summary>转换器配置 adapterInfo 经 SetValue 转成的 AdapterConfigInfo 的 xml 文字(存入数据文件); 没有配置时为空</summary>
        public static string ConvertThis(AdapterInfo adapterInfo, bool bFlag, string strParam)
        {
            if (adapterInfo == null)
            {
                return string.Empty;
            }
            AdapterConfigInfo info = new AdapterConfigInfo();
            info.SetValue(adapterInfo, bFlag, strParam);
            return XmlStep.ToXmlStr(info, "AdapterConfigInfo");
        }
    }
}
