// Stands in for the reverse-geocoding web service that UserFun.GetAddressFromLL asks (cfg.ini [地址解析]
// geoUrl), which these machines cannot reach. GET /geocode/xml?latlng=<lat>,<lon> answers, in the XML form
// such services use (GeocodeResponse/result/formatted_address), the place of a small gazetteer nearest to
// the point with the direction and distance from it.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

class Geocoder
{
    static readonly (string Name, double Lat, double Lon)[] Places =
    {
        ("北京市东城区天安门", 39.9087, 116.3975), ("天津市和平区", 39.1172, 117.1994), ("石家庄市长安区", 38.0428, 114.5149),
        ("上海市黄浦区人民广场", 31.2304, 121.4737), ("南京市玄武区", 32.0603, 118.7969), ("杭州市上城区", 30.2741, 120.1551),
        ("郑州市二七区", 34.7466, 113.6254), ("武汉市江汉区", 30.5928, 114.3055), ("西安市碑林区", 34.2583, 108.9460),
        ("广州市越秀区", 23.1291, 113.2644), ("深圳市福田区", 22.5431, 114.0579), ("成都市锦江区", 30.6570, 104.0810),
    };
    static readonly string[] Directions = { "东", "东北", "北", "西北", "西", "西南", "南", "东南" };

    public void Serve(TcpClient tcp)
    {
        var reader = new StreamReader(tcp.GetStream(), Encoding.ASCII);
        Match m = Regex.Match(reader.ReadLine() ?? "", @"^GET /geocode/xml\?latlng=(-?[0-9.]+),(-?[0-9.]+)");
        while (!string.IsNullOrEmpty(reader.ReadLine())) { }
        string result = "<status>INVALID_REQUEST</status>";
        if (m.Success)
        {
            var inv = CultureInfo.InvariantCulture;
            double lat = double.Parse(m.Groups[1].Value, inv), lon = double.Parse(m.Groups[2].Value, inv);
            // Kilometres east and north of a place, on a sphere of radius 6371 km.
            Func<(string Name, double Lat, double Lon), (double X, double Y)> offset = p =>
                ((lon - p.Lon) * Math.PI / 180 * 6371 * Math.Cos(p.Lat * Math.PI / 180), (lat - p.Lat) * Math.PI / 180 * 6371);
            var near = Places.OrderBy(p => { var o = offset(p); return o.X * o.X + o.Y * o.Y; }).First();
            var d = offset(near);
            double km = Math.Sqrt(d.X * d.X + d.Y * d.Y);
            string where = km < 0.5 ? "附近" : Directions[(int)Math.Round(Math.Atan2(d.Y, d.X) / (Math.PI / 4) + 8) % 8] + km.ToString("0.0", inv) + "公里";
            result = "<status>OK</status><result><formatted_address>" + near.Name + where + "</formatted_address></result>";
        }
        byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><GeocodeResponse>" + result + "</GeocodeResponse>");
        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=UTF-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
        tcp.GetStream().Write(head.Concat(body).ToArray());
    }
}
