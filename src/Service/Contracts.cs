namespace DrariLin.Service {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Certificate {
        
        private string userNameField;
        private string passWordField;
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public Certificate() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PassWord {
            get {
                return this.passWordField;
            }
            set {
                this.passWordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ClientVerify {
        
        private string devIdField;
        private string passWordField;
        private object[] paramField;
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public ClientVerify() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DevId {
            get {
                return this.devIdField;
            }
            set {
                this.devIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PassWord {
            get {
                return this.passWordField;
            }
            set {
                this.passWordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public object[] Param {
            get {
                return this.paramField;
            }
            set {
                this.paramField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class device_blacklist {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class exception_device {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class log_link_info {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class euipment_service_state {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class device_owner_information {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class device_sales_list {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class device_sales_list_ex {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class log_information {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class leave_factory_product {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Algorithm_log {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Sale_ChangeFS {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class encrypt_equipment_list {
        
        private string dev_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dev_id {
            get {
                return this.dev_idField;
            }
            set {
                this.dev_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class user_information {
        
        private string userNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceServerState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceServerStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime dev_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int type;
        
        public GetDeviceServerStateRequest() {
        }
        
        public GetDeviceServerStateRequest(DrariLin.Service.ClientVerify ClientVerify, System.DateTime dev_date, byte[] info, int type) {
            this.ClientVerify = ClientVerify;
            this.dev_date = dev_date;
            this.info = info;
            this.type = type;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceServerStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceServerStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetDeviceServerStateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool open_all;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public DrariLin.Service.DEV_STATE status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] count_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] auth;
        
        public GetDeviceServerStateResponse() {
        }
        
        public GetDeviceServerStateResponse(string GetDeviceServerStateResult, bool open_all, DrariLin.Service.DEV_STATE status, byte[] count_date, byte[] auth) {
            this.GetDeviceServerStateResult = GetDeviceServerStateResult;
            this.open_all = open_all;
            this.status = status;
            this.count_date = count_date;
            this.auth = auth;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceServerState2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceServerState2Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string devId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime dev_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int type;
        
        public GetDeviceServerState2Request() {
        }
        
        public GetDeviceServerState2Request(DrariLin.Service.ClientVerify ClientVerify, string devId, System.DateTime dev_date, byte[] info, int type) {
            this.ClientVerify = ClientVerify;
            this.devId = devId;
            this.dev_date = dev_date;
            this.info = info;
            this.type = type;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceServerState2Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceServerState2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetDeviceServerState2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool open_all;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public DrariLin.Service.DEV_STATE status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] count_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] auth;
        
        public GetDeviceServerState2Response() {
        }
        
        public GetDeviceServerState2Response(string GetDeviceServerState2Result, bool open_all, DrariLin.Service.DEV_STATE status, byte[] count_date, byte[] auth) {
            this.GetDeviceServerState2Result = GetDeviceServerState2Result;
            this.open_all = open_all;
            this.status = status;
            this.count_date = count_date;
            this.auth = auth;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyActiveDevice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ApplyActiveDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string user_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string user_addr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string user_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string user_email;
        
        public ApplyActiveDeviceRequest() {
        }
        
        public ApplyActiveDeviceRequest(DrariLin.Service.ClientVerify ClientVerify, string dev_id, string user_name, string user_addr, string user_phone, string user_email) {
            this.ClientVerify = ClientVerify;
            this.dev_id = dev_id;
            this.user_name = user_name;
            this.user_addr = user_addr;
            this.user_phone = user_phone;
            this.user_email = user_email;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyActiveDeviceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ApplyActiveDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ApplyActiveDeviceResult;
        
        public ApplyActiveDeviceResponse() {
        }
        
        public ApplyActiveDeviceResponse(string ApplyActiveDeviceResult) {
            this.ApplyActiveDeviceResult = ApplyActiveDeviceResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerifyActiveCode", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class VerifyActiveCodeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string code;
        
        public VerifyActiveCodeRequest() {
        }
        
        public VerifyActiveCodeRequest(DrariLin.Service.ClientVerify ClientVerify, string dev_id, string code) {
            this.ClientVerify = ClientVerify;
            this.dev_id = dev_id;
            this.code = code;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerifyActiveCodeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class VerifyActiveCodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string VerifyActiveCodeResult;
        
        public VerifyActiveCodeResponse() {
        }
        
        public VerifyActiveCodeResponse(string VerifyActiveCodeResult) {
            this.VerifyActiveCodeResult = VerifyActiveCodeResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBGImageList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetBGImageListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        public GetBGImageListRequest() {
        }
        
        public GetBGImageListRequest(DrariLin.Service.ClientVerify ClientVerify) {
            this.ClientVerify = ClientVerify;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBGImageListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetBGImageListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetBGImageListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Drawing.Image[] BG_image;
        
        public GetBGImageListResponse() {
        }
        
        public GetBGImageListResponse(string GetBGImageListResult, System.Drawing.Image[] BG_image) {
            this.GetBGImageListResult = GetBGImageListResult;
            this.BG_image = BG_image;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceWriteResults", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceWriteResultsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool result;
        
        public DeviceWriteResultsRequest() {
        }
        
        public DeviceWriteResultsRequest(DrariLin.Service.ClientVerify ClientVerify, string dev_id, bool result) {
            this.ClientVerify = ClientVerify;
            this.dev_id = dev_id;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceWriteResultsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceWriteResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DeviceWriteResultsResult;
        
        public DeviceWriteResultsResponse() {
        }
        
        public DeviceWriteResultsResponse(string DeviceWriteResultsResult) {
            this.DeviceWriteResultsResult = DeviceWriteResultsResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogLinkInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LogLinkInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] link_info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string opera;
        
        public LogLinkInfoRequest() {
        }
        
        public LogLinkInfoRequest(DrariLin.Service.ClientVerify ClientVerify, string dev_id, byte[] link_info, string opera) {
            this.ClientVerify = ClientVerify;
            this.dev_id = dev_id;
            this.link_info = link_info;
            this.opera = opera;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogLinkInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LogLinkInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string LogLinkInfoResult;
        
        public LogLinkInfoResponse() {
        }
        
        public LogLinkInfoResponse(string LogLinkInfoResult) {
            this.LogLinkInfoResult = LogLinkInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReqAlgServer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReqAlgServerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public object[] in_param;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] in_data;
        
        public ReqAlgServerRequest() {
        }
        
        public ReqAlgServerRequest(int type, object[] in_param, byte[] in_data) {
            this.type = type;
            this.in_param = in_param;
            this.in_data = in_data;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReqAlgServerResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReqAlgServerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ReqAlgServerResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public object[] out_param;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] out_data;
        
        public ReqAlgServerResponse() {
        }
        
        public ReqAlgServerResponse(string ReqAlgServerResult, object[] out_param, byte[] out_data) {
            this.ReqAlgServerResult = ReqAlgServerResult;
            this.out_param = out_param;
            this.out_data = out_data;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommFunClient", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CommFunClientRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.ClientVerify ClientVerify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public object[] in_param;
        
        public CommFunClientRequest() {
        }
        
        public CommFunClientRequest(DrariLin.Service.ClientVerify ClientVerify, int type, object[] in_param) {
            this.ClientVerify = ClientVerify;
            this.type = type;
            this.in_param = in_param;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommFunClientResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CommFunClientResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CommFunClientResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public object[] out_param;
        
        public CommFunClientResponse() {
        }
        
        public CommFunClientResponse(string CommFunClientResult, object[] out_param) {
            this.CommFunClientResult = CommFunClientResult;
            this.out_param = out_param;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Login", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LoginRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string vs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int type;
        
        public LoginRequest() {
        }
        
        public LoginRequest(DrariLin.Service.Certificate Certificate, string vs, int type) {
            this.Certificate = Certificate;
            this.vs = vs;
            this.type = type;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string LoginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int permission;
        
        public LoginResponse() {
        }
        
        public LoginResponse(string LoginResult, int permission) {
            this.LoginResult = LoginResult;
            this.permission = permission;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLog", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetLogRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string user_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.Nullable<System.DateTime> begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public System.Nullable<System.DateTime> end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string result;
        
        public GetLogRequest() {
        }
        
        public GetLogRequest(DrariLin.Service.Certificate Certificate, string user_id, string dev_id, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, string result) {
            this.Certificate = Certificate;
            this.user_id = user_id;
            this.dev_id = dev_id;
            this.type = type;
            this.begin = begin;
            this.end = end;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLogResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetLogResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrariLin.Service.log_information[] GetLogResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string result;
        
        public GetLogResponse() {
        }
        
        public GetLogResponse(DrariLin.Service.log_information[] GetLogResult, string result) {
            this.GetLogResult = GetLogResult;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStorageInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetStorageInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string user_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.Nullable<System.DateTime> begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public System.Nullable<System.DateTime> end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string result;
        
        public GetStorageInfoRequest() {
        }
        
        public GetStorageInfoRequest(DrariLin.Service.Certificate Certificate, string user_id, string dev_id, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, string result) {
            this.Certificate = Certificate;
            this.user_id = user_id;
            this.dev_id = dev_id;
            this.type = type;
            this.begin = begin;
            this.end = end;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStorageInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetStorageInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrariLin.Service.leave_factory_product[] GetStorageInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string result;
        
        public GetStorageInfoResponse() {
        }
        
        public GetStorageInfoResponse(DrariLin.Service.leave_factory_product[] GetStorageInfoResult, string result) {
            this.GetStorageInfoResult = GetStorageInfoResult;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSalesInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSalesInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sales_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int device_ver;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string result;
        
        public GetSalesInfoRequest() {
        }
        
        public GetSalesInfoRequest(DrariLin.Service.Certificate Certificate, string sales_id, string dev_id, System.DateTime begin, System.DateTime end, int device_ver, string result) {
            this.Certificate = Certificate;
            this.sales_id = sales_id;
            this.dev_id = dev_id;
            this.begin = begin;
            this.end = end;
            this.device_ver = device_ver;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSalesInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSalesInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrariLin.Service.device_sales_list_ex[] GetSalesInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string result;
        
        public GetSalesInfoResponse() {
        }
        
        public GetSalesInfoResponse(DrariLin.Service.device_sales_list_ex[] GetSalesInfoResult, string result) {
            this.GetSalesInfoResult = GetSalesInfoResult;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDevState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDevStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string opera_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool sort_by_count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public System.Nullable<System.DateTime> begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public System.Nullable<System.DateTime> end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string result;
        
        public GetDevStateRequest() {
        }
        
        public GetDevStateRequest(DrariLin.Service.Certificate Certificate, string opera_id, string dev_id, int type, bool sort_by_count, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, string result) {
            this.Certificate = Certificate;
            this.opera_id = opera_id;
            this.dev_id = dev_id;
            this.type = type;
            this.sort_by_count = sort_by_count;
            this.begin = begin;
            this.end = end;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDevStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDevStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrariLin.Service.euipment_service_state[] GetDevStateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string result;
        
        public GetDevStateResponse() {
        }
        
        public GetDevStateResponse(DrariLin.Service.euipment_service_state[] GetDevStateResult, string result) {
            this.GetDevStateResult = GetDevStateResult;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAlgorithmLog", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAlgorithmLogRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string message_type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.Nullable<System.DateTime> begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public System.Nullable<System.DateTime> end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string result;
        
        public GetAlgorithmLogRequest() {
        }
        
        public GetAlgorithmLogRequest(DrariLin.Service.Certificate Certificate, string dev_id, string message, string message_type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, string result) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.message = message;
            this.message_type = message_type;
            this.begin = begin;
            this.end = end;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAlgorithmLogResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAlgorithmLogResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrariLin.Service.Algorithm_log[] GetAlgorithmLogResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string result;
        
        public GetAlgorithmLogResponse() {
        }
        
        public GetAlgorithmLogResponse(DrariLin.Service.Algorithm_log[] GetAlgorithmLogResult, string result) {
            this.GetAlgorithmLogResult = GetAlgorithmLogResult;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOwnerInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetOwnerInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string user_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string tel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public System.Nullable<System.DateTime> begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public System.Nullable<System.DateTime> end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string result;
        
        public GetOwnerInfoRequest() {
        }
        
        public GetOwnerInfoRequest(DrariLin.Service.Certificate Certificate, string user_name, string dev_id, string tel, string email, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, string result) {
            this.Certificate = Certificate;
            this.user_name = user_name;
            this.dev_id = dev_id;
            this.tel = tel;
            this.email = email;
            this.type = type;
            this.begin = begin;
            this.end = end;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOwnerInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetOwnerInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrariLin.Service.device_owner_information[] GetOwnerInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string result;
        
        public GetOwnerInfoResponse() {
        }
        
        public GetOwnerInfoResponse(DrariLin.Service.device_owner_information[] GetOwnerInfoResult, string result) {
            this.GetOwnerInfoResult = GetOwnerInfoResult;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSaleChangeFSInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSaleChangeFSInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string user_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int is_mark;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public float r_money;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public System.Nullable<System.DateTime> begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public System.Nullable<System.DateTime> end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string result;
        
        public GetSaleChangeFSInfoRequest() {
        }
        
        public GetSaleChangeFSInfoRequest(DrariLin.Service.Certificate Certificate, string id, string user_id, string dev_id, int is_mark, float r_money, int type, System.Nullable<System.DateTime> begin, System.Nullable<System.DateTime> end, string result) {
            this.Certificate = Certificate;
            this.id = id;
            this.user_id = user_id;
            this.dev_id = dev_id;
            this.is_mark = is_mark;
            this.r_money = r_money;
            this.type = type;
            this.begin = begin;
            this.end = end;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSaleChangeFSInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSaleChangeFSInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DrariLin.Service.Sale_ChangeFS[] GetSaleChangeFSInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string result;
        
        public GetSaleChangeFSInfoResponse() {
        }
        
        public GetSaleChangeFSInfoResponse(DrariLin.Service.Sale_ChangeFS[] GetSaleChangeFSInfoResult, string result) {
            this.GetSaleChangeFSInfoResult = GetSaleChangeFSInfoResult;
            this.result = result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DevInputDB", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DevInputDBRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int dev_type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] auth_code;
        
        public DevInputDBRequest() {
        }
        
        public DevInputDBRequest(DrariLin.Service.Certificate Certificate, string dev_id, int dev_type, byte[] auth_code) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.dev_type = dev_type;
            this.auth_code = auth_code;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DevInputDBResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DevInputDBResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DevInputDBResult;
        
        public DevInputDBResponse() {
        }
        
        public DevInputDBResponse(string DevInputDBResult) {
            this.DevInputDBResult = DevInputDBResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DevAllowActive", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DevAllowActiveRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int sale;
        
        public DevAllowActiveRequest() {
        }
        
        public DevAllowActiveRequest(DrariLin.Service.Certificate Certificate, string dev_id, int sale) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.sale = sale;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DevAllowActiveResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DevAllowActiveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DevAllowActiveResult;
        
        public DevAllowActiveResponse() {
        }
        
        public DevAllowActiveResponse(string DevAllowActiveResult) {
            this.DevAllowActiveResult = DevAllowActiveResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyDevSerStateInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ModifyDevSerStateInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int dev_mode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] auth_code;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime service_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int use_count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public DrariLin.Service.DEV_USE_STATE cur_state;
        
        public ModifyDevSerStateInfoRequest() {
        }
        
        public ModifyDevSerStateInfoRequest(DrariLin.Service.Certificate Certificate, string dev_id, int dev_mode, byte[] auth_code, System.DateTime service_date, int use_count, DrariLin.Service.DEV_USE_STATE cur_state) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.dev_mode = dev_mode;
            this.auth_code = auth_code;
            this.service_date = service_date;
            this.use_count = use_count;
            this.cur_state = cur_state;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyDevSerStateInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ModifyDevSerStateInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ModifyDevSerStateInfoResult;
        
        public ModifyDevSerStateInfoResponse() {
        }
        
        public ModifyDevSerStateInfoResponse(string ModifyDevSerStateInfoResult) {
            this.ModifyDevSerStateInfoResult = ModifyDevSerStateInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EncryptDogVerify", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EncryptDogVerifyRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        public EncryptDogVerifyRequest() {
        }
        
        public EncryptDogVerifyRequest(DrariLin.Service.Certificate Certificate, string dev_id) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EncryptDogVerifyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EncryptDogVerifyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string EncryptDogVerifyResult;
        
        public EncryptDogVerifyResponse() {
        }
        
        public EncryptDogVerifyResponse(string EncryptDogVerifyResult) {
            this.EncryptDogVerifyResult = EncryptDogVerifyResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEncryptDogInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetEncryptDogInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        public GetEncryptDogInfoRequest() {
        }
        
        public GetEncryptDogInfoRequest(DrariLin.Service.Certificate Certificate) {
            this.Certificate = Certificate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEncryptDogInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetEncryptDogInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetEncryptDogInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DrariLin.Service.encrypt_equipment_list[] result_list;
        
        public GetEncryptDogInfoResponse() {
        }
        
        public GetEncryptDogInfoResponse(string GetEncryptDogInfoResult, DrariLin.Service.encrypt_equipment_list[] result_list) {
            this.GetEncryptDogInfoResult = GetEncryptDogInfoResult;
            this.result_list = result_list;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeEncryptDogInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangeEncryptDogInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int nType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int nID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string strDevID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string strUserID;
        
        public ChangeEncryptDogInfoRequest() {
        }
        
        public ChangeEncryptDogInfoRequest(DrariLin.Service.Certificate Certificate, int nType, int nID, string strDevID, string strUserID) {
            this.Certificate = Certificate;
            this.nType = nType;
            this.nID = nID;
            this.strDevID = strDevID;
            this.strUserID = strUserID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeEncryptDogInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangeEncryptDogInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ChangeEncryptDogInfoResult;
        
        public ChangeEncryptDogInfoResponse() {
        }
        
        public ChangeEncryptDogInfoResponse(string ChangeEncryptDogInfoResult) {
            this.ChangeEncryptDogInfoResult = ChangeEncryptDogInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMemberInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        public GetMemberInfoRequest() {
        }
        
        public GetMemberInfoRequest(DrariLin.Service.Certificate Certificate) {
            this.Certificate = Certificate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMemberInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetMemberInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DrariLin.Service.user_information[] result_list;
        
        public GetMemberInfoResponse() {
        }
        
        public GetMemberInfoResponse(string GetMemberInfoResult, DrariLin.Service.user_information[] result_list) {
            this.GetMemberInfoResult = GetMemberInfoResult;
            this.result_list = result_list;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeMemberInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangeMemberInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int nType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string UserId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int Permission;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string Remark;
        
        public ChangeMemberInfoRequest() {
        }
        
        public ChangeMemberInfoRequest(DrariLin.Service.Certificate Certificate, int nType, string UserName, string UserId, string Password, int Permission, string Remark) {
            this.Certificate = Certificate;
            this.nType = nType;
            this.UserName = UserName;
            this.UserId = UserId;
            this.Password = Password;
            this.Permission = Permission;
            this.Remark = Remark;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeMemberInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangeMemberInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ChangeMemberInfoResult;
        
        public ChangeMemberInfoResponse() {
        }
        
        public ChangeMemberInfoResponse(string ChangeMemberInfoResult) {
            this.ChangeMemberInfoResult = ChangeMemberInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyUserPassword", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ModifyUserPasswordRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string OldPW;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string NewPW;
        
        public ModifyUserPasswordRequest() {
        }
        
        public ModifyUserPasswordRequest(DrariLin.Service.Certificate Certificate, string OldPW, string NewPW) {
            this.Certificate = Certificate;
            this.OldPW = OldPW;
            this.NewPW = NewPW;
        }
    }
}
