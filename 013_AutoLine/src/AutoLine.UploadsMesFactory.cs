using Common;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        public partial class MesAnalyAndPostBase
        {
            /// <summary>
            /// 解析数据 -> 上抛数据 -> 上抛结果, 任一步失败即返回 false
            /// </summary>
            public bool ExecuteMesAnalyAndPost()
            {
                return AnalyData() && PostData() && UploadResult();
            }
        }

        /// <summary>
        /// ALDETOR 项目: 按开启模式与夹具(化成/容量)选 MES 操作类型, 创建对应的解析上抛对象
        /// </summary>
        public class FactoryMesAnalyAndPost
        {
            /// <summary>
            /// 容量夹具上抛分容数据 (SOC), 其他夹具上抛化成数据 (FORM)
            /// </summary>
            // As in AutoLine.FormSocTestDataPost: AnalyAndPostSocTestData posts eMesOpera.SOC, AnalyAndPostFormTestData posts the formation (FORM and its per-mode variants).
            public eMesOpera GetCurrMesOperaType(StartMode mode, FixtureStatus fix, AutoLine autoLine)
            {
                return autoLine.IsSoftCapFix(fix) ? eMesOpera.SOC : eMesOpera.FORM;
            }

            public MesAnalyAndPostBase CreatePostData(eMesOpera emOpera, FixtureStatus fix, AutoLine autoLine)
            {
                return new MesAnalyAndPostTestFile(autoLine, fix, emOpera);
            }
        }

        /// <summary>
        /// 解析夹具的测试数据文件并上抛 MES: 化成文件 (AnalyAndPostFormTestData) 或容量文件 (AnalyAndPostSocTestData),
        /// 两者都在一遍里解析并逐个上抛
        /// </summary>
        // The factory's products wrap the analyse-and-post routines of AutoLine.FormSocTestDataPost
        public class MesAnalyAndPostTestFile : MesAnalyAndPostBase
        {
            private readonly eMesOpera _mesOpera;
            private bool _bPosted;

            public MesAnalyAndPostTestFile(AutoLine autoLine, FixtureStatus fixture, eMesOpera mesOpera)
                : base(autoLine, fixture, autoLine._config, MesUrlType.postICResult, InterfaceType.Format)
            {
                _mesOpera = mesOpera;
            }

            protected override bool AnalyData()
            {
                if (_mesOpera == eMesOpera.SOC)
                {
                    // AnalyAndPostSocTestData reports failures only through fix.Errorr and tips
                    fix.Errorr = string.Empty;
                    _AutoLine.AnalyAndPostSocTestData(fix);
                    _bPosted = string.IsNullOrWhiteSpace(fix.Errorr);
                }
                else
                {
                    _bPosted = _AutoLine.AnalyAndPostFormTestData(fix);
                }
                return _bPosted;
            }

            protected override bool PostData()
            {
                // 解析时已逐个文件上抛
                return _bPosted;
            }

            protected override bool UploadResult()
            {
                return _bPosted;
            }
        }
    }
}
