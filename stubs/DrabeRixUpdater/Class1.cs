// Stand-in for the maker's update checker DrabeRixUpdater, which cannot be had. It reads the
// version file (PAD XML) at the given address and answers with its version when that is newer.
using System;
using System.Net;
using System.Xml;

namespace DrabeRixUpdater
{
    public class Class1
    {
        /// <summary>
        /// Returns XML_DIZ_INFO/Program_Info/Program_Version when it is newer than appVersion,
        /// else "", and "" when the file cannot be downloaded.
        /// </summary>
        public string CheckForUpdate(string url, string appVersion)
        {
            var document = new XmlDocument();
            try
            {
                using (var client = new WebClient())
                {
                    document.LoadXml(client.DownloadString(url));
                }
            }
            catch (WebException)
            {
                return "";
            }
            XmlNode node = document.SelectSingleNode("/XML_DIZ_INFO/Program_Info/Program_Version");
            if (node == null) return "";
            string version = node.InnerText.Trim();
            return new Version(version) > new Version(appVersion) ? version : "";
        }
    }
}
