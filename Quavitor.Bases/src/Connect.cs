/*
 * Keeps one static WCF client for the user service, shared by every caller, and builds a new one
 * only when none exists, the requested address differs from the cached endpoint, or the cached
 * client is not Opened. The binding is plain HTTP without security, streaming UTF-8 text, with
 * size limits and reader quotas at the Int32 maximum and ten-minute timeouts.
 */
using System.ServiceModel.Description;
using Quavitor.Bases.AppUserService;

namespace Quavitor.Bases
{
    //连接对象，通讯
    internal class Connect
    {
        private static FreeUserSerClient _appUserSerClient;
        internal static FreeUserSerClient GetClientSer(object address)
        {
            if (_appUserSerClient == null
                || _appUserSerClient.Endpoint.Address.Uri.AbsoluteUri != (string)address
                || _appUserSerClient.State != System.ServiceModel.CommunicationState.Opened)
            {
                var bind = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.None);
                bind.MaxReceivedMessageSize = 2147483647;
                bind.MaxBufferSize = int.MaxValue;
                bind.TextEncoding = System.Text.Encoding.UTF8;
                bind.TransferMode = System.ServiceModel.TransferMode.Streamed;
                bind.CloseTimeout = new System.TimeSpan(0, 10, 0);
                bind.OpenTimeout = new System.TimeSpan(0, 10, 0);
                bind.SendTimeout= new System.TimeSpan(0, 10, 0);
                bind.ReceiveTimeout= new System.TimeSpan(0, 10, 0);
                bind.MessageEncoding = System.ServiceModel.WSMessageEncoding.Text;
                bind.MaxBufferPoolSize = 2147483647;
                bind.ReaderQuotas =
                    new System.Xml.XmlDictionaryReaderQuotas()
                        { MaxArrayLength = int.MaxValue, MaxBytesPerRead = int.MaxValue, MaxStringContentLength = int.MaxValue };

                // The cast throws InvalidCastException if address is not a string.
                var wcfadd = new System.ServiceModel.EndpointAddress((string) address);
                 _appUserSerClient = new FreeUserSerClient(bind, wcfadd);

                // ReSharper disable once PossibleNullReferenceException
                foreach (OperationDescription op in _appUserSerClient.Endpoint.Contract.Operations)
                {
                    var dataContractBehavior =
                       op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                    if (dataContractBehavior != null)
                        dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
            return _appUserSerClient;
        }
    }

}
