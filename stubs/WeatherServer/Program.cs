// Stand-in for the weather services the program calls by name, none of which can be had here:
// the forecast feed (xoap.weather.com), the CAP alert feeds (www.weather.gov), the update
// check's version file (www.draberix.com) and the radar host's front page (www.weathermodule.com).
// It listens on port 80 of this machine, answers whatever host name a request carries, and builds
// each answer at request time from the files of its data folder (its own data/ by default, or the
// folder given as its argument):
//   locations/<code>.xml  a location's name, zone, coordinates, observation and forecast days
//   alerts/<STATE>.xml    the state's alerts: county, county code, office, hours left, texts, and
//                         the area's text where it is not "<county> (<STATE>)"
//   pads/weather.xml      the version file
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace WeatherServer
{
    static class Program
    {
        const string Cap = "http://www.incident.com/cap/1.0";
        static string data;

        static void Main(string[] args)
        {
            data = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:80/");
            listener.Start();
            Console.WriteLine("WeatherServer: serving " + data + " on port 80");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string body = null;
            if (path.StartsWith("/weather/local/"))
            {
                body = Weather(path.Substring("/weather/local/".Length), int.Parse(context.Request.QueryString["dayf"]));
            }
            else if (path.StartsWith("/alerts/") && path.EndsWith(".cap"))
                body = Alerts(path.Substring(8, path.Length - 12));
            else if (path == "/pads/weather.xml" && File.Exists(Path.Combine(data, "pads", "weather.xml")))
                body = File.ReadAllText(Path.Combine(data, "pads", "weather.xml"));
            else if (path == "/")
                body = "<html><body>Weather server stand-in</body></html>";
            Console.WriteLine(context.Request.Url + " " + (body == null ? 404 : 200));
            if (body == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = path == "/" ? "text/html" : "text/xml";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The location's file with its local time in loc/tm, and the first "days" forecast days
        /// numbered from 0 and named by weekday and date, counted from the location's today.
        /// </summary>
        static string Weather(string code, int days)
        {
            string file = Path.Combine(data, "locations", code + ".xml");
            if (code.Length == 0 || code.IndexOfAny(Path.GetInvalidFileNameChars()) != -1 || !File.Exists(file))
                return "<error><err type=\"2\">Invalid location provided.</err></error>";
            var doc = new XmlDocument();
            doc.Load(file);
            var loc = doc.SelectSingleNode("/weather/loc");
            DateTime local = DateTime.UtcNow.AddHours(double.Parse(loc.SelectSingleNode("zone").InnerText, CultureInfo.InvariantCulture));
            var tm = doc.CreateElement("tm");
            tm.InnerText = local.ToString("MM/dd/yyyy h:mm tt", CultureInfo.InvariantCulture);
            loc.InsertAfter(tm, loc.SelectSingleNode("dnam"));
            var dayf = doc.SelectSingleNode("/weather/dayf");
            int d = 0;
            foreach (XmlElement day in dayf.SelectNodes("day").Cast<XmlElement>().ToList())
            {
                if (d >= days)
                {
                    dayf.RemoveChild(day);
                    continue;
                }
                DateTime date = local.Date.AddDays(d);
                day.SetAttribute("d", d.ToString(CultureInfo.InvariantCulture));
                day.SetAttribute("t", date.ToString("dddd", CultureInfo.InvariantCulture));
                day.SetAttribute("dt", date.ToString("MMM d", CultureInfo.InvariantCulture));
                d++;
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// A CAP 1.0 feed with one info per alert of the state's file. Times are UTC with no zone
        /// designator; an alert's hours count from now to its expiry (negative: already expired).
        /// </summary>
        static string Alerts(string state)
        {
            var feed = new XmlDocument();
            var root = feed.AppendChild(feed.CreateElement("cap", "alerts", Cap));
            string file = Path.Combine(data, "alerts", state + ".xml");
            if (state.Length == 0 || state.IndexOfAny(Path.GetInvalidFileNameChars()) != -1 || !File.Exists(file))
                return feed.OuterXml;
            var source = new XmlDocument();
            source.Load(file);
            DateTime now = DateTime.UtcNow;
            foreach (XmlElement alert in source.SelectNodes("/alerts/alert"))
            {
                double hours = double.Parse(alert.GetAttribute("hours"), CultureInfo.InvariantCulture);
                var capAlert = root.AppendChild(feed.CreateElement("cap", "alert", Cap));
                var info = capAlert.AppendChild(feed.CreateElement("cap", "info", Cap));
                Add(info, "event", alert.SelectSingleNode("event").InnerText);
                Add(info, "effective", now.AddHours(Math.Min(hours, 0) - 1).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                Add(info, "expires", now.AddHours(hours).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                Add(info, "headline", alert.SelectSingleNode("headline").InnerText);
                Add(info, "description", alert.SelectSingleNode("description").InnerText);
                Add(info, "web", "http://www.weather.gov/alerts/" + alert.GetAttribute("office") + "/#" + alert.GetAttribute("code"));
                var area = info.AppendChild(feed.CreateElement("cap", "area", Cap));
                Add(area, "areaDesc", alert.HasAttribute("area") ? alert.GetAttribute("area") : alert.GetAttribute("county") + " (" + state + ")");
            }
            return feed.OuterXml;
        }

        static void Add(XmlNode parent, string name, string text)
        {
            parent.AppendChild(parent.OwnerDocument.CreateElement("cap", name, Cap)).InnerText = text;
        }
    }
}
