namespace ZenviTra.MyWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://www.fenvonix.com/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback VersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectMSSQLOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectMSSQLDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendInventoryCountingDataToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendInventoryCountingDataBuyToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendInventoryCountingDataBuySNToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendInventoryCountingDataSellToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectTableFoodOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveTableFoodOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditTableFoodOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeTableFoodOperationCompleted;
        
        private System.Threading.SendOrPostCallback TableFoodCheckOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Service() {
            this.Url = "http://localhost/WebService/Service.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event VersionCompletedEventHandler VersionCompleted;
        
        public event SelectMSSQLCompletedEventHandler SelectMSSQLCompleted;
        
        public event SelectMSSQLDataSetCompletedEventHandler SelectMSSQLDataSetCompleted;
        
        public event SendInventoryCountingDataToServerCompletedEventHandler SendInventoryCountingDataToServerCompleted;
        
        public event SendInventoryCountingDataBuyToServerCompletedEventHandler SendInventoryCountingDataBuyToServerCompleted;
        
        public event SendInventoryCountingDataBuySNToServerCompletedEventHandler SendInventoryCountingDataBuySNToServerCompleted;
        
        public event SendInventoryCountingDataSellToServerCompletedEventHandler SendInventoryCountingDataSellToServerCompleted;
        
        public event SelectTableFoodCompletedEventHandler SelectTableFoodCompleted;
        
        public event SaveTableFoodOrderCompletedEventHandler SaveTableFoodOrderCompleted;
        
        public event EditTableFoodOrderCompletedEventHandler EditTableFoodOrderCompleted;
        
        public event ChangeTableFoodCompletedEventHandler ChangeTableFoodCompleted;
        
        public event TableFoodCheckCompletedEventHandler TableFoodCheckCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/Version", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Version() {
            object[] results = this.Invoke("Version", new object[0]);
            return ((string)(results[0]));
        }
        
        public void VersionAsync() {
            this.VersionAsync(null);
        }
        
        public void VersionAsync(object userState) {
            if ((this.VersionOperationCompleted == null)) {
                this.VersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVersionOperationCompleted);
            }
            this.InvokeAsync("Version", new object[0], this.VersionOperationCompleted, userState);
        }
        
        private void OnVersionOperationCompleted(object arg) {
            if ((this.VersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VersionCompleted(this, new VersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SelectMSSQL", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SelectMSSQL(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string CommandTextIn) {
            object[] results = this.Invoke("SelectMSSQL", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        CommandTextIn});
            return ((string)(results[0]));
        }
        
        public void SelectMSSQLAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string CommandTextIn) {
            this.SelectMSSQLAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, CommandTextIn, null);
        }
        
        public void SelectMSSQLAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string CommandTextIn, object userState) {
            if ((this.SelectMSSQLOperationCompleted == null)) {
                this.SelectMSSQLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectMSSQLOperationCompleted);
            }
            this.InvokeAsync("SelectMSSQL", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        CommandTextIn}, this.SelectMSSQLOperationCompleted, userState);
        }
        
        private void OnSelectMSSQLOperationCompleted(object arg) {
            if ((this.SelectMSSQLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectMSSQLCompleted(this, new SelectMSSQLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SelectMSSQLDataSet", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SelectMSSQLDataSet(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string CommandTextIn) {
            object[] results = this.Invoke("SelectMSSQLDataSet", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        CommandTextIn});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SelectMSSQLDataSetAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string CommandTextIn) {
            this.SelectMSSQLDataSetAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, CommandTextIn, null);
        }
        
        public void SelectMSSQLDataSetAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string CommandTextIn, object userState) {
            if ((this.SelectMSSQLDataSetOperationCompleted == null)) {
                this.SelectMSSQLDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectMSSQLDataSetOperationCompleted);
            }
            this.InvokeAsync("SelectMSSQLDataSet", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        CommandTextIn}, this.SelectMSSQLDataSetOperationCompleted, userState);
        }
        
        private void OnSelectMSSQLDataSetOperationCompleted(object arg) {
            if ((this.SelectMSSQLDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectMSSQLDataSetCompleted(this, new SelectMSSQLDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SendInventoryCountingDataToServer", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendInventoryCountingDataToServer(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet CountSNDataSet, out string ErrorMessage) {
            object[] results = this.Invoke("SendInventoryCountingDataToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet,
                        CountSNDataSet});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SendInventoryCountingDataToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet CountSNDataSet) {
            this.SendInventoryCountingDataToServerAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumber, CountDataSet, CountSNDataSet, null);
        }
        
        public void SendInventoryCountingDataToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet CountSNDataSet, object userState) {
            if ((this.SendInventoryCountingDataToServerOperationCompleted == null)) {
                this.SendInventoryCountingDataToServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendInventoryCountingDataToServerOperationCompleted);
            }
            this.InvokeAsync("SendInventoryCountingDataToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet,
                        CountSNDataSet}, this.SendInventoryCountingDataToServerOperationCompleted, userState);
        }
        
        private void OnSendInventoryCountingDataToServerOperationCompleted(object arg) {
            if ((this.SendInventoryCountingDataToServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendInventoryCountingDataToServerCompleted(this, new SendInventoryCountingDataToServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SendInventoryCountingDataBuyToServer", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendInventoryCountingDataBuyToServer(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, out string ErrorMessage) {
            object[] results = this.Invoke("SendInventoryCountingDataBuyToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SendInventoryCountingDataBuyToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet) {
            this.SendInventoryCountingDataBuyToServerAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumber, CountDataSet, null);
        }
        
        public void SendInventoryCountingDataBuyToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, object userState) {
            if ((this.SendInventoryCountingDataBuyToServerOperationCompleted == null)) {
                this.SendInventoryCountingDataBuyToServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendInventoryCountingDataBuyToServerOperationCompleted);
            }
            this.InvokeAsync("SendInventoryCountingDataBuyToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet}, this.SendInventoryCountingDataBuyToServerOperationCompleted, userState);
        }
        
        private void OnSendInventoryCountingDataBuyToServerOperationCompleted(object arg) {
            if ((this.SendInventoryCountingDataBuyToServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendInventoryCountingDataBuyToServerCompleted(this, new SendInventoryCountingDataBuyToServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SendInventoryCountingDataBuySNToServer", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendInventoryCountingDataBuySNToServer(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet BuySNDataSet, out string ErrorMessage) {
            object[] results = this.Invoke("SendInventoryCountingDataBuySNToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet,
                        BuySNDataSet});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SendInventoryCountingDataBuySNToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet BuySNDataSet) {
            this.SendInventoryCountingDataBuySNToServerAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumber, CountDataSet, BuySNDataSet, null);
        }
        
        public void SendInventoryCountingDataBuySNToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet BuySNDataSet, object userState) {
            if ((this.SendInventoryCountingDataBuySNToServerOperationCompleted == null)) {
                this.SendInventoryCountingDataBuySNToServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendInventoryCountingDataBuySNToServerOperationCompleted);
            }
            this.InvokeAsync("SendInventoryCountingDataBuySNToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet,
                        BuySNDataSet}, this.SendInventoryCountingDataBuySNToServerOperationCompleted, userState);
        }
        
        private void OnSendInventoryCountingDataBuySNToServerOperationCompleted(object arg) {
            if ((this.SendInventoryCountingDataBuySNToServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendInventoryCountingDataBuySNToServerCompleted(this, new SendInventoryCountingDataBuySNToServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SendInventoryCountingDataSellToServer", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendInventoryCountingDataSellToServer(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet CountSNDataSet, out string ErrorMessage) {
            object[] results = this.Invoke("SendInventoryCountingDataSellToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet,
                        CountSNDataSet});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SendInventoryCountingDataSellToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet CountSNDataSet) {
            this.SendInventoryCountingDataSellToServerAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumber, CountDataSet, CountSNDataSet, null);
        }
        
        public void SendInventoryCountingDataSellToServerAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, System.Data.DataSet CountDataSet, System.Data.DataSet CountSNDataSet, object userState) {
            if ((this.SendInventoryCountingDataSellToServerOperationCompleted == null)) {
                this.SendInventoryCountingDataSellToServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendInventoryCountingDataSellToServerOperationCompleted);
            }
            this.InvokeAsync("SendInventoryCountingDataSellToServer", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumber,
                        CountDataSet,
                        CountSNDataSet}, this.SendInventoryCountingDataSellToServerOperationCompleted, userState);
        }
        
        private void OnSendInventoryCountingDataSellToServerOperationCompleted(object arg) {
            if ((this.SendInventoryCountingDataSellToServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendInventoryCountingDataSellToServerCompleted(this, new SendInventoryCountingDataSellToServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SelectTableFood", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SelectTableFood(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string ZoneIDIn, string TableStatusIn) {
            object[] results = this.Invoke("SelectTableFood", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        ZoneIDIn,
                        TableStatusIn});
            return ((string)(results[0]));
        }
        
        public void SelectTableFoodAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string ZoneIDIn, string TableStatusIn) {
            this.SelectTableFoodAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumberIn, ZoneIDIn, TableStatusIn, null);
        }
        
        public void SelectTableFoodAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string ZoneIDIn, string TableStatusIn, object userState) {
            if ((this.SelectTableFoodOperationCompleted == null)) {
                this.SelectTableFoodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectTableFoodOperationCompleted);
            }
            this.InvokeAsync("SelectTableFood", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        ZoneIDIn,
                        TableStatusIn}, this.SelectTableFoodOperationCompleted, userState);
        }
        
        private void OnSelectTableFoodOperationCompleted(object arg) {
            if ((this.SelectTableFoodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectTableFoodCompleted(this, new SelectTableFoodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/SaveTableFoodOrder", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SaveTableFoodOrder(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string OfficerNumberIn, string FoodOrderDataIn, string PrinterIDDataIn, string WebAppDirectoryIn, string OrderPrintTypeIn) {
            object[] results = this.Invoke("SaveTableFoodOrder", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        OfficerNumberIn,
                        FoodOrderDataIn,
                        PrinterIDDataIn,
                        WebAppDirectoryIn,
                        OrderPrintTypeIn});
            return ((string)(results[0]));
        }
        
        public void SaveTableFoodOrderAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string OfficerNumberIn, string FoodOrderDataIn, string PrinterIDDataIn, string WebAppDirectoryIn, string OrderPrintTypeIn) {
            this.SaveTableFoodOrderAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumberIn, TableIDIn, OfficerNumberIn, FoodOrderDataIn, PrinterIDDataIn, WebAppDirectoryIn, OrderPrintTypeIn, null);
        }
        
        public void SaveTableFoodOrderAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string OfficerNumberIn, string FoodOrderDataIn, string PrinterIDDataIn, string WebAppDirectoryIn, string OrderPrintTypeIn, object userState) {
            if ((this.SaveTableFoodOrderOperationCompleted == null)) {
                this.SaveTableFoodOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveTableFoodOrderOperationCompleted);
            }
            this.InvokeAsync("SaveTableFoodOrder", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        OfficerNumberIn,
                        FoodOrderDataIn,
                        PrinterIDDataIn,
                        WebAppDirectoryIn,
                        OrderPrintTypeIn}, this.SaveTableFoodOrderOperationCompleted, userState);
        }
        
        private void OnSaveTableFoodOrderOperationCompleted(object arg) {
            if ((this.SaveTableFoodOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveTableFoodOrderCompleted(this, new SaveTableFoodOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/EditTableFoodOrder", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EditTableFoodOrder(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string CancelOrderWhenServeIn, string JasonStringIn) {
            object[] results = this.Invoke("EditTableFoodOrder", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        CancelOrderWhenServeIn,
                        JasonStringIn});
            return ((string)(results[0]));
        }
        
        public void EditTableFoodOrderAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string CancelOrderWhenServeIn, string JasonStringIn) {
            this.EditTableFoodOrderAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumberIn, TableIDIn, CancelOrderWhenServeIn, JasonStringIn, null);
        }
        
        public void EditTableFoodOrderAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string CancelOrderWhenServeIn, string JasonStringIn, object userState) {
            if ((this.EditTableFoodOrderOperationCompleted == null)) {
                this.EditTableFoodOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditTableFoodOrderOperationCompleted);
            }
            this.InvokeAsync("EditTableFoodOrder", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        CancelOrderWhenServeIn,
                        JasonStringIn}, this.EditTableFoodOrderOperationCompleted, userState);
        }
        
        private void OnEditTableFoodOrderOperationCompleted(object arg) {
            if ((this.EditTableFoodOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditTableFoodOrderCompleted(this, new EditTableFoodOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/ChangeTableFood", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ChangeTableFood(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string TargetTableIDIn) {
            object[] results = this.Invoke("ChangeTableFood", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        TargetTableIDIn});
            return ((string)(results[0]));
        }
        
        public void ChangeTableFoodAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string TargetTableIDIn) {
            this.ChangeTableFoodAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumberIn, TableIDIn, TargetTableIDIn, null);
        }
        
        public void ChangeTableFoodAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string TargetTableIDIn, object userState) {
            if ((this.ChangeTableFoodOperationCompleted == null)) {
                this.ChangeTableFoodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeTableFoodOperationCompleted);
            }
            this.InvokeAsync("ChangeTableFood", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        TargetTableIDIn}, this.ChangeTableFoodOperationCompleted, userState);
        }
        
        private void OnChangeTableFoodOperationCompleted(object arg) {
            if ((this.ChangeTableFoodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeTableFoodCompleted(this, new ChangeTableFoodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.fenvonix.com/TableFoodCheck", RequestNamespace="http://www.fenvonix.com/", ResponseNamespace="http://www.fenvonix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TableFoodCheck(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string PriceTypeIn, string MemberLevelIn) {
            object[] results = this.Invoke("TableFoodCheck", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        PriceTypeIn,
                        MemberLevelIn});
            return ((string)(results[0]));
        }
        
        public void TableFoodCheckAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string PriceTypeIn, string MemberLevelIn) {
            this.TableFoodCheckAsync(DataSourceIn, DatabaseNameIn, UserNameIn, PasswordIn, BranchNumberIn, TableIDIn, PriceTypeIn, MemberLevelIn, null);
        }
        
        public void TableFoodCheckAsync(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, string BranchNumberIn, string TableIDIn, string PriceTypeIn, string MemberLevelIn, object userState) {
            if ((this.TableFoodCheckOperationCompleted == null)) {
                this.TableFoodCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTableFoodCheckOperationCompleted);
            }
            this.InvokeAsync("TableFoodCheck", new object[] {
                        DataSourceIn,
                        DatabaseNameIn,
                        UserNameIn,
                        PasswordIn,
                        BranchNumberIn,
                        TableIDIn,
                        PriceTypeIn,
                        MemberLevelIn}, this.TableFoodCheckOperationCompleted, userState);
        }
        
        private void OnTableFoodCheckOperationCompleted(object arg) {
            if ((this.TableFoodCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TableFoodCheckCompleted(this, new TableFoodCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
