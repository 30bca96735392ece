/*
 * Keeps the test and NDC file, setting progress total to two plus the aux count; Run performs no
 * work.
 */
using Common.Ndc;

namespace TestCSharp
{
    public class MySqlToNdc14 : MySqlToNdcBase
    {
        public MySqlToNdc14(MysqlToNdc.TestParam test, NdcFile ndc)
        {
            _test = test;
            _ndc = ndc;
            _fileCount = 2 + _ndc.GetAuxCount();
        }

        public override void Run()
        {
        }
    }
}
