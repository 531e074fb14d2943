namespace SitemapCreator.ServiceReference2 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RegisterPKClient : System.ServiceModel.ClientBase<SitemapCreator.ServiceReference2.IRegisterPK>, SitemapCreator.ServiceReference2.IRegisterPK {
        
        public RegisterPKClient() {
        }
        
        public object IsValid(string SoftName, string ProductKey, int Version) {
            return base.Channel.IsValid(SoftName, ProductKey, Version);
        }
        
        public System.Threading.Tasks.Task<object> IsValidAsync(string SoftName, string ProductKey, int Version) {
            return base.Channel.IsValidAsync(SoftName, ProductKey, Version);
        }
        
        public bool Register(string SoftName, string ProductKey, int Version) {
            return base.Channel.Register(SoftName, ProductKey, Version);
        }
        
        public System.Threading.Tasks.Task<bool> RegisterAsync(string SoftName, string ProductKey, int Version) {
            return base.Channel.RegisterAsync(SoftName, ProductKey, Version);
        }
        
        public object MultiLang_IsValid(string SoftName, string ProductKey, int Version, string Lang) {
            return base.Channel.MultiLang_IsValid(SoftName, ProductKey, Version, Lang);
        }
        
        public System.Threading.Tasks.Task<object> MultiLang_IsValidAsync(string SoftName, string ProductKey, int Version, string Lang) {
            return base.Channel.MultiLang_IsValidAsync(SoftName, ProductKey, Version, Lang);
        }
        
        public bool MultiLang_Register(string SoftName, string ProductKey, int Version, string Lang) {
            return base.Channel.MultiLang_Register(SoftName, ProductKey, Version, Lang);
        }
        
        public System.Threading.Tasks.Task<bool> MultiLang_RegisterAsync(string SoftName, string ProductKey, int Version, string Lang) {
            return base.Channel.MultiLang_RegisterAsync(SoftName, ProductKey, Version, Lang);
        }
    }
}
