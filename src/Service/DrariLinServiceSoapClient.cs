namespace DrariLin.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DrariLinServiceSoapClient : System.ServiceModel.ClientBase<DrariLin.Service.DrariLinServiceSoap>, DrariLin.Service.DrariLinServiceSoap {
        
        public DrariLinServiceSoapClient() {
        }
        
        public DrariLinServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DrariLinServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DrariLinServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DrariLinServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string HelloWorld() {
            return base.Channel.HelloWorld();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetDeviceServerStateResponse DrariLin.Service.DrariLinServiceSoap.GetDeviceServerState(DrariLin.Service.GetDeviceServerStateRequest request) {
            return base.Channel.GetDeviceServerState(request);
        }
        
        public string GetDeviceServerState(DrariLin.Service.ClientVerify ClientVerify, System.DateTime dev_date, byte[] info, int type, out bool open_all, out DrariLin.Service.DEV_STATE status, out byte[] count_date, out byte[] auth) {
            DrariLin.Service.GetDeviceServerStateRequest inValue = new DrariLin.Service.GetDeviceServerStateRequest();
            inValue.ClientVerify = ClientVerify;
            inValue.dev_date = dev_date;
            inValue.info = info;
            inValue.type = type;
            DrariLin.Service.GetDeviceServerStateResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetDeviceServerState(inValue);
            open_all = retVal.open_all;
            status = retVal.status;
            count_date = retVal.count_date;
            auth = retVal.auth;
            return retVal.GetDeviceServerStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetDeviceServerState2Response DrariLin.Service.DrariLinServiceSoap.GetDeviceServerState2(DrariLin.Service.GetDeviceServerState2Request request) {
            return base.Channel.GetDeviceServerState2(request);
        }
        
        public string GetDeviceServerState2(DrariLin.Service.ClientVerify ClientVerify, string devId, System.DateTime dev_date, byte[] info, int type, out bool open_all, out DrariLin.Service.DEV_STATE status, out byte[] count_date, out byte[] auth) {
            DrariLin.Service.GetDeviceServerState2Request inValue = new DrariLin.Service.GetDeviceServerState2Request();
            inValue.ClientVerify = ClientVerify;
            inValue.devId = devId;
            inValue.dev_date = dev_date;
            inValue.info = info;
            inValue.type = type;
            DrariLin.Service.GetDeviceServerState2Response retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetDeviceServerState2(inValue);
            open_all = retVal.open_all;
            status = retVal.status;
            count_date = retVal.count_date;
            auth = retVal.auth;
            return retVal.GetDeviceServerState2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ApplyActiveDeviceResponse DrariLin.Service.DrariLinServiceSoap.ApplyActiveDevice(DrariLin.Service.ApplyActiveDeviceRequest request) {
            return base.Channel.ApplyActiveDevice(request);
        }
        
        public string ApplyActiveDevice(DrariLin.Service.ClientVerify ClientVerify, string dev_id, string user_name, string user_addr, string user_phone, string user_email) {
            DrariLin.Service.ApplyActiveDeviceRequest inValue = new DrariLin.Service.ApplyActiveDeviceRequest();
            inValue.ClientVerify = ClientVerify;
            inValue.dev_id = dev_id;
            inValue.user_name = user_name;
            inValue.user_addr = user_addr;
            inValue.user_phone = user_phone;
            inValue.user_email = user_email;
            DrariLin.Service.ApplyActiveDeviceResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ApplyActiveDevice(inValue);
            return retVal.ApplyActiveDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.VerifyActiveCodeResponse DrariLin.Service.DrariLinServiceSoap.VerifyActiveCode(DrariLin.Service.VerifyActiveCodeRequest request) {
            return base.Channel.VerifyActiveCode(request);
        }
        
        public string VerifyActiveCode(DrariLin.Service.ClientVerify ClientVerify, string dev_id, string code) {
            DrariLin.Service.VerifyActiveCodeRequest inValue = new DrariLin.Service.VerifyActiveCodeRequest();
            inValue.ClientVerify = ClientVerify;
            inValue.dev_id = dev_id;
            inValue.code = code;
            DrariLin.Service.VerifyActiveCodeResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).VerifyActiveCode(inValue);
            return retVal.VerifyActiveCodeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetBGImageListResponse DrariLin.Service.DrariLinServiceSoap.GetBGImageList(DrariLin.Service.GetBGImageListRequest request) {
            return base.Channel.GetBGImageList(request);
        }
        
        public string GetBGImageList(DrariLin.Service.ClientVerify ClientVerify, out System.Drawing.Image[] BG_image) {
            DrariLin.Service.GetBGImageListRequest inValue = new DrariLin.Service.GetBGImageListRequest();
            inValue.ClientVerify = ClientVerify;
            DrariLin.Service.GetBGImageListResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetBGImageList(inValue);
            BG_image = retVal.BG_image;
            return retVal.GetBGImageListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.DeviceWriteResultsResponse DrariLin.Service.DrariLinServiceSoap.DeviceWriteResults(DrariLin.Service.DeviceWriteResultsRequest request) {
            return base.Channel.DeviceWriteResults(request);
        }
        
        public string DeviceWriteResults(DrariLin.Service.ClientVerify ClientVerify, string dev_id, bool result) {
            DrariLin.Service.DeviceWriteResultsRequest inValue = new DrariLin.Service.DeviceWriteResultsRequest();
            inValue.ClientVerify = ClientVerify;
            inValue.dev_id = dev_id;
            inValue.result = result;
            DrariLin.Service.DeviceWriteResultsResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).DeviceWriteResults(inValue);
            return retVal.DeviceWriteResultsResult;
        }
        
        public string OperationLog(string dev_id, string opera) {
            return base.Channel.OperationLog(dev_id, opera);
        }
        
        public System.DateTime GetDateTime(string dev_id) {
            return base.Channel.GetDateTime(dev_id);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.LogLinkInfoResponse DrariLin.Service.DrariLinServiceSoap.LogLinkInfo(DrariLin.Service.LogLinkInfoRequest request) {
            return base.Channel.LogLinkInfo(request);
        }
        
        public string LogLinkInfo(DrariLin.Service.ClientVerify ClientVerify, string dev_id, byte[] link_info, string opera) {
            DrariLin.Service.LogLinkInfoRequest inValue = new DrariLin.Service.LogLinkInfoRequest();
            inValue.ClientVerify = ClientVerify;
            inValue.dev_id = dev_id;
            inValue.link_info = link_info;
            inValue.opera = opera;
            DrariLin.Service.LogLinkInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).LogLinkInfo(inValue);
            return retVal.LogLinkInfoResult;
        }
        
        public string LoadFiles(int type, ref string ver, out string[] files_name, out object[] files_data) {
            return base.Channel.LoadFiles(type, ref ver, out files_name, out files_data);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ReqAlgServerResponse DrariLin.Service.DrariLinServiceSoap.ReqAlgServer(DrariLin.Service.ReqAlgServerRequest request) {
            return base.Channel.ReqAlgServer(request);
        }
        
        public string ReqAlgServer(int type, object[] in_param, byte[] in_data, out object[] out_param, out byte[] out_data) {
            DrariLin.Service.ReqAlgServerRequest inValue = new DrariLin.Service.ReqAlgServerRequest();
            inValue.type = type;
            inValue.in_param = in_param;
            inValue.in_data = in_data;
            DrariLin.Service.ReqAlgServerResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ReqAlgServer(inValue);
            out_param = retVal.out_param;
            out_data = retVal.out_data;
            return retVal.ReqAlgServerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.CommFunClientResponse DrariLin.Service.DrariLinServiceSoap.CommFunClient(DrariLin.Service.CommFunClientRequest request) {
            return base.Channel.CommFunClient(request);
        }
        
        public string CommFunClient(DrariLin.Service.ClientVerify ClientVerify, int type, object[] in_param, out object[] out_param) {
            DrariLin.Service.CommFunClientRequest inValue = new DrariLin.Service.CommFunClientRequest();
            inValue.ClientVerify = ClientVerify;
            inValue.type = type;
            inValue.in_param = in_param;
            DrariLin.Service.CommFunClientResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).CommFunClient(inValue);
            out_param = retVal.out_param;
            return retVal.CommFunClientResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.LoginResponse DrariLin.Service.DrariLinServiceSoap.Login(DrariLin.Service.LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public string Login(DrariLin.Service.Certificate Certificate, string vs, int type, out int permission) {
            DrariLin.Service.LoginRequest inValue = new DrariLin.Service.LoginRequest();
            inValue.Certificate = Certificate;
            inValue.vs = vs;
            inValue.type = type;
            DrariLin.Service.LoginResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).Login(inValue);
            permission = retVal.permission;
            return retVal.LoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetLogResponse DrariLin.Service.DrariLinServiceSoap.GetLog(DrariLin.Service.GetLogRequest request) {
            return base.Channel.GetLog(request);
        }
        
        public DrariLin.Service.log_information[] GetLog(DrariLin.Service.Certificate Certificate, string user_id, string dev_id, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, ref string result) {
            DrariLin.Service.GetLogRequest inValue = new DrariLin.Service.GetLogRequest();
            inValue.Certificate = Certificate;
            inValue.user_id = user_id;
            inValue.dev_id = dev_id;
            inValue.type = type;
            inValue.begin = begin;
            inValue.end = end;
            inValue.result = result;
            DrariLin.Service.GetLogResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetLog(inValue);
            result = retVal.result;
            return retVal.GetLogResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetStorageInfoResponse DrariLin.Service.DrariLinServiceSoap.GetStorageInfo(DrariLin.Service.GetStorageInfoRequest request) {
            return base.Channel.GetStorageInfo(request);
        }
        
        public DrariLin.Service.leave_factory_product[] GetStorageInfo(DrariLin.Service.Certificate Certificate, string user_id, string dev_id, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, ref string result) {
            DrariLin.Service.GetStorageInfoRequest inValue = new DrariLin.Service.GetStorageInfoRequest();
            inValue.Certificate = Certificate;
            inValue.user_id = user_id;
            inValue.dev_id = dev_id;
            inValue.type = type;
            inValue.begin = begin;
            inValue.end = end;
            inValue.result = result;
            DrariLin.Service.GetStorageInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetStorageInfo(inValue);
            result = retVal.result;
            return retVal.GetStorageInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetSalesInfoResponse DrariLin.Service.DrariLinServiceSoap.GetSalesInfo(DrariLin.Service.GetSalesInfoRequest request) {
            return base.Channel.GetSalesInfo(request);
        }
        
        public DrariLin.Service.device_sales_list_ex[] GetSalesInfo(DrariLin.Service.Certificate Certificate, string sales_id, string dev_id, System.DateTime begin, System.DateTime end, int device_ver, ref string result) {
            DrariLin.Service.GetSalesInfoRequest inValue = new DrariLin.Service.GetSalesInfoRequest();
            inValue.Certificate = Certificate;
            inValue.sales_id = sales_id;
            inValue.dev_id = dev_id;
            inValue.begin = begin;
            inValue.end = end;
            inValue.device_ver = device_ver;
            inValue.result = result;
            DrariLin.Service.GetSalesInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetSalesInfo(inValue);
            result = retVal.result;
            return retVal.GetSalesInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetDevStateResponse DrariLin.Service.DrariLinServiceSoap.GetDevState(DrariLin.Service.GetDevStateRequest request) {
            return base.Channel.GetDevState(request);
        }
        
        public DrariLin.Service.euipment_service_state[] GetDevState(DrariLin.Service.Certificate Certificate, string opera_id, string dev_id, int type, bool sort_by_count, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, ref string result) {
            DrariLin.Service.GetDevStateRequest inValue = new DrariLin.Service.GetDevStateRequest();
            inValue.Certificate = Certificate;
            inValue.opera_id = opera_id;
            inValue.dev_id = dev_id;
            inValue.type = type;
            inValue.sort_by_count = sort_by_count;
            inValue.begin = begin;
            inValue.end = end;
            inValue.result = result;
            DrariLin.Service.GetDevStateResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetDevState(inValue);
            result = retVal.result;
            return retVal.GetDevStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetAlgorithmLogResponse DrariLin.Service.DrariLinServiceSoap.GetAlgorithmLog(DrariLin.Service.GetAlgorithmLogRequest request) {
            return base.Channel.GetAlgorithmLog(request);
        }
        
        public DrariLin.Service.Algorithm_log[] GetAlgorithmLog(DrariLin.Service.Certificate Certificate, string dev_id, string message, string message_type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, ref string result) {
            DrariLin.Service.GetAlgorithmLogRequest inValue = new DrariLin.Service.GetAlgorithmLogRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.message = message;
            inValue.message_type = message_type;
            inValue.begin = begin;
            inValue.end = end;
            inValue.result = result;
            DrariLin.Service.GetAlgorithmLogResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetAlgorithmLog(inValue);
            result = retVal.result;
            return retVal.GetAlgorithmLogResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetOwnerInfoResponse DrariLin.Service.DrariLinServiceSoap.GetOwnerInfo(DrariLin.Service.GetOwnerInfoRequest request) {
            return base.Channel.GetOwnerInfo(request);
        }
        
        public DrariLin.Service.device_owner_information[] GetOwnerInfo(DrariLin.Service.Certificate Certificate, string user_name, string dev_id, string tel, string email, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, ref string result) {
            DrariLin.Service.GetOwnerInfoRequest inValue = new DrariLin.Service.GetOwnerInfoRequest();
            inValue.Certificate = Certificate;
            inValue.user_name = user_name;
            inValue.dev_id = dev_id;
            inValue.tel = tel;
            inValue.email = email;
            inValue.type = type;
            inValue.begin = begin;
            inValue.end = end;
            inValue.result = result;
            DrariLin.Service.GetOwnerInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetOwnerInfo(inValue);
            result = retVal.result;
            return retVal.GetOwnerInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetSaleChangeFSInfoResponse DrariLin.Service.DrariLinServiceSoap.GetSaleChangeFSInfo(DrariLin.Service.GetSaleChangeFSInfoRequest request) {
            return base.Channel.GetSaleChangeFSInfo(request);
        }
        
        public DrariLin.Service.Sale_ChangeFS[] GetSaleChangeFSInfo(DrariLin.Service.Certificate Certificate, string id, string user_id, string dev_id, int is_mark, float r_money, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, ref string result) {
            DrariLin.Service.GetSaleChangeFSInfoRequest inValue = new DrariLin.Service.GetSaleChangeFSInfoRequest();
            inValue.Certificate = Certificate;
            inValue.id = id;
            inValue.user_id = user_id;
            inValue.dev_id = dev_id;
            inValue.is_mark = is_mark;
            inValue.r_money = r_money;
            inValue.type = type;
            inValue.begin = begin;
            inValue.end = end;
            inValue.result = result;
            DrariLin.Service.GetSaleChangeFSInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetSaleChangeFSInfo(inValue);
            result = retVal.result;
            return retVal.GetSaleChangeFSInfoResult;
        }
        
        public DrariLin.Service.euipment_service_state GetDevInfo(string dev_id, ref string result) {
            return base.Channel.GetDevInfo(dev_id, ref result);
        }
        
        public DrariLin.Service.device_owner_information GetDevUserInfo(string dev_id, ref string result) {
            return base.Channel.GetDevUserInfo(dev_id, ref result);
        }
        
        public DrariLin.Service.device_sales_list GetDevSaleInfo(string dev_id, ref string result) {
            return base.Channel.GetDevSaleInfo(dev_id, ref result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.DevInputDBResponse DrariLin.Service.DrariLinServiceSoap.DevInputDB(DrariLin.Service.DevInputDBRequest request) {
            return base.Channel.DevInputDB(request);
        }
        
        public string DevInputDB(DrariLin.Service.Certificate Certificate, string dev_id, int dev_type, byte[] auth_code) {
            DrariLin.Service.DevInputDBRequest inValue = new DrariLin.Service.DevInputDBRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.dev_type = dev_type;
            inValue.auth_code = auth_code;
            DrariLin.Service.DevInputDBResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).DevInputDB(inValue);
            return retVal.DevInputDBResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.DevAllowActiveResponse DrariLin.Service.DrariLinServiceSoap.DevAllowActive(DrariLin.Service.DevAllowActiveRequest request) {
            return base.Channel.DevAllowActive(request);
        }
        
        public string DevAllowActive(DrariLin.Service.Certificate Certificate, string dev_id, int sale) {
            DrariLin.Service.DevAllowActiveRequest inValue = new DrariLin.Service.DevAllowActiveRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.sale = sale;
            DrariLin.Service.DevAllowActiveResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).DevAllowActive(inValue);
            return retVal.DevAllowActiveResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ModifyDevSerStateInfoResponse DrariLin.Service.DrariLinServiceSoap.ModifyDevSerStateInfo(DrariLin.Service.ModifyDevSerStateInfoRequest request) {
            return base.Channel.ModifyDevSerStateInfo(request);
        }
        
        public string ModifyDevSerStateInfo(DrariLin.Service.Certificate Certificate, string dev_id, int dev_mode, byte[] auth_code, System.DateTime service_date, int use_count, DrariLin.Service.DEV_USE_STATE cur_state) {
            DrariLin.Service.ModifyDevSerStateInfoRequest inValue = new DrariLin.Service.ModifyDevSerStateInfoRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.dev_mode = dev_mode;
            inValue.auth_code = auth_code;
            inValue.service_date = service_date;
            inValue.use_count = use_count;
            inValue.cur_state = cur_state;
            DrariLin.Service.ModifyDevSerStateInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ModifyDevSerStateInfo(inValue);
            return retVal.ModifyDevSerStateInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.EncryptDogVerifyResponse DrariLin.Service.DrariLinServiceSoap.EncryptDogVerify(DrariLin.Service.EncryptDogVerifyRequest request) {
            return base.Channel.EncryptDogVerify(request);
        }
        
        public string EncryptDogVerify(DrariLin.Service.Certificate Certificate, string dev_id) {
            DrariLin.Service.EncryptDogVerifyRequest inValue = new DrariLin.Service.EncryptDogVerifyRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            DrariLin.Service.EncryptDogVerifyResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).EncryptDogVerify(inValue);
            return retVal.EncryptDogVerifyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetEncryptDogInfoResponse DrariLin.Service.DrariLinServiceSoap.GetEncryptDogInfo(DrariLin.Service.GetEncryptDogInfoRequest request) {
            return base.Channel.GetEncryptDogInfo(request);
        }
        
        public string GetEncryptDogInfo(DrariLin.Service.Certificate Certificate, out DrariLin.Service.encrypt_equipment_list[] result_list) {
            DrariLin.Service.GetEncryptDogInfoRequest inValue = new DrariLin.Service.GetEncryptDogInfoRequest();
            inValue.Certificate = Certificate;
            DrariLin.Service.GetEncryptDogInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetEncryptDogInfo(inValue);
            result_list = retVal.result_list;
            return retVal.GetEncryptDogInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ChangeEncryptDogInfoResponse DrariLin.Service.DrariLinServiceSoap.ChangeEncryptDogInfo(DrariLin.Service.ChangeEncryptDogInfoRequest request) {
            return base.Channel.ChangeEncryptDogInfo(request);
        }
        
        public string ChangeEncryptDogInfo(DrariLin.Service.Certificate Certificate, int nType, int nID, string strDevID, string strUserID) {
            DrariLin.Service.ChangeEncryptDogInfoRequest inValue = new DrariLin.Service.ChangeEncryptDogInfoRequest();
            inValue.Certificate = Certificate;
            inValue.nType = nType;
            inValue.nID = nID;
            inValue.strDevID = strDevID;
            inValue.strUserID = strUserID;
            DrariLin.Service.ChangeEncryptDogInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ChangeEncryptDogInfo(inValue);
            return retVal.ChangeEncryptDogInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetMemberInfoResponse DrariLin.Service.DrariLinServiceSoap.GetMemberInfo(DrariLin.Service.GetMemberInfoRequest request) {
            return base.Channel.GetMemberInfo(request);
        }
        
        public string GetMemberInfo(DrariLin.Service.Certificate Certificate, out DrariLin.Service.user_information[] result_list) {
            DrariLin.Service.GetMemberInfoRequest inValue = new DrariLin.Service.GetMemberInfoRequest();
            inValue.Certificate = Certificate;
            DrariLin.Service.GetMemberInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetMemberInfo(inValue);
            result_list = retVal.result_list;
            return retVal.GetMemberInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ChangeMemberInfoResponse DrariLin.Service.DrariLinServiceSoap.ChangeMemberInfo(DrariLin.Service.ChangeMemberInfoRequest request) {
            return base.Channel.ChangeMemberInfo(request);
        }
        
        public string ChangeMemberInfo(DrariLin.Service.Certificate Certificate, int nType, string UserName, string UserId, string Password, int Permission, string Remark) {
            DrariLin.Service.ChangeMemberInfoRequest inValue = new DrariLin.Service.ChangeMemberInfoRequest();
            inValue.Certificate = Certificate;
            inValue.nType = nType;
            inValue.UserName = UserName;
            inValue.UserId = UserId;
            inValue.Password = Password;
            inValue.Permission = Permission;
            inValue.Remark = Remark;
            DrariLin.Service.ChangeMemberInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ChangeMemberInfo(inValue);
            return retVal.ChangeMemberInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ModifyUserPasswordResponse DrariLin.Service.DrariLinServiceSoap.ModifyUserPassword(DrariLin.Service.ModifyUserPasswordRequest request) {
            return base.Channel.ModifyUserPassword(request);
        }
        
        public string ModifyUserPassword(DrariLin.Service.Certificate Certificate, string OldPW, string NewPW) {
            DrariLin.Service.ModifyUserPasswordRequest inValue = new DrariLin.Service.ModifyUserPasswordRequest();
            inValue.Certificate = Certificate;
            inValue.OldPW = OldPW;
            inValue.NewPW = NewPW;
            DrariLin.Service.ModifyUserPasswordResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ModifyUserPassword(inValue);
            return retVal.ModifyUserPasswordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.DeviceRenewResponse DrariLin.Service.DrariLinServiceSoap.DeviceRenew(DrariLin.Service.DeviceRenewRequest request) {
            return base.Channel.DeviceRenew(request);
        }
        
        public string DeviceRenew(DrariLin.Service.Certificate Certificate, string dev_id, double money, double RMoney, string OrderNum, int Type, string Bank, string Remark, System.DateTime StartDate, System.DateTime EndDate, int IsMark) {
            DrariLin.Service.DeviceRenewRequest inValue = new DrariLin.Service.DeviceRenewRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.money = money;
            inValue.RMoney = RMoney;
            inValue.OrderNum = OrderNum;
            inValue.Type = Type;
            inValue.Bank = Bank;
            inValue.Remark = Remark;
            inValue.StartDate = StartDate;
            inValue.EndDate = EndDate;
            inValue.IsMark = IsMark;
            DrariLin.Service.DeviceRenewResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).DeviceRenew(inValue);
            return retVal.DeviceRenewResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.AddDeleteBlackDeviceResponse DrariLin.Service.DrariLinServiceSoap.AddDeleteBlackDevice(DrariLin.Service.AddDeleteBlackDeviceRequest request) {
            return base.Channel.AddDeleteBlackDevice(request);
        }
        
        public string AddDeleteBlackDevice(DrariLin.Service.Certificate Certificate, int nType, string dev_id) {
            DrariLin.Service.AddDeleteBlackDeviceRequest inValue = new DrariLin.Service.AddDeleteBlackDeviceRequest();
            inValue.Certificate = Certificate;
            inValue.nType = nType;
            inValue.dev_id = dev_id;
            DrariLin.Service.AddDeleteBlackDeviceResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).AddDeleteBlackDevice(inValue);
            return retVal.AddDeleteBlackDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetBlackDeviceResponse DrariLin.Service.DrariLinServiceSoap.GetBlackDevice(DrariLin.Service.GetBlackDeviceRequest request) {
            return base.Channel.GetBlackDevice(request);
        }
        
        public string GetBlackDevice(DrariLin.Service.Certificate Certificate, out DrariLin.Service.device_blacklist[] result_list) {
            DrariLin.Service.GetBlackDeviceRequest inValue = new DrariLin.Service.GetBlackDeviceRequest();
            inValue.Certificate = Certificate;
            DrariLin.Service.GetBlackDeviceResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetBlackDevice(inValue);
            result_list = retVal.result_list;
            return retVal.GetBlackDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.AddDeleteExceptionDeviceResponse DrariLin.Service.DrariLinServiceSoap.AddDeleteExceptionDevice(DrariLin.Service.AddDeleteExceptionDeviceRequest request) {
            return base.Channel.AddDeleteExceptionDevice(request);
        }
        
        public string AddDeleteExceptionDevice(DrariLin.Service.Certificate Certificate, int nType, string dev_id) {
            DrariLin.Service.AddDeleteExceptionDeviceRequest inValue = new DrariLin.Service.AddDeleteExceptionDeviceRequest();
            inValue.Certificate = Certificate;
            inValue.nType = nType;
            inValue.dev_id = dev_id;
            DrariLin.Service.AddDeleteExceptionDeviceResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).AddDeleteExceptionDevice(inValue);
            return retVal.AddDeleteExceptionDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetExceptionDeviceResponse DrariLin.Service.DrariLinServiceSoap.GetExceptionDevice(DrariLin.Service.GetExceptionDeviceRequest request) {
            return base.Channel.GetExceptionDevice(request);
        }
        
        public string GetExceptionDevice(DrariLin.Service.Certificate Certificate, out DrariLin.Service.exception_device[] result_list) {
            DrariLin.Service.GetExceptionDeviceRequest inValue = new DrariLin.Service.GetExceptionDeviceRequest();
            inValue.Certificate = Certificate;
            DrariLin.Service.GetExceptionDeviceResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetExceptionDevice(inValue);
            result_list = retVal.result_list;
            return retVal.GetExceptionDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.DeviceReFactoryResponse DrariLin.Service.DrariLinServiceSoap.DeviceReFactory(DrariLin.Service.DeviceReFactoryRequest request) {
            return base.Channel.DeviceReFactory(request);
        }
        
        public string DeviceReFactory(DrariLin.Service.Certificate Certificate, string dev_id, int nIsDelivery) {
            DrariLin.Service.DeviceReFactoryRequest inValue = new DrariLin.Service.DeviceReFactoryRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.nIsDelivery = nIsDelivery;
            DrariLin.Service.DeviceReFactoryResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).DeviceReFactory(inValue);
            return retVal.DeviceReFactoryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.DeviceChangeResponse DrariLin.Service.DrariLinServiceSoap.DeviceChange(DrariLin.Service.DeviceChangeRequest request) {
            return base.Channel.DeviceChange(request);
        }
        
        public string DeviceChange(DrariLin.Service.Certificate Certificate, string dev_id1, string dev_id2, int nFlagD) {
            DrariLin.Service.DeviceChangeRequest inValue = new DrariLin.Service.DeviceChangeRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id1 = dev_id1;
            inValue.dev_id2 = dev_id2;
            inValue.nFlagD = nFlagD;
            DrariLin.Service.DeviceChangeResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).DeviceChange(inValue);
            return retVal.DeviceChangeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ReplaceDeviceResponse DrariLin.Service.DrariLinServiceSoap.ReplaceDevice(DrariLin.Service.ReplaceDeviceRequest request) {
            return base.Channel.ReplaceDevice(request);
        }
        
        public string ReplaceDevice(DrariLin.Service.Certificate Certificate, string new_dev_id, string old_dev_id) {
            DrariLin.Service.ReplaceDeviceRequest inValue = new DrariLin.Service.ReplaceDeviceRequest();
            inValue.Certificate = Certificate;
            inValue.new_dev_id = new_dev_id;
            inValue.old_dev_id = old_dev_id;
            DrariLin.Service.ReplaceDeviceResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ReplaceDevice(inValue);
            return retVal.ReplaceDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetDeviceDBStateResponse DrariLin.Service.DrariLinServiceSoap.GetDeviceDBState(DrariLin.Service.GetDeviceDBStateRequest request) {
            return base.Channel.GetDeviceDBState(request);
        }
        
        public string GetDeviceDBState(DrariLin.Service.Certificate Certificate, string dev_id, out int nLF, out int nSale, out int nDevType) {
            DrariLin.Service.GetDeviceDBStateRequest inValue = new DrariLin.Service.GetDeviceDBStateRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            DrariLin.Service.GetDeviceDBStateResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetDeviceDBState(inValue);
            nLF = retVal.nLF;
            nSale = retVal.nSale;
            nDevType = retVal.nDevType;
            return retVal.GetDeviceDBStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.CalcAuthAndCountResponse DrariLin.Service.DrariLinServiceSoap.CalcAuthAndCount(DrariLin.Service.CalcAuthAndCountRequest request) {
            return base.Channel.CalcAuthAndCount(request);
        }
        
        public string CalcAuthAndCount(DrariLin.Service.Certificate Certificate, string dev_id, byte[] authInfo, ushort nRand, System.DateTime serviceDate, int autoCount, int type, out byte[] auth, out byte[] count_date) {
            DrariLin.Service.CalcAuthAndCountRequest inValue = new DrariLin.Service.CalcAuthAndCountRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.authInfo = authInfo;
            inValue.nRand = nRand;
            inValue.serviceDate = serviceDate;
            inValue.autoCount = autoCount;
            inValue.type = type;
            DrariLin.Service.CalcAuthAndCountResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).CalcAuthAndCount(inValue);
            auth = retVal.auth;
            count_date = retVal.count_date;
            return retVal.CalcAuthAndCountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.ChangeStateResponse DrariLin.Service.DrariLinServiceSoap.ChangeState(DrariLin.Service.ChangeStateRequest request) {
            return base.Channel.ChangeState(request);
        }
        
        public string ChangeState(DrariLin.Service.Certificate Certificate, string dev_id, int state) {
            DrariLin.Service.ChangeStateRequest inValue = new DrariLin.Service.ChangeStateRequest();
            inValue.Certificate = Certificate;
            inValue.dev_id = dev_id;
            inValue.state = state;
            DrariLin.Service.ChangeStateResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).ChangeState(inValue);
            return retVal.ChangeStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetDeviceInCountsResponse DrariLin.Service.DrariLinServiceSoap.GetDeviceInCounts(DrariLin.Service.GetDeviceInCountsRequest request) {
            return base.Channel.GetDeviceInCounts(request);
        }
        
        public string GetDeviceInCounts(DrariLin.Service.Certificate Certificate, out int[] counts) {
            DrariLin.Service.GetDeviceInCountsRequest inValue = new DrariLin.Service.GetDeviceInCountsRequest();
            inValue.Certificate = Certificate;
            DrariLin.Service.GetDeviceInCountsResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetDeviceInCounts(inValue);
            counts = retVal.counts;
            return retVal.GetDeviceInCountsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.UpdateLinkInfoResponse DrariLin.Service.DrariLinServiceSoap.UpdateLinkInfo(DrariLin.Service.UpdateLinkInfoRequest request) {
            return base.Channel.UpdateLinkInfo(request);
        }
        
        public string UpdateLinkInfo(DrariLin.Service.Certificate Certificate, int flag, System.DateTime start, System.DateTime end, string dev_id) {
            DrariLin.Service.UpdateLinkInfoRequest inValue = new DrariLin.Service.UpdateLinkInfoRequest();
            inValue.Certificate = Certificate;
            inValue.flag = flag;
            inValue.start = start;
            inValue.end = end;
            inValue.dev_id = dev_id;
            DrariLin.Service.UpdateLinkInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).UpdateLinkInfo(inValue);
            return retVal.UpdateLinkInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.GetLinkInfoResponse DrariLin.Service.DrariLinServiceSoap.GetLinkInfo(DrariLin.Service.GetLinkInfoRequest request) {
            return base.Channel.GetLinkInfo(request);
        }
        
        public string GetLinkInfo(DrariLin.Service.Certificate Certificate, int flag, System.DateTime start, System.DateTime end, string dev_id, out DrariLin.Service.log_link_info[] result_list) {
            DrariLin.Service.GetLinkInfoRequest inValue = new DrariLin.Service.GetLinkInfoRequest();
            inValue.Certificate = Certificate;
            inValue.flag = flag;
            inValue.start = start;
            inValue.end = end;
            inValue.dev_id = dev_id;
            DrariLin.Service.GetLinkInfoResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).GetLinkInfo(inValue);
            result_list = retVal.result_list;
            return retVal.GetLinkInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DrariLin.Service.CommFunServerResponse DrariLin.Service.DrariLinServiceSoap.CommFunServer(DrariLin.Service.CommFunServerRequest request) {
            return base.Channel.CommFunServer(request);
        }
        
        public string CommFunServer(DrariLin.Service.Certificate Certificate, int type, object[] in_param, out object[] out_param) {
            DrariLin.Service.CommFunServerRequest inValue = new DrariLin.Service.CommFunServerRequest();
            inValue.Certificate = Certificate;
            inValue.type = type;
            inValue.in_param = in_param;
            DrariLin.Service.CommFunServerResponse retVal = ((DrariLin.Service.DrariLinServiceSoap)(this)).CommFunServer(inValue);
            out_param = retVal.out_param;
            return retVal.CommFunServerResult;
        }
    }
}
