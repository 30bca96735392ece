/*
 * Stores the test and NDC file and sets a progress total of two plus the aux count; Run performs
 * no work.
 */
using Common.Ndc;

namespace TestCSharp
{
    public class MySqlToNdc13 : MySqlToNdcBase
    {
        public MySqlToNdc13(MysqlToNdc.TestParam test, NdcFile ndc)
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
