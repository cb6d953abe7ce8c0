//------------------------------------------------------------------------------
// DC管理サーバーのWebサービス参照（呼び出すメソッドと型のみ）
//------------------------------------------------------------------------------

namespace DcwsSampleCalcArea.DCAdmin {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [WebServiceBinding(Name="OBVILIOSoap", Namespace="http://tempuri.org/")]
    public partial class OBVILIO : SoapHttpClientProtocol {
        
        /// <summary>
        /// Url starts as the application setting that CalcSettings.DefaultAdminUrl also reads, so
        /// both name the same default admin server.
        /// </summary>
        public OBVILIO() {
            this.Url = global::DcwsSampleCalcArea.Properties.Settings.Default.DcwsSampleCalcArea_DCAdmin_OBVILIO;
        }
        
        [SoapDocumentMethod("http://tempuri.org/GetUserInformation2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool GetUserInformation2(Environ environ, ref UserInformation2 userInfo) {
            // Invoke returns the return value first and then each ref argument in parameter order,
            // so results[0] is the success flag and results[1] the user information the server
            // sent back.
            object[] results = this.Invoke("GetUserInformation2", new object[] {environ, userInfo});
            userInfo = ((UserInformation2)(results[1]));
            return ((bool)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/GetUsableNWInfos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool GetUsableNWInfos(Environ environ, ref NWInfo[] nwInfos) {
            // The array passed in is sent with the request; the array in results[1] then replaces
            // the caller's reference.
            object[] results = this.Invoke("GetUsableNWInfos", new object[] {environ, nwInfos});
            nwInfos = ((NWInfo[])(results[1]));
            return ((bool)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/GetUsableDCServer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool GetUsableDCServer(ref Environ environ, NWInfo nwInfo) {
            // Here environ is the ref argument, so the deserialised Environ in results[1] replaces
            // the caller's object, and any Host, Port or WSURL it carries reach the caller.
            object[] results = this.Invoke("GetUsableDCServer", new object[] {environ, nwInfo});
            environ = ((Environ)(results[1]));
            return ((bool)(results[0]));
        }
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class Environ {
        /// <summary>
        /// Unlike the Environ types of DCService and GCService, this one also carries WSURL.
        /// </summary>
        public string UserID;
        public string UUID;
        public string Host;
        public int Port;
        public string WSURL;
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class UserInformation2 {
        public int CalcInterval;
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class NWInfo {
        public int NWID;
        public string Note;
    }
}
