/*
 * Holds one GUID-referenced file that a step uses: its kind, its downloaded bytes, and for
 * simulation steps the saved path, the parameters and the step number. The constructor sets only
 * GUID and kind, so the other properties stay null or zero until callers assign them.
 */
using System;
using System.Collections.Generic;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// 工步引用的一个GUID文件(条件、设置条件、模拟工步), 下载后的内容在 Data, 模拟工步另存于 SimFilePath
        /// </summary>
        public class GuidFile
        {
            public enum Type
            {
                STEPCND,
                STEPSETTING,
                SIM,
            }

            public Guid GUID;
            public Type T { get; set; }
            public List<byte> Data { get; set; }
            public string SimFilePath { get; set; }
            public SimStepParam SimParam { get; set; }
            /// <summary>模拟工步所在的工步号(下载模拟文件时发给中位机)</summary>
            public int StepID { get; set; }

            public GuidFile(Guid guid, Type t)
            {
                GUID = guid;
                T = t;
            }
        }
    }
}
