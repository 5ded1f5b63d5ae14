/*
 * Sends form-encoded POST requests, either directly or on a FenlariaTask thread, and wraps each
 * response. The shorter overloads pass a new CookieContainer, so cookies carry over between
 * requests only when the caller passes the same container each time. The body is built even with
 * no parameters, so those requests are still POSTs with an empty body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Fenlaria.Common.Web
{
    public class HttpWebClientFenlaria : IDisposable
    {
        public HttpWebResponseFenlaria HttpAccess(string address)
        {
            return HttpAccess(address, null, new CookieContainer());
        }

        public HttpWebResponseFenlaria HttpAccess(string address, Dictionary<string, string> postParam)
        {
            return HttpAccess(address, postParam, new CookieContainer());
        }

        /// <summary>
        /// Each pair is escaped with Uri.EscapeDataString and appended as key=value&amp;, leaving a
        /// trailing '&amp;'. For example, a="1 2" and b="x" give "a=1%202&amp;b=x&amp;". A null
        /// value makes EscapeDataString throw ArgumentNullException.
        /// </summary>
        public HttpWebResponseFenlaria HttpAccess(string address, Dictionary<string, string> postParam, CookieContainer cookieContainer)
        {
            Uri url = new Uri(address);
            StringBuilder postParamSb = new StringBuilder();
            if (postParam != null)
            {
                foreach (KeyValuePair<string, string> param in postParam)
                {
                    //UnityEditor -> パラメータが""で入ってしまう
                    //System.Web を参照に追加し、System.Web.HttpUtility.UrlEncode()を使うと""で入らない。
                    //個別のクラスで使う参照には制限をかけているため、今回はUriを使用して対応する
                    postParamSb.AppendFormat("{0}={1}&",
                                             Uri.EscapeDataString(param.Key),
                                             Uri.EscapeDataString(param.Value)
                                             );
                }
            }
            // ASCII is enough here because the escaped text contains only ASCII characters.
            byte[] postDataBytes = Encoding.ASCII.GetBytes(postParamSb.ToString());

            HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
            req.CookieContainer = cookieContainer;
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must equal the number of bytes written below, or the request fails.
            req.ContentLength = postDataBytes.Length;

            Stream reqStream = req.GetRequestStream();
            reqStream.Write(postDataBytes, 0, postDataBytes.Length);
            // The request stream is closed before GetResponse, which completes the body.
            reqStream.Close();

            // HttpWebRequest throws WebException for error statuses such as 4xx and 5xx, and here
            // that exception reaches the caller directly.
            HttpWebResponse res = req.GetResponse() as HttpWebResponse;
            return new HttpWebResponseFenlaria(res);
        }

        public FenlariaTask<HttpWebResponseFenlaria> HttpAccessAsync(string address)
        {
            return HttpAccessAsync(address, null, new CookieContainer());
        }

        public FenlariaTask<HttpWebResponseFenlaria> HttpAccessAsync(string address, Dictionary<string, string> postParam)
        {
            return HttpAccessAsync(address, postParam, new CookieContainer());
        }

        /// <summary>
        /// Builds the same request inside the lambda, which runs on the task's thread. Errors are
        /// stored in the task's Exception and Status instead of being thrown to the caller.
        /// </summary>
        public FenlariaTask<HttpWebResponseFenlaria> HttpAccessAsync(string address, Dictionary<string, string> postParam, CookieContainer cookieContainer)
        {
            Func<HttpWebResponseFenlaria> func = () =>
            {
                Uri url = new Uri(address);
                StringBuilder postParamSb = new StringBuilder();
                if (postParam != null)
                {
                    foreach (string key in postParam.Keys)
                    {
                        //UnityEditor -> パラメータが""で入ってしまう
                        //System.Web を参照に追加し、System.Web.HttpUtility.UrlEncode()を使うと""で入らない。
                        //個別のクラスで使う参照には制限をかけているため、今回はUriを使用して対応する
                        postParamSb.AppendFormat("{0}={1}&",
                                                 Uri.EscapeDataString(key),
                                                 Uri.EscapeDataString(postParam[key])
                                                 );
                    }
                }
                byte[] postDataBytes = Encoding.ASCII.GetBytes(postParamSb.ToString());

                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.CookieContainer = cookieContainer;
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = postDataBytes.Length;

                Stream reqStream = req.GetRequestStream();
                reqStream.Write(postDataBytes, 0, postDataBytes.Length);
                reqStream.Close();

                HttpWebResponse res = req.GetResponse() as HttpWebResponse;
                return new HttpWebResponseFenlaria(res);
            };
            var task = new FenlariaTask<HttpWebResponseFenlaria>(func);
            task.Start();
            return task;
        }

        /// <summary>
        /// The client holds nothing to release, and returned responses are not closed here.
        /// </summary>
        public void Dispose()
        {
            // なんもしない。
        }
    }
}
