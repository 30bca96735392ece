namespace SwATE_Net.svcATEManager
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Com_Model", Namespace = "http://schemas.datacontract.org/2004/07/EMES_DAO.VO")]
    public class Com_Model : BaseVO
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _ComCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _ComNameField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string _ComCode
        {
            get
            {
                return this._ComCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this._ComCodeField, value) != true))
                {
                    this._ComCodeField = value;
                    this.RaisePropertyChanged("_ComCode");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string _ComName
        {
            get
            {
                return this._ComNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this._ComNameField, value) != true))
                {
                    this._ComNameField = value;
                    this.RaisePropertyChanged("_ComName");
                }
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "svcATEManager.IATE_Manager")]
    public interface IATE_Manager
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/checkEmpNo", ReplyAction = "http://tempuri.org/IATE_Manager/checkEmpNoResponse")]
        string checkEmpNo(string emp_no, string station);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/checkSN_Station", ReplyAction = "http://tempuri.org/IATE_Manager/checkSN_StationResponse")]
        string checkSN_Station(string sn, string station);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/sendTestResult", ReplyAction = "http://tempuri.org/IATE_Manager/sendTestResultResponse")]
        string sendTestResult(string emp_no, string sn, string station, string testresult);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/sendTestData", ReplyAction = "http://tempuri.org/IATE_Manager/sendTestDataResponse")]
        string sendTestData(string emp_no, string sn, string station, string testresult);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/findTestItemBySn_Station", ReplyAction = "http://tempuri.org/IATE_Manager/findTestItemBySn_StationResponse")]
        string findTestItemBySn_Station(string sn, string station);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/callCustomStorageProcedure", ReplyAction = "http://tempuri.org/IATE_Manager/callCustomStorageProcedureResponse")]
        string callCustomStorageProcedure(string strData);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/ASSY_Data", ReplyAction = "http://tempuri.org/IATE_Manager/ASSY_DataResponse")]
        string ASSY_Data(string sEMP, string sSN, string sKPSN, string sStation);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/Bluetooth_ID", ReplyAction = "http://tempuri.org/IATE_Manager/Bluetooth_IDResponse")]
        string Bluetooth_ID(string sSN, string sLnkData);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/GetSNMO", ReplyAction = "http://tempuri.org/IATE_Manager/GetSNMOResponse")]
        string GetSNMO(string sSN);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/InsertSSN", ReplyAction = "http://tempuri.org/IATE_Manager/InsertSSNResponse")]
        string InsertSSN(string sSN, string sLnkData);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IATE_Manager/GetAllStation", ReplyAction = "http://tempuri.org/IATE_Manager/GetAllStationResponse")]
        System.Collections.ObjectModel.ObservableCollection<SwATE_Net.svcATEManager.Com_Model> GetAllStation();
    }
}
