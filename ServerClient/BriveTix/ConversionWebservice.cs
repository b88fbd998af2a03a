namespace ServerClient.BriveTix {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class transform {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="transform", Namespace="http://Conversion.scmbase.sinoqm.com/", Order=0)]
        public ServerClient.BriveTix.transformBody Body;
        
        public transform() {
        }
        
        public transform(ServerClient.BriveTix.transformBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class transformResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="transformResponse", Namespace="http://Conversion.scmbase.sinoqm.com/", Order=0)]
        public ServerClient.BriveTix.transformResponse1 Body;
        
        public transformResponse() {
        }
        
        public transformResponse(ServerClient.BriveTix.transformResponse1 Body) {
            this.Body = Body;
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Conversion.scmbase.sinoqm.com/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://Conversion.scmbase.sinoqm.com/", ElementName="transform")]
    public partial class transformBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string arg0;
        
        public transformBody() {
        }
        
        public transformBody(string arg0) {
            this.arg0 = arg0;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Conversion.scmbase.sinoqm.com/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://Conversion.scmbase.sinoqm.com/", ElementName="transformResponse")]
    public partial class transformResponse1 {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string @return;
        
        public transformResponse1() {
        }
        
        public transformResponse1(string @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Conversion.scmbase.sinoqm.com/", ConfigurationName="BriveTix.ConversionWebservice")]
    public interface ConversionWebservice {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://Conversion.scmbase.sinoqm.com/ConversionWebservice/transformRequest", ReplyAction="http://Conversion.scmbase.sinoqm.com/ConversionWebservice/transformResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServerClient.BriveTix.transformResponse transform(ServerClient.BriveTix.transform request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://Conversion.scmbase.sinoqm.com/ConversionWebservice/transformRequest", ReplyAction="http://Conversion.scmbase.sinoqm.com/ConversionWebservice/transformResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<ServerClient.BriveTix.transformResponse> transformAsync(ServerClient.BriveTix.transform request);
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConversionWebserviceClient : System.ServiceModel.ClientBase<ServerClient.BriveTix.ConversionWebservice>, ServerClient.BriveTix.ConversionWebservice {
        
        public ConversionWebserviceClient() {
        }
        
        public ConversionWebserviceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ConversionWebserviceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConversionWebserviceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConversionWebserviceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServerClient.BriveTix.transformResponse ServerClient.BriveTix.ConversionWebservice.transform(ServerClient.BriveTix.transform request) {
            return base.Channel.transform(request);
        }
        
        public string transform(string arg0) {
            ServerClient.BriveTix.transform inValue = new ServerClient.BriveTix.transform();
            inValue.Body = new ServerClient.BriveTix.transformBody();
            inValue.Body.arg0 = arg0;
            ServerClient.BriveTix.transformResponse retVal = ((ServerClient.BriveTix.ConversionWebservice)(this)).transform(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServerClient.BriveTix.transformResponse> ServerClient.BriveTix.ConversionWebservice.transformAsync(ServerClient.BriveTix.transform request) {
            return base.Channel.transformAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServerClient.BriveTix.transformResponse> transformAsync(string arg0) {
            ServerClient.BriveTix.transform inValue = new ServerClient.BriveTix.transform();
            inValue.Body = new ServerClient.BriveTix.transformBody();
            inValue.Body.arg0 = arg0;
            return ((ServerClient.BriveTix.ConversionWebservice)(this)).transformAsync(inValue);
        }
    }
}
