namespace SwATE_Net.svcATEManager {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseVO", Namespace="http://schemas.datacontract.org/2004/07/EMES_DAO.VO")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Com_Model))]
    public class BaseVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace SwATE_Net.svcATEManager {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ATE_ManagerClient : System.ServiceModel.ClientBase<SwATE_Net.svcATEManager.IATE_Manager>, SwATE_Net.svcATEManager.IATE_Manager {
        
        public ATE_ManagerClient() {
        }
        
        public ATE_ManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ATE_ManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ATE_ManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ATE_ManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string checkEmpNo(string emp_no, string station) {
            return base.Channel.checkEmpNo(emp_no, station);
        }
        
        public string checkSN_Station(string sn, string station) {
            return base.Channel.checkSN_Station(sn, station);
        }
        
        public string sendTestResult(string emp_no, string sn, string station, string testresult) {
            return base.Channel.sendTestResult(emp_no, sn, station, testresult);
        }
        
        public string sendTestData(string emp_no, string sn, string station, string testresult) {
            return base.Channel.sendTestData(emp_no, sn, station, testresult);
        }
        
        public string findTestItemBySn_Station(string sn, string station) {
            return base.Channel.findTestItemBySn_Station(sn, station);
        }
        
        public string callCustomStorageProcedure(string strData) {
            return base.Channel.callCustomStorageProcedure(strData);
        }
        
        public string ASSY_Data(string sEMP, string sSN, string sKPSN, string sStation) {
            return base.Channel.ASSY_Data(sEMP, sSN, sKPSN, sStation);
        }
        
        public string Bluetooth_ID(string sSN, string sLnkData) {
            return base.Channel.Bluetooth_ID(sSN, sLnkData);
        }
        
        public string GetSNMO(string sSN) {
            return base.Channel.GetSNMO(sSN);
        }
        
        public string InsertSSN(string sSN, string sLnkData) {
            return base.Channel.InsertSSN(sSN, sLnkData);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<SwATE_Net.svcATEManager.Com_Model> GetAllStation() {
            return base.Channel.GetAllStation();
        }
    }
}
