/*
 * Blocking HTTP helpers built on HttpWebRequest: POST a UTF-8 body, GET, and download to a file.
 * CreateRequest sets the method, the timeouts and the caller's headers. ReadResponse returns the
 * body of both successful and HTTP-error replies, so a server error page reaches callers as an
 * ordinary string. DownloadFile writes to a side file first and returns an empty string on any
 * failure.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// HTTP 请求
    /// </summary>
    public static class HttpMethods
    {
        private const int Timeout = 30000;

        /// <summary>
        /// POST body（UTF-8），返回应答正文；headers 为附加的请求头（可为 null）
        /// </summary>
        public static string HttpPost(string url, string body, Hashtable headers, string contentType)
        {
            HttpWebRequest request = CreateRequest(url, "POST", headers);
            request.ContentType = contentType;
            byte[] data = Encoding.UTF8.GetBytes(body ?? "");
            // ContentLength must be the byte count, not the character count: two Chinese
            // characters make 6 bytes in UTF-8.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            return ReadResponse(request);
        }

        /// <summary>
        /// GET，返回应答正文；headers 为附加的请求头（可为 null）
        /// </summary>
        public static string HttpGet(string url, Hashtable headers)
        {
            return ReadResponse(CreateRequest(url, "GET", headers));
        }

        /// <summary>
        /// 下载文件到 localPath，返回写入的路径；失败返回空串
        /// </summary>
        public static string DownloadFile(string url, string localPath)
        {
            if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(localPath)) return "";
            // Bytes go to localPath + ".download" and replace the target only after the copy
            // finishes, so an interrupted transfer does not leave a partial file at localPath.
            string temp = localPath + ".download";
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(localPath));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                HttpWebRequest request = CreateRequest(url, "GET", null);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(temp))
                {
                    input.CopyTo(output);
                }
                if (File.Exists(localPath)) File.Delete(localPath);
                File.Move(temp, localPath);
                return localPath;
            }
            catch
            {
                // Removing the side file is best-effort; errors here are swallowed so the method
                // still returns "".
                try
                {
                    if (File.Exists(temp)) File.Delete(temp);
                }
                catch
                {
                }
                return "";
            }
        }

        private static HttpWebRequest CreateRequest(string url, string method, Hashtable headers)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            // Timeout limits GetRequestStream and GetResponse, and ReadWriteTimeout limits each
            // read or write on the streams.
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            if (headers != null)
            {
                foreach (DictionaryEntry header in headers)
                {
                    string name = header.Key.ToString();
                    string value = header.Value?.ToString() ?? "";
                    // HttpWebRequest rejects Content-Type, Accept and User-Agent in its Headers
                    // collection, so they are set through properties. In HttpPost the contentType
                    // argument is assigned afterwards and overrides a Content-Type header.
                    if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) request.ContentType = value;
                    else if (string.Equals(name, "Accept", StringComparison.OrdinalIgnoreCase)) request.Accept = value;
                    else if (string.Equals(name, "User-Agent", StringComparison.OrdinalIgnoreCase)) request.UserAgent = value;
                    else request.Headers[name] = value;
                }
            }
            return request;
        }

        /// <summary>
        /// 读取应答正文；服务器返回错误状态时也返回其正文，网络错误抛出异常
        /// </summary>
        private static string ReadResponse(HttpWebRequest request)
        {
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
