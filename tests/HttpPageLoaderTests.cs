/*
 * Tests the Basic-auth page loader against a local HttpListener that returns a fixed body only
 * when the Authorization header matches the credentials user and secret, and answers 401
 * otherwise. The right password must yield the body, and a wrong one must throw a WebException
 * carrying the 401 response.
 */
using System;
using System.Text;
using Xunit;

namespace plxLibList
{
 public class HttpPageLoaderTests
 {
  [Fact]
  public void LoadsPageOnlyWithRightPassword()
  {
   // A free port on this machine for the Basic-auth server
   System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
   probe.Start();
   int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
   // Stopping the probe frees the port so the HttpListener can bind it next.
   probe.Stop();
   string url = "http://127.0.0.1:" + port + "/";
   System.Net.HttpListener listener = new System.Net.HttpListener();
   listener.Prefixes.Add(url);
   listener.Start();
   // Basic authentication sends Base64 of the name and password joined by a colon.
   string expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:secret"));
   System.Threading.Tasks.Task.Run(() =>
   {
    while (listener.IsListening)
    {
     // Ends with an exception once the listener is closed
     System.Net.HttpListenerContext context = listener.GetContext();
     byte[] body = Encoding.UTF8.GetBytes("the page");
     if (context.Request.Headers["Authorization"] == expected)
     {
      context.Response.OutputStream.Write(body, 0, body.Length);
     }
     else
     {
      context.Response.StatusCode = 401;
      context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
     }
     context.Response.Close();
    }
   });
   try
   {
    Assert.Equal("the page", HttpPageLoader.LoadHttpPageWithBasicAuthentication(url, "user", "secret"));
    System.Net.WebException error = Assert.Throws<System.Net.WebException>(() => HttpPageLoader.LoadHttpPageWithBasicAuthentication(url, "user", "wrong"));
    // The 401 status is read from the response attached to the exception.
    Assert.Equal(System.Net.HttpStatusCode.Unauthorized, ((System.Net.HttpWebResponse)error.Response).StatusCode);
   }
   finally
   {
    listener.Close();
   }
  }
 }
}
