using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace ToolCore
{
    /// <summary>
    /// HTTP requests to devices and servers. Each call returns the reply body as text; on an error
    /// status it returns the body sent with that status (devices put their ResponseStatus XML
    /// there); when no reply comes it returns "".
    /// </summary>
    public static class HttpRequestHelper
    {
        public static string HttpGetRequest(string url, string user, string pssw, ContentType contentType, string encodingName)
        {
            return Send(url, "GET", null, user, pssw, contentType, encodingName, 0, null, null, out _);
        }

        public static string HttpPostRequest(string url, string data, string user, string pssw, string method, ContentType contentType, string encodingName, int timeout)
        {
            return Send(url, method, data, user, pssw, contentType, encodingName, timeout, null, null, out _);
        }

        public static string HttpPostRequest(string url, XDocument data, string user, string pssw, string method, ContentType contentType, string encodingName, int timeout)
        {
            return Send(url, method, data.ToString(), user, pssw, contentType, encodingName, timeout, null, null, out _);
        }

        public static string HttpPostRequest(string url, XmlDocument data, string user, string pssw, string method, ContentType contentType, string encodingName, int timeout)
        {
            return Send(url, method, data.OuterXml, user, pssw, contentType, encodingName, timeout, null, null, out _);
        }

        /// <summary>
        /// Request without user credentials; the application key goes in the "AppKey" header.
        /// </summary>
        public static string HttpPostRequestEx(string url, string data, string method, ContentType contentType, string encodingName, string appKey)
        {
            return Send(url, method, data, null, null, contentType, encodingName, 0, "AppKey", appKey, out _);
        }

        static Encoding GetEncoding(string encodingName)
        {
            switch (encodingName)
            {
                case "UTF8": return Encoding.UTF8;
                case "ASCII": return Encoding.ASCII;
                case "GB2312": return Encoding.GetEncoding("GB2312");
                default: return Encoding.Default;
            }
        }

        static string GetContentType(ContentType contentType)
        {
            switch (contentType)
            {
                case ContentType.json: return "application/json";
                case ContentType.xwwwformurlencoded: return "application/x-www-form-urlencoded";
                case ContentType.texthtml: return "text/html";
                case ContentType.text: return "text/plain";
                case ContentType.applicationxml: return "application/xml";
                default: return "application/octet-stream";
            }
        }

        /// <summary>
        /// POST of a JSON body (UTF-8) with a bearer token (none when empty); the reply parsed as
        /// JSON, null when there is no JSON reply. Used by the server clients DBHelper and
        /// StorageHTTPHeler.
        /// </summary>
        internal static JObject PostJson(string url, JToken body, string token)
        {
            string reply = Send(url, "POST", body.ToString(Newtonsoft.Json.Formatting.None), null, null, ContentType.json, "UTF8", 15000,
                string.IsNullOrEmpty(token) ? null : "Authorization", "Bearer " + token, out _);
            try
            {
                return JObject.Parse(reply);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// headerName/headerValue: one extra request header (none when headerName is null).
        /// status: the reply's HTTP status, 0 when no reply came.
        /// </summary>
        internal static string Send(string url, string method, string data, string user, string pssw, ContentType contentType, string encodingName, int timeout, string headerName, string headerValue, out int status)
        {
            Encoding encoding = GetEncoding(encodingName);
            status = 0;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.ContentType = GetContentType(contentType);
                if (timeout > 0)
                {
                    request.Timeout = timeout;
                    request.ReadWriteTimeout = timeout;
                }
                if (!string.IsNullOrEmpty(user))
                {
                    // The device asks for Basic or Digest; the request answers the challenge it gets.
                    NetworkCredential credential = new NetworkCredential(user, pssw);
                    CredentialCache cache = new CredentialCache();
                    cache.Add(request.RequestUri, "Basic", credential);
                    cache.Add(request.RequestUri, "Digest", credential);
                    request.Credentials = cache;
                }
                if (!string.IsNullOrEmpty(headerName))
                {
                    request.Headers[headerName] = headerValue;
                }
                if (data != null && method != "GET")
                {
                    byte[] body = encoding.GetBytes(data);
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    status = (int)response.StatusCode;
                    return ReadBody(response, encoding);
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                using (WebResponse response = e.Response)
                {
                    status = (int)((HttpWebResponse)response).StatusCode;
                    return ReadBody(response, encoding);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "HttpRequestHelper " + url);
                return "";
            }
        }

        static string ReadBody(WebResponse response, Encoding encoding)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
