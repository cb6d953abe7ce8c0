//------------------------------------------------------------------------------
// GCサーバーのWebサービス参照（使用する型のみ）
//------------------------------------------------------------------------------

namespace DcwsSampleCalcArea.GCService {
    using System.Xml.Serialization;
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class Environ {
        /// <summary>
        /// Carries the same four members as the calculation service's Environ, and lacks the WSURL
        /// that the admin service's Environ has.
        /// </summary>
        public string UserID;
        public string UUID;
        public string Host;
        public int Port;
    }
}
