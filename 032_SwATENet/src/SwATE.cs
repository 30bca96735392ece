/*
 * Wraps the ATE manager service operations in calls that test-station code can make without
 * handling exceptions. Each method gets a fresh client from the shared ServiceClientProvider,
 * bound to the server address given to the constructor. It makes one or two service calls and then
 * closes the client in a finally block. Failures become results rather than exceptions: the string
 * methods return "NG;" followed by the exception message, and SetStation returns null after
 * showing a message box. The client field only holds the client of the most recent call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Windows;
using SwATE_Net.Service;


namespace SwATE_Net
{
    public class SwATE
    {
        /// <summary>
        /// Static, so every SwATE instance shares the single provider returned by getInstance.
        /// </summary>
        private static ServiceClientProvider serviceProvider = ServiceClientProvider.getInstance();
        private svcATEManager.ATE_ManagerClient client;
        private string sAPServer = "";
        /// <summary>
        /// msAPSvr is turned into an EndpointAddress on every call, not here. An invalid address
        /// therefore shows up as an "NG;" result from a method's outer catch, not as an error from
        /// this constructor.
        /// </summary>
        public SwATE(string msAPSvr)
        {
            this.sAPServer = msAPSvr;
        }

        /// <summary>
        /// Returns the service's reply unchanged on success.
        /// </summary>
        public string checkEmpNo(string sEMP, string sStation)
        {
            string result = "";
            // The inner catch covers the service call itself. The outer catch covers building the
            // client and any exception thrown by Close in the finally, and it replaces a reply
            // that was already received.
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.checkEmpNo(sEMP, sStation);
                }
                catch (Exception ex)
                {
                    // Example: a timeout becomes "NG;" plus the timeout message, so callers check
                    // the prefix instead of catching exceptions.
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Passes the reply through unchanged; checkSN_Route below runs the same service check and
        /// then adds the GetSNMO lookup.
        /// </summary>
        public string checkSN_Station(string sSN, string sStation)
        {
            string result = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.checkSN_Station(sSN, sStation);
                }
                catch (Exception ex)
                {
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Same shape and arguments as sendTestData below, but it calls the sendTestResult
        /// operation.
        /// </summary>
        public string sendTestResult(string sEMP, string sSN, string sStation, string sResult)
        {
            string result = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.sendTestResult(sEMP, sSN, sStation, sResult);
                }
                catch (Exception ex)
                {
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }
        public string sendTestData(string sEMP, string sSN, string sStation, string sTestResult)
        {
            string result = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.sendTestData(sEMP, sSN, sStation, sTestResult);
                }
                catch (Exception ex)
                {
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// The service operation is named callCustomStorageProcedure; sData is sent as is.
        /// </summary>
        public string callCustomStoredProcedure(string sData)
        {
            string result = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.callCustomStorageProcedure(sData);
                }
                catch (Exception ex)
                {
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Normalizes the reply. A reply starting with "OK" becomes just "OK;" and the server's
        /// text is dropped. Any other reply gets "NG;" prefixed, so a server reply of "NG;bad"
        /// comes back as "NG;NG;bad".
        /// </summary>
        public string ASSY_Data(string sEMP, string sSN, string sKPSN, string sStation)
        {
            string result = "";
            string results = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.ASSY_Data(sEMP, sSN, sKPSN, sStation);
                    // A reply shorter than two characters makes Substring throw, and a null reply
                    // throws as well; both reach the catch below as "NG;" plus the message.
                    if (result.Substring(0, 2).Equals("OK"))
                    {
                        results = "OK;" ;
                    }
                    else
                    {
                        results = "NG;" + result;
                    }
                }
                catch (Exception ex)
                {
                    results = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                results = "NG;" + ex.Message;
            }
            return results;
        }

        /// <summary>
        /// Runs the station check and, only if its reply starts with "OK", appends the GetSNMO
        /// reply on the same open client with no separator. For example, "OK;" and "ABC" give
        /// "OK;ABC". A failed check is returned exactly as the server sent it.
        /// </summary>
        public string checkSN_Route(string sSN, string sStation)
        {
            string result = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.checkSN_Station(sSN, sStation);
                    // As in ASSY_Data, a reply shorter than two characters or a null reply throws
                    // here and becomes an "NG;" result.
                    if (result.Substring(0, 2).Equals("OK"))
                    {
                        result += client.GetSNMO(sSN);
                    }
                }
                catch (Exception ex)
                {
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Passes both strings straight to the service. InsertSSN below takes the same two
        /// arguments but calls a different operation.
        /// </summary>
        public string Bluetooth_ID(string sSN, string sLnkData)
        {
            string result = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.Bluetooth_ID(sSN, sLnkData);
                }
                catch (Exception ex)
                {
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns the station list from GetAllStation, or null on any failure. The failure path
        /// first shows a modal Windows Forms message box, so callers must check for null.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<svcATEManager.Com_Model> SetStation()
            {
                System.Collections.ObjectModel.ObservableCollection<svcATEManager.Com_Model> result;
                try
                {
                    client = serviceProvider.getATEServiceClient(sAPServer);
                    try
                    {
                        result = new System.Collections.ObjectModel.ObservableCollection<svcATEManager.Com_Model>();
                        result = client.GetAllStation();
                    }
                    catch (Exception ex)
                    {
                        result = null;
                        System.Windows.Forms.MessageBox.Show("Exception:\n" + ex.Message, "Error");
                    }
                    finally
                    {
                        client.Close();
                    }
                }
                catch (Exception ex)
                {
                    // This path is also taken when Close throws, which discards a list already
                    // received and returns null.
                    result = null;
                    System.Windows.Forms.MessageBox.Show("Exception:\n" + ex.Message, "Error");
                }
                return result;
            }

        /// <summary>
        /// Follows the same error convention as the other string wrappers: the service reply on
        /// success, "NG;" plus the exception message otherwise.
        /// </summary>
        public string InsertSSN(string sSN, string sLnkData)
        {
            string result = "";
            try
            {
                client = serviceProvider.getATEServiceClient(sAPServer);
                try
                {
                    result = client.InsertSSN(sSN, sLnkData);
                }
                catch (Exception ex)
                {
                    result = "NG;" + ex.Message;
                }
                finally
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                result = "NG;" + ex.Message;
            }
            return result;
        }


    }
}
