namespace DrariLin.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyUserPasswordResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ModifyUserPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ModifyUserPasswordResult;
        
        public ModifyUserPasswordResponse() {
        }
        
        public ModifyUserPasswordResponse(string ModifyUserPasswordResult) {
            this.ModifyUserPasswordResult = ModifyUserPasswordResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceRenew", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceRenewRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public double money;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public double RMoney;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string OrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string Bank;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string Remark;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public System.DateTime StartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public System.DateTime EndDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public int IsMark;
        
        public DeviceRenewRequest() {
        }
        
        public DeviceRenewRequest(DrariLin.Service.Certificate Certificate, string dev_id, double money, double RMoney, string OrderNum, int Type, string Bank, string Remark, System.DateTime StartDate, System.DateTime EndDate, int IsMark) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.money = money;
            this.RMoney = RMoney;
            this.OrderNum = OrderNum;
            this.Type = Type;
            this.Bank = Bank;
            this.Remark = Remark;
            this.StartDate = StartDate;
            this.EndDate = EndDate;
            this.IsMark = IsMark;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceRenewResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceRenewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DeviceRenewResult;
        
        public DeviceRenewResponse() {
        }
        
        public DeviceRenewResponse(string DeviceRenewResult) {
            this.DeviceRenewResult = DeviceRenewResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddDeleteBlackDevice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddDeleteBlackDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int nType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id;
        
        public AddDeleteBlackDeviceRequest() {
        }
        
        public AddDeleteBlackDeviceRequest(DrariLin.Service.Certificate Certificate, int nType, string dev_id) {
            this.Certificate = Certificate;
            this.nType = nType;
            this.dev_id = dev_id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddDeleteBlackDeviceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddDeleteBlackDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AddDeleteBlackDeviceResult;
        
        public AddDeleteBlackDeviceResponse() {
        }
        
        public AddDeleteBlackDeviceResponse(string AddDeleteBlackDeviceResult) {
            this.AddDeleteBlackDeviceResult = AddDeleteBlackDeviceResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBlackDevice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetBlackDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        public GetBlackDeviceRequest() {
        }
        
        public GetBlackDeviceRequest(DrariLin.Service.Certificate Certificate) {
            this.Certificate = Certificate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBlackDeviceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetBlackDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetBlackDeviceResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public device_blacklist[] result_list;
        
        public GetBlackDeviceResponse() {
        }
        
        public GetBlackDeviceResponse(string GetBlackDeviceResult, device_blacklist[] result_list) {
            this.GetBlackDeviceResult = GetBlackDeviceResult;
            this.result_list = result_list;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddDeleteExceptionDevice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddDeleteExceptionDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int nType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id;
        
        public AddDeleteExceptionDeviceRequest() {
        }
        
        public AddDeleteExceptionDeviceRequest(DrariLin.Service.Certificate Certificate, int nType, string dev_id) {
            this.Certificate = Certificate;
            this.nType = nType;
            this.dev_id = dev_id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddDeleteExceptionDeviceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddDeleteExceptionDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AddDeleteExceptionDeviceResult;
        
        public AddDeleteExceptionDeviceResponse() {
        }
        
        public AddDeleteExceptionDeviceResponse(string AddDeleteExceptionDeviceResult) {
            this.AddDeleteExceptionDeviceResult = AddDeleteExceptionDeviceResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExceptionDevice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetExceptionDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        public GetExceptionDeviceRequest() {
        }
        
        public GetExceptionDeviceRequest(DrariLin.Service.Certificate Certificate) {
            this.Certificate = Certificate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExceptionDeviceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetExceptionDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetExceptionDeviceResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public exception_device[] result_list;
        
        public GetExceptionDeviceResponse() {
        }
        
        public GetExceptionDeviceResponse(string GetExceptionDeviceResult, exception_device[] result_list) {
            this.GetExceptionDeviceResult = GetExceptionDeviceResult;
            this.result_list = result_list;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceReFactory", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceReFactoryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int nIsDelivery;
        
        public DeviceReFactoryRequest() {
        }
        
        public DeviceReFactoryRequest(DrariLin.Service.Certificate Certificate, string dev_id, int nIsDelivery) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.nIsDelivery = nIsDelivery;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceReFactoryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceReFactoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DeviceReFactoryResult;
        
        public DeviceReFactoryResponse() {
        }
        
        public DeviceReFactoryResponse(string DeviceReFactoryResult) {
            this.DeviceReFactoryResult = DeviceReFactoryResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceChange", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceChangeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string dev_id2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int nFlagD;
        
        public DeviceChangeRequest() {
        }
        
        public DeviceChangeRequest(DrariLin.Service.Certificate Certificate, string dev_id1, string dev_id2, int nFlagD) {
            this.Certificate = Certificate;
            this.dev_id1 = dev_id1;
            this.dev_id2 = dev_id2;
            this.nFlagD = nFlagD;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeviceChangeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeviceChangeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DeviceChangeResult;
        
        public DeviceChangeResponse() {
        }
        
        public DeviceChangeResponse(string DeviceChangeResult) {
            this.DeviceChangeResult = DeviceChangeResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceDevice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReplaceDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string new_dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string old_dev_id;
        
        public ReplaceDeviceRequest() {
        }
        
        public ReplaceDeviceRequest(DrariLin.Service.Certificate Certificate, string new_dev_id, string old_dev_id) {
            this.Certificate = Certificate;
            this.new_dev_id = new_dev_id;
            this.old_dev_id = old_dev_id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceDeviceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReplaceDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ReplaceDeviceResult;
        
        public ReplaceDeviceResponse() {
        }
        
        public ReplaceDeviceResponse(string ReplaceDeviceResult) {
            this.ReplaceDeviceResult = ReplaceDeviceResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceDBState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceDBStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        public GetDeviceDBStateRequest() {
        }
        
        public GetDeviceDBStateRequest(DrariLin.Service.Certificate Certificate, string dev_id) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceDBStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceDBStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetDeviceDBStateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int nLF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int nSale;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int nDevType;
        
        public GetDeviceDBStateResponse() {
        }
        
        public GetDeviceDBStateResponse(string GetDeviceDBStateResult, int nLF, int nSale, int nDevType) {
            this.GetDeviceDBStateResult = GetDeviceDBStateResult;
            this.nLF = nLF;
            this.nSale = nSale;
            this.nDevType = nDevType;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalcAuthAndCount", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CalcAuthAndCountRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] authInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public ushort nRand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime serviceDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int autoCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int type;
        
        public CalcAuthAndCountRequest() {
        }
        
        public CalcAuthAndCountRequest(DrariLin.Service.Certificate Certificate, string dev_id, byte[] authInfo, ushort nRand, System.DateTime serviceDate, int autoCount, int type) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.authInfo = authInfo;
            this.nRand = nRand;
            this.serviceDate = serviceDate;
            this.autoCount = autoCount;
            this.type = type;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalcAuthAndCountResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CalcAuthAndCountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CalcAuthAndCountResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] count_date;
        
        public CalcAuthAndCountResponse() {
        }
        
        public CalcAuthAndCountResponse(string CalcAuthAndCountResult, byte[] auth, byte[] count_date) {
            this.CalcAuthAndCountResult = CalcAuthAndCountResult;
            this.auth = auth;
            this.count_date = count_date;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangeStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string dev_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int state;
        
        public ChangeStateRequest() {
        }
        
        public ChangeStateRequest(DrariLin.Service.Certificate Certificate, string dev_id, int state) {
            this.Certificate = Certificate;
            this.dev_id = dev_id;
            this.state = state;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangeStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ChangeStateResult;
        
        public ChangeStateResponse() {
        }
        
        public ChangeStateResponse(string ChangeStateResult) {
            this.ChangeStateResult = ChangeStateResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceInCounts", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceInCountsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        public GetDeviceInCountsRequest() {
        }
        
        public GetDeviceInCountsRequest(DrariLin.Service.Certificate Certificate) {
            this.Certificate = Certificate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceInCountsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDeviceInCountsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetDeviceInCountsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int[] counts;
        
        public GetDeviceInCountsResponse() {
        }
        
        public GetDeviceInCountsResponse(string GetDeviceInCountsResult, int[] counts) {
            this.GetDeviceInCountsResult = GetDeviceInCountsResult;
            this.counts = counts;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLinkInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateLinkInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int flag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string dev_id;
        
        public UpdateLinkInfoRequest() {
        }
        
        public UpdateLinkInfoRequest(DrariLin.Service.Certificate Certificate, int flag, System.DateTime start, System.DateTime end, string dev_id) {
            this.Certificate = Certificate;
            this.flag = flag;
            this.start = start;
            this.end = end;
            this.dev_id = dev_id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLinkInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateLinkInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UpdateLinkInfoResult;
        
        public UpdateLinkInfoResponse() {
        }
        
        public UpdateLinkInfoResponse(string UpdateLinkInfoResult) {
            this.UpdateLinkInfoResult = UpdateLinkInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLinkInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetLinkInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int flag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string dev_id;
        
        public GetLinkInfoRequest() {
        }
        
        public GetLinkInfoRequest(DrariLin.Service.Certificate Certificate, int flag, System.DateTime start, System.DateTime end, string dev_id) {
            this.Certificate = Certificate;
            this.flag = flag;
            this.start = start;
            this.end = end;
            this.dev_id = dev_id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLinkInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetLinkInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetLinkInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public log_link_info[] result_list;
        
        public GetLinkInfoResponse() {
        }
        
        public GetLinkInfoResponse(string GetLinkInfoResult, log_link_info[] result_list) {
            this.GetLinkInfoResult = GetLinkInfoResult;
            this.result_list = result_list;
        }
    }
}
