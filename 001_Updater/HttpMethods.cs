using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;

namespace Updater
{
    public static class HttpMethods
    {
        /// <summary>GET the url and return the body as text (UTF-8); network errors throw.</summary>
        public static string HttpGet(string url, Hashtable headers)
        {
            using (WebClient client = CreateClient(headers, null, null, null, null, null, null))
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        /// <summary>Download url to localPath, creating its folder; returns localPath, throws on failure.</summary>
        public static string DownloadFile(string url, string localPath, Hashtable headers, string userName, string password,
            string domain, IWebProxy proxy, string proxyUserName, string proxyPassword)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(localPath));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (WebClient client = CreateClient(headers, userName, password, domain, proxy, proxyUserName, proxyPassword))
            {
                client.DownloadFile(url, localPath);
            }
            return localPath;
        }

        private static WebClient CreateClient(Hashtable headers, string userName, string password, string domain,
            IWebProxy proxy, string proxyUserName, string proxyPassword)
        {
            WebClient client = new WebClient();
            if (headers != null)
            {
                foreach (DictionaryEntry h in headers)
                {
                    client.Headers[h.Key.ToString()] = Convert.ToString(h.Value);
                }
            }
            if (!string.IsNullOrEmpty(userName))
            {
                client.Credentials = new NetworkCredential(userName, password, domain);
            }
            if (proxy != null)
            {
                if (!string.IsNullOrEmpty(proxyUserName))
                {
                    proxy.Credentials = new NetworkCredential(proxyUserName, proxyPassword);
                }
                client.Proxy = proxy;
            }
            return client;
        }
    }
}
