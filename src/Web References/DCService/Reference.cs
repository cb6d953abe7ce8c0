//------------------------------------------------------------------------------
// DC計算サーバーのWebサービス参照（呼び出すメソッドと型のみ）
//------------------------------------------------------------------------------

namespace DcwsSampleCalcArea.DCService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [WebServiceBinding(Name="PRIVOTECSoap", Namespace="http://tempuri.org/")]
    public partial class PRIVOTEC : SoapHttpClientProtocol {
        
        /// <summary>
        /// The default endpoint is its own application setting, separate from the admin server's.
        /// </summary>
        public PRIVOTEC() {
            this.Url = global::DcwsSampleCalcArea.Properties.Settings.Default.DcwsSampleCalcArea_DCService_PRIVOTEC;
        }
        
        [SoapDocumentMethod("http://tempuri.org/CalcArea3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int CalcArea3(Environ environ, ref CA3Param param, ref Pnt[] pnts, ref NWInfo nwInfo) {
            // Arguments go in parameter order; results[0] is the status code, and results[1] to
            // results[3] are the server's values for param, pnts and nwInfo, which replace the
            // caller's references.
            object[] results = this.Invoke("CalcArea3", new object[] {environ, param, pnts, nwInfo});
            param = ((CA3Param)(results[1]));
            pnts = ((Pnt[])(results[2]));
            nwInfo = ((NWInfo)(results[3]));
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethod("http://tempuri.org/GetDCWSMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetDCWSMessage(Environ environ, int status) {
            // Only results[0] is read, since this call has no ref arguments.
            object[] results = this.Invoke("GetDCWSMessage", new object[] {environ, status});
            return ((string)(results[0]));
        }
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class Environ {
        /// <summary>
        /// Unlike the admin service's Environ, this type has no WSURL, so that value is never sent
        /// to the calculation server.
        /// </summary>
        public string UserID;
        public string UUID;
        public string Host;
        public int Port;
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class CA3Param {
        /// <summary>
        /// Every setting is an int on the wire, so the enum values from CalcSettings and Enums have
        /// to be cast to int before they are assigned here.
        /// </summary>
        public int Datum;
        public int CoordinateFormat;
        public int CalcKind;
        public int PolygonKind;
        /// <summary>
        /// Coordinates travel as strings, so their text form, such as the decimal separator and the
        /// number of digits, is fixed by whoever fills them in.
        /// </summary>
        public NodePnt StartPnt;
        public int Transport;
        public int AreaKind;
        public int AreaRange;
        public int PolygonLevel;
        public int DonutPolygonLevel;
        public int AreaDirection;
        public int PolygonDetail;
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class NodePnt {
        public string Lon;
        public string Lat;
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class Pnt {
        /// <summary>
        /// Same shape as NodePnt but a separate type; it is the element type of the pnts array that
        /// CalcArea3 returns.
        /// </summary>
        public string Lon;
        public string Lat;
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class NWInfo {
    }
}
