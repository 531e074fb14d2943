// Stand-in for the maker's licence service, which cannot be had here: a console program that
// serves the contract of src/ServiceReference2/IRegisterPK.cs on basicHttpBinding at the
// endpoint address of src/App.config. It always refuses: every IsValid answers null and every
// Register answers false, so the program stays unregistered.
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using SitemapCreator.ServiceReference2;

namespace LicenceService
{
    public class RegisterPK : IRegisterPK
    {
        public object IsValid(string SoftName, string ProductKey, int Version) { return null; }
        public Task<object> IsValidAsync(string SoftName, string ProductKey, int Version) { return Task.FromResult<object>(null); }
        public bool Register(string SoftName, string ProductKey, int Version) { return false; }
        public Task<bool> RegisterAsync(string SoftName, string ProductKey, int Version) { return Task.FromResult(false); }
        public object MultiLang_IsValid(string SoftName, string ProductKey, int Version, string Lang) { return null; }
        public Task<object> MultiLang_IsValidAsync(string SoftName, string ProductKey, int Version, string Lang) { return Task.FromResult<object>(null); }
        public bool MultiLang_Register(string SoftName, string ProductKey, int Version, string Lang) { return false; }
        public Task<bool> MultiLang_RegisterAsync(string SoftName, string ProductKey, int Version, string Lang) { return Task.FromResult(false); }
    }

    static class Program
    {
        /// <summary>
        /// The client endpoint address in src/App.config.
        /// </summary>
        const string Address = "http://localhost:8733/RegisterPK/";

        static void Main()
        {
            ServiceHost host = new ServiceHost(typeof(RegisterPK));
            host.AddServiceEndpoint(typeof(IRegisterPK), new BasicHttpBinding(), Address);
            host.Open();
            Console.WriteLine("licence service stand-in (always refuses) at " + Address);
            // Serves until the process is stopped.
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
