namespace SpamBlazer.com.softwarekey.secure.LicenseServer {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LicenseServerSoap", Namespace="http://secure.softwarekey.com/solo/webservices/")]
    public class LicenseServer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AddLicenseAndUnregisteredCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateLicenseRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLicenseRegistrationOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public LicenseServer() {
            this.Url = global::SpamBlazer.Properties.Settings.Default.SpamBlazer2007_com_softwarekey_secure_LicenseServer_LicenseServer;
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
        
        /// <remarks/>
        public event AddLicenseAndUnregisteredCustomerCompletedEventHandler AddLicenseAndUnregisteredCustomerCompleted;
        
        /// <remarks/>
        public event ValidateLicenseRegistrationCompletedEventHandler ValidateLicenseRegistrationCompleted;
        
        /// <remarks/>
        public event RegisterLicenseCompletedEventHandler RegisterLicenseCompleted;
        
        /// <remarks/>
        public event UpdateLicenseRegistrationCompletedEventHandler UpdateLicenseRegistrationCompleted;
           
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://secure.softwarekey.com/solo/webservices/AddLicenseAndUnregisteredCustomer" +
            "", RequestNamespace="http://secure.softwarekey.com/solo/webservices/", ResponseNamespace="http://secure.softwarekey.com/solo/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet AddLicenseAndUnregisteredCustomer(int authorID, string userID, string userPassword, int prodOptionID, int distributorID, double unitPrice, string licenseNotes) {
            object[] results = this.Invoke("AddLicenseAndUnregisteredCustomer", new object[] {
                        authorID,
                        userID,
                        userPassword,
                        prodOptionID,
                        distributorID,
                        unitPrice,
                        licenseNotes});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void AddLicenseAndUnregisteredCustomerAsync(int authorID, string userID, string userPassword, int prodOptionID, int distributorID, double unitPrice, string licenseNotes) {
            this.AddLicenseAndUnregisteredCustomerAsync(authorID, userID, userPassword, prodOptionID, distributorID, unitPrice, licenseNotes, null);
        }
        
        /// <remarks/>
        public void AddLicenseAndUnregisteredCustomerAsync(int authorID, string userID, string userPassword, int prodOptionID, int distributorID, double unitPrice, string licenseNotes, object userState) {
            if ((this.AddLicenseAndUnregisteredCustomerOperationCompleted == null)) {
                this.AddLicenseAndUnregisteredCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddLicenseAndUnregisteredCustomerOperationCompleted);
            }
            this.InvokeAsync("AddLicenseAndUnregisteredCustomer", new object[] {
                        authorID,
                        userID,
                        userPassword,
                        prodOptionID,
                        distributorID,
                        unitPrice,
                        licenseNotes}, this.AddLicenseAndUnregisteredCustomerOperationCompleted, userState);
        }
        
        private void OnAddLicenseAndUnregisteredCustomerOperationCompleted(object arg) {
            if ((this.AddLicenseAndUnregisteredCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddLicenseAndUnregisteredCustomerCompleted(this, new AddLicenseAndUnregisteredCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://secure.softwarekey.com/solo/webservices/ValidateLicenseRegistration", RequestNamespace="http://secure.softwarekey.com/solo/webservices/", ResponseNamespace="http://secure.softwarekey.com/solo/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ValidateLicenseRegistration(int licenseID, string password) {
            object[] results = this.Invoke("ValidateLicenseRegistration", new object[] {
                        licenseID,
                        password});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateLicenseRegistrationAsync(int licenseID, string password) {
            this.ValidateLicenseRegistrationAsync(licenseID, password, null);
        }
        
        /// <remarks/>
        public void ValidateLicenseRegistrationAsync(int licenseID, string password, object userState) {
            if ((this.ValidateLicenseRegistrationOperationCompleted == null)) {
                this.ValidateLicenseRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateLicenseRegistrationOperationCompleted);
            }
            this.InvokeAsync("ValidateLicenseRegistration", new object[] {
                        licenseID,
                        password}, this.ValidateLicenseRegistrationOperationCompleted, userState);
        }
        
        private void OnValidateLicenseRegistrationOperationCompleted(object arg) {
            if ((this.ValidateLicenseRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateLicenseRegistrationCompleted(this, new ValidateLicenseRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://secure.softwarekey.com/solo/webservices/RegisterLicense", RequestNamespace="http://secure.softwarekey.com/solo/webservices/", ResponseNamespace="http://secure.softwarekey.com/solo/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RegisterLicense(int licenseID, string password, string company, string firstName, string lastName, string address1, string address2, string city, string stateProvince, string postalcode, string country, string phone, string fax, string email, string notes, string newPassword) {
            object[] results = this.Invoke("RegisterLicense", new object[] {
                        licenseID,
                        password,
                        company,
                        firstName,
                        lastName,
                        address1,
                        address2,
                        city,
                        stateProvince,
                        postalcode,
                        country,
                        phone,
                        fax,
                        email,
                        notes,
                        newPassword});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterLicenseAsync(int licenseID, string password, string company, string firstName, string lastName, string address1, string address2, string city, string stateProvince, string postalcode, string country, string phone, string fax, string email, string notes, string newPassword) {
            this.RegisterLicenseAsync(licenseID, password, company, firstName, lastName, address1, address2, city, stateProvince, postalcode, country, phone, fax, email, notes, newPassword, null);
        }
        
        /// <remarks/>
        public void RegisterLicenseAsync(int licenseID, string password, string company, string firstName, string lastName, string address1, string address2, string city, string stateProvince, string postalcode, string country, string phone, string fax, string email, string notes, string newPassword, object userState) {
            if ((this.RegisterLicenseOperationCompleted == null)) {
                this.RegisterLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterLicenseOperationCompleted);
            }
            this.InvokeAsync("RegisterLicense", new object[] {
                        licenseID,
                        password,
                        company,
                        firstName,
                        lastName,
                        address1,
                        address2,
                        city,
                        stateProvince,
                        postalcode,
                        country,
                        phone,
                        fax,
                        email,
                        notes,
                        newPassword}, this.RegisterLicenseOperationCompleted, userState);
        }
        
        private void OnRegisterLicenseOperationCompleted(object arg) {
            if ((this.RegisterLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterLicenseCompleted(this, new RegisterLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://secure.softwarekey.com/solo/webservices/UpdateLicenseRegistration", RequestNamespace="http://secure.softwarekey.com/solo/webservices/", ResponseNamespace="http://secure.softwarekey.com/solo/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UpdateLicenseRegistration(int licenseID, string password, string company, string firstName, string lastName, string address1, string address2, string city, string stateProvince, string postalcode, string country, string phone, string fax, string email, string notes, string newPassword) {
            object[] results = this.Invoke("UpdateLicenseRegistration", new object[] {
                        licenseID,
                        password,
                        company,
                        firstName,
                        lastName,
                        address1,
                        address2,
                        city,
                        stateProvince,
                        postalcode,
                        country,
                        phone,
                        fax,
                        email,
                        notes,
                        newPassword});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateLicenseRegistrationAsync(int licenseID, string password, string company, string firstName, string lastName, string address1, string address2, string city, string stateProvince, string postalcode, string country, string phone, string fax, string email, string notes, string newPassword) {
            this.UpdateLicenseRegistrationAsync(licenseID, password, company, firstName, lastName, address1, address2, city, stateProvince, postalcode, country, phone, fax, email, notes, newPassword, null);
        }
        
        /// <remarks/>
        public void UpdateLicenseRegistrationAsync(int licenseID, string password, string company, string firstName, string lastName, string address1, string address2, string city, string stateProvince, string postalcode, string country, string phone, string fax, string email, string notes, string newPassword, object userState) {
            if ((this.UpdateLicenseRegistrationOperationCompleted == null)) {
                this.UpdateLicenseRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLicenseRegistrationOperationCompleted);
            }
            this.InvokeAsync("UpdateLicenseRegistration", new object[] {
                        licenseID,
                        password,
                        company,
                        firstName,
                        lastName,
                        address1,
                        address2,
                        city,
                        stateProvince,
                        postalcode,
                        country,
                        phone,
                        fax,
                        email,
                        notes,
                        newPassword}, this.UpdateLicenseRegistrationOperationCompleted, userState);
        }
        
        private void OnUpdateLicenseRegistrationOperationCompleted(object arg) {
            if ((this.UpdateLicenseRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLicenseRegistrationCompleted(this, new UpdateLicenseRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
