/*
 * Wraps an HttpWebResponse, reading its body as text and exposing its status code, cookies and the
 * raw response object.
 */
using System.IO;
using System.Net;
using System.Text;

namespace Fenlaria.Common.Web
{
    public class HttpWebResponseFenlaria
    {
        private HttpWebResponse webResponse;

        public HttpWebResponseFenlaria(HttpWebResponse webResponse)
        {
            this.webResponse = webResponse;
        }

        public string GetString()
        {
            return this.GetString(Encoding.GetEncoding("utf-8"));
        }

        public string GetString(Encoding enc)
        {
            // Disposing the reader closes the response stream once the body has been read to the
            // end.
            using (StreamReader sr = new StreamReader(webResponse.GetResponseStream(), enc))
            {
                return sr.ReadToEnd();
            }
        }

        public HttpStatusCode GetStatusCode()
        {
            return webResponse.StatusCode;
        }

        public CookieCollection GetCookieContainer()
        {
            return webResponse.Cookies;
        }

        public HttpWebResponse GetWebResponse()
        {
            return webResponse;
        }
    }
}
