namespace DrariLin.Service {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommFunServerResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CommFunServerResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CommFunServerResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public object[] out_param;

        public CommFunServerResponse() {
        }

        public CommFunServerResponse(string CommFunServerResult, object[] out_param) {
            this.CommFunServerResult = CommFunServerResult;
            this.out_param = out_param;
        }
    }

    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommFunServer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CommFunServerRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DrariLin.Service.Certificate Certificate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int type;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public object[] in_param;

        public CommFunServerRequest() {
        }

        public CommFunServerRequest(DrariLin.Service.Certificate Certificate, int type, object[] in_param) {
            this.Certificate = Certificate;
            this.type = type;
            this.in_param = in_param;
        }
    }
}
