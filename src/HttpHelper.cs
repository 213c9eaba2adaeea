/*
 * Sends form posts and plain GET requests with HttpWebRequest and returns the response bodies as
 * strings. Post shares one cookie container across every call, so cookies set by one response are
 * sent on later posts; GetTxt builds its request through GetHttpWebRequest and attaches no
 * cookies. Both turn any exception into an empty string, so callers see failure only as empty
 * text.
 */
using System;
using System.Text;
using System.Net;
using System.IO;


class HttpHelper
{
    /// <summary>
    /// Created on first read of ClientCookie; assigning null makes the next read start a fresh,
    /// empty container.
    /// </summary>
    static CookieContainer _clientCookie;
    public static CookieContainer ClientCookie
    {
        get
        {
            if (null == _clientCookie)
            {
                _clientCookie = new CookieContainer();
            }
            return _clientCookie;
        }
        set { _clientCookie = value; }
    }

    public static string Post(string url, string indata)
    {
        try
        {
            string strResult = "";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            UTF8Encoding encoding = new UTF8Encoding();
            // indata is sent exactly as given, so callers must URL-encode any value that needs it.
            byte[] data = encoding.GetBytes(indata);
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            request.Method = "POST";
            request.CookieContainer = ClientCookie;

            using (Stream outstream = request.GetRequestStream())
            {
                outstream.Write(data, 0, data.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                strResult = sr.ReadToEnd();
            }
            // Strips one pair of surrounding quotes from a JSON string reply, so a quoted "1"
            // becomes 1; a body of one quote character passes both tests, makes Substring throw,
            // and so yields an empty string.
            if (strResult.StartsWith("\"") && strResult.EndsWith("\""))
                strResult = strResult.Substring(1, strResult.Length - 2);
            return strResult;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Returns an unsent request with browser-like headers and the default GET method; no cookie
    /// container is attached.
    /// </summary>
    public static HttpWebRequest GetHttpWebRequest(string uri)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
        request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
        request.ContentType = "application/x-www-form-urlencoded";
        request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
        request.KeepAlive = true;
        request.Headers.Set("Accept-Language", "zh-cn");

        return request;
    }

    public static string GetTxt(string url)
    {
        try
        {
            HttpWebRequest request = GetHttpWebRequest(url);
            using (WebResponse result = request.GetResponse())
            using (StreamReader reader = new StreamReader(result.GetResponseStream(), Encoding.GetEncoding("gb2312")))
            {
                return reader.ReadToEnd();
            }
        }
        catch
        {
            return string.Empty;
        }
    }
}
