namespace SitemapCreator.ServiceReference2 {
    /// <summary>
    /// Defines the System.ServiceModel.ServiceContractAttribute for the interface.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference2.IRegisterPK")]
    public interface IRegisterPK {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/IsValid", ReplyAction="http://tempuri.org/IRegisterPK/IsValidResponse")]
        object IsValid(string SoftName, string ProductKey, int Version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/IsValid", ReplyAction="http://tempuri.org/IRegisterPK/IsValidResponse")]
        System.Threading.Tasks.Task<object> IsValidAsync(string SoftName, string ProductKey, int Version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/Register", ReplyAction="http://tempuri.org/IRegisterPK/RegisterResponse")]
        bool Register(string SoftName, string ProductKey, int Version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/Register", ReplyAction="http://tempuri.org/IRegisterPK/RegisterResponse")]
        System.Threading.Tasks.Task<bool> RegisterAsync(string SoftName, string ProductKey, int Version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/MultiLang_IsValid", ReplyAction="http://tempuri.org/IRegisterPK/MultiLang_IsValidResponse")]
        object MultiLang_IsValid(string SoftName, string ProductKey, int Version, string Lang);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/MultiLang_IsValid", ReplyAction="http://tempuri.org/IRegisterPK/MultiLang_IsValidResponse")]
        System.Threading.Tasks.Task<object> MultiLang_IsValidAsync(string SoftName, string ProductKey, int Version, string Lang);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/MultiLang_Register", ReplyAction="http://tempuri.org/IRegisterPK/MultiLang_RegisterResponse")]
        bool MultiLang_Register(string SoftName, string ProductKey, int Version, string Lang);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterPK/MultiLang_Register", ReplyAction="http://tempuri.org/IRegisterPK/MultiLang_RegisterResponse")]
        System.Threading.Tasks.Task<bool> MultiLang_RegisterAsync(string SoftName, string ProductKey, int Version, string Lang);
    }
}
