/*
 * WCF service contract of request-reply operations: a heartbeat, cell information and device-on
 * checks, test setup from settings or from a file, accepting a TELLETIA.MesResult, and chemical
 * device information. Each reply is wrapped in ServiceResult, which is generic when the reply
 * carries a payload.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Bramedor.BTS.Service
{
    [ServiceContract]
    public interface IBTSService
    {

        [OperationContract]
        ServiceResult TestResultWithAtlMes(TELLETIA.MesResult mesResult);

        [OperationContract]
        ServiceResult<long> Heartbeat(long time);

        [OperationContract]
        ServiceResult<Dictionary<string, CellInfo>> CellsInfo();

        [OperationContract]
        ServiceResult TestReady(TestSetting testSetting);

        [OperationContract]
        ServiceResult TestReadyWithFile(FileSetting fileSetting);

        [OperationContract]
        ServiceResult<Dictionary<string, bool>> CheckDeviceOn();

        [OperationContract]
        ServiceResult<List<DevProInfos>> ChemicalDevProInfo();
    }
}
