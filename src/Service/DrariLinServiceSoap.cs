namespace DrariLin.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service.DrariLinServiceSoap")]
    public interface DrariLinServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HelloWorld", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string HelloWorld();

        // CODEGEN: Generating message contract since member GetDeviceServerState has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceServerState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetDeviceServerStateResponse GetDeviceServerState(DrariLin.Service.GetDeviceServerStateRequest request);

        // CODEGEN: Generating message contract since member GetDeviceServerState2 has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceServerState2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetDeviceServerState2Response GetDeviceServerState2(DrariLin.Service.GetDeviceServerState2Request request);

        // CODEGEN: Generating message contract since member ApplyActiveDevice has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApplyActiveDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ApplyActiveDeviceResponse ApplyActiveDevice(DrariLin.Service.ApplyActiveDeviceRequest request);

        // CODEGEN: Generating message contract since member VerifyActiveCode has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VerifyActiveCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.VerifyActiveCodeResponse VerifyActiveCode(DrariLin.Service.VerifyActiveCodeRequest request);

        // CODEGEN: Generating message contract since member GetBGImageList has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBGImageList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetBGImageListResponse GetBGImageList(DrariLin.Service.GetBGImageListRequest request);

        // CODEGEN: Generating message contract since member DeviceWriteResults has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeviceWriteResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.DeviceWriteResultsResponse DeviceWriteResults(DrariLin.Service.DeviceWriteResultsRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OperationLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string OperationLog(string dev_id, string opera);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetDateTime(string dev_id);

        // CODEGEN: Generating message contract since member LogLinkInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LogLinkInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.LogLinkInfoResponse LogLinkInfo(DrariLin.Service.LogLinkInfoRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoadFiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string LoadFiles(int type, ref string ver, out string[] files_name, out object[] files_data);

        // CODEGEN: Generating message contract since member ReqAlgServer has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReqAlgServer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ReqAlgServerResponse ReqAlgServer(DrariLin.Service.ReqAlgServerRequest request);

        // CODEGEN: Generating message contract since member CommFunClient has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CommFunClient", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.CommFunClientResponse CommFunClient(DrariLin.Service.CommFunClientRequest request);

        // CODEGEN: Generating message contract since member Login has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.LoginResponse Login(DrariLin.Service.LoginRequest request);

        // CODEGEN: Generating message contract since member GetLog has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetLogResponse GetLog(DrariLin.Service.GetLogRequest request);

        // CODEGEN: Generating message contract since member GetStorageInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStorageInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetStorageInfoResponse GetStorageInfo(DrariLin.Service.GetStorageInfoRequest request);

        // CODEGEN: Generating message contract since member GetSalesInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSalesInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetSalesInfoResponse GetSalesInfo(DrariLin.Service.GetSalesInfoRequest request);

        // CODEGEN: Generating message contract since member GetDevState has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDevState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetDevStateResponse GetDevState(DrariLin.Service.GetDevStateRequest request);

        // CODEGEN: Generating message contract since member GetAlgorithmLog has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAlgorithmLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetAlgorithmLogResponse GetAlgorithmLog(DrariLin.Service.GetAlgorithmLogRequest request);

        // CODEGEN: Generating message contract since member GetOwnerInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetOwnerInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetOwnerInfoResponse GetOwnerInfo(DrariLin.Service.GetOwnerInfoRequest request);

        // CODEGEN: Generating message contract since member GetSaleChangeFSInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSaleChangeFSInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetSaleChangeFSInfoResponse GetSaleChangeFSInfo(DrariLin.Service.GetSaleChangeFSInfoRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDevInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.euipment_service_state GetDevInfo(string dev_id, ref string result);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDevUserInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.device_owner_information GetDevUserInfo(string dev_id, ref string result);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDevSaleInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.device_sales_list GetDevSaleInfo(string dev_id, ref string result);

        // CODEGEN: Generating message contract since member DevInputDB has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DevInputDB", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.DevInputDBResponse DevInputDB(DrariLin.Service.DevInputDBRequest request);

        // CODEGEN: Generating message contract since member DevAllowActive has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DevAllowActive", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.DevAllowActiveResponse DevAllowActive(DrariLin.Service.DevAllowActiveRequest request);

        // CODEGEN: Generating message contract since member ModifyDevSerStateInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModifyDevSerStateInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ModifyDevSerStateInfoResponse ModifyDevSerStateInfo(DrariLin.Service.ModifyDevSerStateInfoRequest request);

        // CODEGEN: Generating message contract since member EncryptDogVerify has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EncryptDogVerify", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.EncryptDogVerifyResponse EncryptDogVerify(DrariLin.Service.EncryptDogVerifyRequest request);

        // CODEGEN: Generating message contract since member GetEncryptDogInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEncryptDogInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetEncryptDogInfoResponse GetEncryptDogInfo(DrariLin.Service.GetEncryptDogInfoRequest request);

        // CODEGEN: Generating message contract since member ChangeEncryptDogInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeEncryptDogInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ChangeEncryptDogInfoResponse ChangeEncryptDogInfo(DrariLin.Service.ChangeEncryptDogInfoRequest request);

        // CODEGEN: Generating message contract since member GetMemberInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMemberInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetMemberInfoResponse GetMemberInfo(DrariLin.Service.GetMemberInfoRequest request);

        // CODEGEN: Generating message contract since member ChangeMemberInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeMemberInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ChangeMemberInfoResponse ChangeMemberInfo(DrariLin.Service.ChangeMemberInfoRequest request);

        // CODEGEN: Generating message contract since member ModifyUserPassword has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModifyUserPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ModifyUserPasswordResponse ModifyUserPassword(DrariLin.Service.ModifyUserPasswordRequest request);

        // CODEGEN: Generating message contract since member DeviceRenew has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeviceRenew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.DeviceRenewResponse DeviceRenew(DrariLin.Service.DeviceRenewRequest request);

        // CODEGEN: Generating message contract since member AddDeleteBlackDevice has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddDeleteBlackDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.AddDeleteBlackDeviceResponse AddDeleteBlackDevice(DrariLin.Service.AddDeleteBlackDeviceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetBlackDeviceResponse) of message GetBlackDeviceResponse does not match the default value (GetBlackDevice)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBlackDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetBlackDeviceResponse GetBlackDevice(DrariLin.Service.GetBlackDeviceRequest request);

        // CODEGEN: Generating message contract since member AddDeleteExceptionDevice has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddDeleteExceptionDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.AddDeleteExceptionDeviceResponse AddDeleteExceptionDevice(DrariLin.Service.AddDeleteExceptionDeviceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetExceptionDeviceResponse) of message GetExceptionDeviceResponse does not match the default value (GetExceptionDevice)
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetExceptionDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetExceptionDeviceResponse GetExceptionDevice(DrariLin.Service.GetExceptionDeviceRequest request);

        // CODEGEN: Generating message contract since member DeviceReFactory has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeviceReFactory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.DeviceReFactoryResponse DeviceReFactory(DrariLin.Service.DeviceReFactoryRequest request);

        // CODEGEN: Generating message contract since member DeviceChange has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeviceChange", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.DeviceChangeResponse DeviceChange(DrariLin.Service.DeviceChangeRequest request);

        // CODEGEN: Generating message contract since member ReplaceDevice has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReplaceDevice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ReplaceDeviceResponse ReplaceDevice(DrariLin.Service.ReplaceDeviceRequest request);

        // CODEGEN: Generating message contract since member GetDeviceDBState has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceDBState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetDeviceDBStateResponse GetDeviceDBState(DrariLin.Service.GetDeviceDBStateRequest request);

        // CODEGEN: Generating message contract since member CalcAuthAndCount has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CalcAuthAndCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.CalcAuthAndCountResponse CalcAuthAndCount(DrariLin.Service.CalcAuthAndCountRequest request);

        // CODEGEN: Generating message contract since member ChangeState has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.ChangeStateResponse ChangeState(DrariLin.Service.ChangeStateRequest request);

        // CODEGEN: Generating message contract since member GetDeviceInCounts has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceInCounts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetDeviceInCountsResponse GetDeviceInCounts(DrariLin.Service.GetDeviceInCountsRequest request);

        // CODEGEN: Generating message contract since member UpdateLinkInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateLinkInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.UpdateLinkInfoResponse UpdateLinkInfo(DrariLin.Service.UpdateLinkInfoRequest request);

        // CODEGEN: Generating message contract since member GetLinkInfo has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLinkInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.GetLinkInfoResponse GetLinkInfo(DrariLin.Service.GetLinkInfoRequest request);

        // CODEGEN: Generating message contract since member CommFunServer has multiple return values.
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CommFunServer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLin.Service.CommFunServerResponse CommFunServer(DrariLin.Service.CommFunServerRequest request);
    }
}
