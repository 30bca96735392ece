/*
 * Checks the step order of ExecuteMesAnalyAndPost by running it on a subclass whose three
 * overridden steps record their names in a list and return fixed outcomes. Each test builds one
 * recorder, runs the sequence once and compares the return value and the recorded names.
 */
using System.Collections.Generic;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// 拉线 MES 解析上抛 (013_AutoLine): ExecuteMesAnalyAndPost 按 解析 -> 上抛 -> 结果 的顺序执行, 失败即停.
    /// </summary>
    public class AutoLineUploadsTests
    {
        /// <summary>
        /// Each override appends its step name to Calls and returns the outcome given to the
        /// constructor; the result step always returns true.
        /// </summary>
        private class Recorder : AutoLine.AutoLine.MesAnalyAndPostBase
        {
            public readonly List<string> Calls = new List<string>();
            private readonly bool _analyOk;
            private readonly bool _postOk;

            /// <summary>
            /// The base constructor gets null arguments; none of the overrides read them.
            /// </summary>
            public Recorder(bool analyOk, bool postOk)
                : base(null, null, null, AutoLine.MesUrlType.postICResult, Common.SystemSet.InterfaceType.Format)
            {
                _analyOk = analyOk;
                _postOk = postOk;
            }

            protected override bool AnalyData() { Calls.Add("analy"); return _analyOk; }
            protected override bool PostData() { Calls.Add("post"); return _postOk; }
            protected override bool UploadResult() { Calls.Add("result"); return true; }
        }

        [Fact]
        public void ExecuteRunsAllThreeStepsInOrderWhenEachSucceeds()
        {
            var handler = new Recorder(true, true);
            Assert.True(handler.ExecuteMesAnalyAndPost());
            Assert.Equal(new[] { "analy", "post", "result" }, handler.Calls);
        }

        [Fact]
        public void ExecuteStopsAtTheFirstFailedStep()
        {
            // With postOk false the run must return false, and "result" must not appear in Calls.
            var handler = new Recorder(true, false);
            Assert.False(handler.ExecuteMesAnalyAndPost());
            Assert.Equal(new[] { "analy", "post" }, handler.Calls);
        }
    }
}
