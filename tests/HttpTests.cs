/*
 * Integration tests for HttpWebClientFenlaria against a local HttpListener. A form POST must come
 * back with the echoed fields, the status and the cookie, both from the blocking call and from the
 * FenlariaTask that HttpAccessAsync returns. A request to a port with no listener must leave the
 * task faulted with a WebException and no result. Helpers find a free port, serve requests on a
 * background thread and poll a task until it finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Fenlaria.Common.Web;
using Xunit;

namespace Fenlaria.Common.Tests
{
    public class HttpTests
    {
        static int FreePort()
        {
            // Port 0 lets the system pick an unused port, which is read back and released; the
            // port is known to be free only at the moment of this probe.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Answers each POST on 127.0.0.1 with the decoded form fields it received, status 202 and a cookie.</summary>
        static HttpListener StartServer(out string address)
        {
            address = "http://127.0.0.1:" + FreePort() + "/login/";
            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            // GetContext throws once the listener is disposed at the end of the test, which ends
            // this loop. IsBackground keeps the thread from holding the process open.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    // Fields are split on '&' and '=' before unescaping, so the expected value
                    // containing both characters survives only if the client percent-encodes them.
                    // Uri.UnescapeDataString leaves '+' alone, so spaces must not arrive as '+'.
                    var fields = body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(pair => pair.Split('='))
                        .Select(pair => Uri.UnescapeDataString(pair[0]) + ":" + Uri.UnescapeDataString(pair[1]));
                    byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + string.Join("|", fields));
                    context.Response.StatusCode = 202;
                    context.Response.AppendHeader("Set-Cookie", "session=abc123; Path=/");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void WaitFor<T>(FenlariaTask<T> task)
        {
            DateTime limit = DateTime.UtcNow.AddSeconds(30);
            // Polls every 10 ms for up to 30 seconds, so a request that hangs fails the assertion
            // instead of blocking the run.
            while (!task.IsFinish && DateTime.UtcNow < limit)
            {
                Thread.Sleep(10);
            }
            Assert.True(task.IsFinish);
        }

        [Fact]
        public void FormPostReturnsBodyStatusAndCookieDirectlyAndThroughTheTask()
        {
            string address;
            using (HttpListener server = StartServer(out address))
            using (var client = new HttpWebClientFenlaria())
            {
                var form = new Dictionary<string, string> { { "name", "Alice & Bob=friends" }, { "lang", "ja" } };
                HttpWebResponseFenlaria response = client.HttpAccess(address, form);
                // The leading POST confirms the method the client used, and status 202 maps to
                // HttpStatusCode.Accepted.
                Assert.Equal("POST name:Alice & Bob=friends|lang:ja", response.GetString());
                Assert.Equal(HttpStatusCode.Accepted, response.GetStatusCode());
                Assert.Equal("abc123", response.GetCookieContainer()["session"].Value);

                FenlariaTask<HttpWebResponseFenlaria> task = client.HttpAccessAsync(address, form);
                WaitFor(task);
                Assert.Equal(FenlariaTaskStatus.RanToCompletion, task.Status);
                Assert.Null(task.Exception);
                Assert.Equal("POST name:Alice & Bob=friends|lang:ja", task.Result.GetString());
                Assert.Equal("abc123", task.Result.GetCookieContainer()["session"].Value);
            }
        }

        [Fact]
        public void TaskToAPortNobodyListensOnEndsFaulted()
        {
            var task = new HttpWebClientFenlaria().HttpAccessAsync("http://127.0.0.1:" + FreePort() + "/", new Dictionary<string, string> { { "a", "b" } });
            WaitFor(task);
            Assert.Equal(FenlariaTaskStatus.Faulted, task.Status);
            Assert.IsType<WebException>(task.Exception);
            Assert.Null(task.Result);
        }
    }
}
