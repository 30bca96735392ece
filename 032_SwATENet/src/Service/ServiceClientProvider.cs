/*
 * Builds WCF clients for the ATE manager service over BasicHttpBinding, with message and buffer
 * size limits raised to int.MaxValue and the per-operation object-graph item limit lifted.
 * getInstance hands out one lazily created provider. Each getATEServiceClient call creates a new
 * client for the given address and stores it in the client field, replacing the previous one. The
 * caller owns the returned client and must close it.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using SwATE_Net.svcATEManager;

namespace SwATE_Net.Service
{
    class ServiceClientProvider
    {
        private ATE_ManagerClient client;
        private static ServiceClientProvider provider;

        private ServiceClientProvider()
        {
        }

        public static ServiceClientProvider getInstance()
        {
            if (provider == null)
            {
                provider = new ServiceClientProvider();
            }
            return provider;
        }

        public ATE_ManagerClient getATEServiceClient(string sAPSvr)
        {
            
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 32;
            // String content is still capped at 8192 characters, so a longer string in a reply
            // fails deserialization despite the raised message size.
            binding.ReaderQuotas.MaxStringContentLength = 8192;
            binding.ReaderQuotas.MaxBytesPerRead = 4096;
            binding.ReaderQuotas.MaxNameTableCharCount = 16384;
            EndpointAddress endpoint = new EndpointAddress(sAPSvr);
            client = new ATE_ManagerClient((System.ServiceModel.Channels.Binding)binding, endpoint);
            // The item limit is set per operation, so every operation on the contract is visited;
            // operations without a DataContractSerializer behavior are left unchanged.
            foreach (OperationDescription op in client.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior dataContractBehavior =
                op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
            return client;
        }

    }
}
