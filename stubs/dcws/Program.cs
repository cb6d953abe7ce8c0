// Stand-in for the two servers that the program talks to, which can't be had here: the admin
// server (/dcadmin/admin.asmx: user info, road networks, which calculation server to use) and the
// calculation server (/dcws/dcservice.asmx: the area around a start point). The user and the
// networks come from appsettings.json, and any of them can be set on the command line, as in
// --User:CalcInterval=3.
using System.Globalization;
using System.ServiceModel;
using System.Xml.Serialization;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddHttpContextAccessor();
builder.Services.AddSingleton<AdminService>();
builder.Services.AddSingleton<CalcService>();
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<AdminService>("/dcadmin/admin.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
((IApplicationBuilder)app).UseSoapEndpoint<CalcService>("/dcws/dcservice.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

[XmlType(Namespace = Ns.Value)]
public class Environ
{
    public string UserID { get; set; }
    public string UUID { get; set; }
    public string Host { get; set; }
    public int Port { get; set; }
    public string WSURL { get; set; }
}

[XmlType(Namespace = Ns.Value)]
public class UserInformation2
{
    public int CalcInterval { get; set; }
}

[XmlType(Namespace = Ns.Value)]
public class NWInfo
{
    public int NWID { get; set; }
    public string Note { get; set; }
}

[XmlType(Namespace = Ns.Value)]
public class CA3Param
{
    public int Datum { get; set; }
    public int CoordinateFormat { get; set; }
    public int CalcKind { get; set; }
    public int PolygonKind { get; set; }
    public Pnt StartPnt { get; set; }
    public int Transport { get; set; }
    public int AreaKind { get; set; }
    public int AreaRange { get; set; }
    public int PolygonLevel { get; set; }
    public int DonutPolygonLevel { get; set; }
    public int AreaDirection { get; set; }
    public int PolygonDetail { get; set; }
}

[XmlType(Namespace = Ns.Value)]
public class Pnt
{
    public string Lon { get; set; }
    public string Lat { get; set; }
}

public static class Ns
{
    public const string Value = "http://tempuri.org/";
}

[ServiceContract(Namespace = Ns.Value)]
public class AdminService(IConfiguration config, IHttpContextAccessor http)
{
    private bool IsUser(Environ environ) =>
        environ != null && environ.UserID == config["User:UserID"] && environ.UUID == config["User:Password"];

    private NWInfo[] Networks() => config.GetSection("Networks").Get<NWInfo[]>();

    [OperationContract]
    public bool GetUserInformation2(Environ environ, ref UserInformation2 userInfo)
    {
        if (!IsUser(environ)) return false;
        userInfo = new UserInformation2 { CalcInterval = config.GetValue<int>("User:CalcInterval") };
        return true;
    }

    [OperationContract]
    public bool GetUsableNWInfos(Environ environ, ref NWInfo[] nwInfos)
    {
        if (!IsUser(environ)) return false;
        nwInfos = Networks();
        return true;
    }

    [OperationContract]
    public bool GetUsableDCServer(ref Environ environ, NWInfo nwInfo)
    {
        if (!IsUser(environ) || nwInfo == null || !Networks().Any(n => n.NWID == nwInfo.NWID)) return false;
        var request = http.HttpContext.Request;
        environ.Host = request.Host.Host;
        environ.Port = http.HttpContext.Connection.LocalPort;
        environ.WSURL = $"{request.Scheme}://{request.Host}/dcws/dcservice.asmx";
        return true;
    }
}

[ServiceContract(Namespace = Ns.Value)]
public class CalcService
{
    private const int BadStartPoint = 1;
    private const int BadRange = 2;
    private const double EarthRadius = 6371000; // m
    private const double Speed = 40000.0 / 3600; // m/s, one fixed speed for a time range
    private const int PointCount = 36;

    private static readonly Dictionary<int, string> Messages = new()
    {
        [BadStartPoint] = "スタート地点の座標が不正です。",
        [BadRange] = "計算範囲が不正です。",
    };

    [OperationContract]
    public int CalcArea3(Environ environ, ref CA3Param param, ref Pnt[] pnts, ref NWInfo nwInfo)
    {
        pnts = [];
        if (!TryParse(param.StartPnt?.Lon, 180, out var lon) || !TryParse(param.StartPnt?.Lat, 90, out var lat))
            return BadStartPoint;

        // AreaKind 0 is a time in tenths of a second, 1 a distance in metres.
        double radius = param.AreaKind switch
        {
            0 => param.AreaRange / 10.0 * Speed,
            1 => param.AreaRange,
            _ => 0,
        };
        if (radius <= 0) return BadRange;

        // Points at that great-circle distance from the start, one every 360 / PointCount degrees.
        var d = radius / EarthRadius;
        var lat1 = lat * Math.PI / 180;
        var lon1 = lon * Math.PI / 180;
        var result = new List<Pnt>();
        for (var i = 0; i < PointCount; i++)
        {
            var bearing = 2 * Math.PI * i / PointCount;
            var lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(d) + Math.Cos(lat1) * Math.Sin(d) * Math.Cos(bearing));
            var lon2 = lon1 + Math.Atan2(Math.Sin(bearing) * Math.Sin(d) * Math.Cos(lat1), Math.Cos(d) - Math.Sin(lat1) * Math.Sin(lat2));
            result.Add(new Pnt { Lon = Format(lon2 * 180 / Math.PI), Lat = Format(lat2 * 180 / Math.PI) });
        }

        result.Add(new Pnt { Lon = "0", Lat = "0" });
        pnts = result.ToArray();
        return 0;
    }

    [OperationContract]
    public string GetDCWSMessage(Environ environ, int status) =>
        Messages.TryGetValue(status, out var message) ? message : $"不明なステータスです。({status})";

    private static bool TryParse(string text, double limit, out double value) =>
        double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && Math.Abs(value) <= limit;

    private static string Format(double value) => value.ToString("F6", CultureInfo.InvariantCulture);
}
