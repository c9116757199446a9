using System;
using System.Text;

namespace plxLibList
{
    public class PulsonixLibraryHelper
    {
  public static pulsonix.Application PLX { get; private set; }

        public static string getlib(short libType)
  {
   PLX = (pulsonix.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("1A7467A8-A1E1-4881-BA38-FD760A654C1E")));
   string currentLibrary = PLX.GetFirstLibraryName(libType);
   string libs = null;
   // An empty name from the enumerator ends the list; if the first name is empty, libs stays null
   // and "" is returned.
   while (currentLibrary != "")
   {
    // LastIndexOf starts at Length - 2, so a trailing backslash is skipped and the last folder
    // name is kept, e.g. "C:\Libs\Parts\" gives "Parts\".
    libs += "/" + currentLibrary.Substring(currentLibrary.LastIndexOf("\\", currentLibrary.Length - 2) + 1);
    currentLibrary = PLX.GetNextLibraryName(libType);
   }
   // Releases the COM object fully, so PLX refers to a released object after return.
   System.Runtime.InteropServices.Marshal.FinalReleaseComObject(PLX);
   // Each name is prefixed with "/", so the leading slash is removed, e.g. "/A/B" becomes "A/B".
   return libs == null ? "" : libs.Substring(1);
  }

  public static string geterror()
  {
   PLX = (pulsonix.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("1A7467A8-A1E1-4881-BA38-FD760A654C1E")));
   string err = PLX.GetLastErrorString();
   System.Runtime.InteropServices.Marshal.FinalReleaseComObject(PLX);
   return err;
  }
 }

 /// <summary>
 /// Used to load a HTTP page that requires basic authentication
 /// </summary>
 public class HttpPageLoader
 {
  /// <summary>
  /// Loads the HTTP page.
  /// </summary>
  /// <param name="url">The URL.</param>
  /// <param name="username">The username.</param>
  /// <param name="password">The password.</param>
  /// <returns>The content of the page as a string</returns>
  public static string LoadHttpPageWithBasicAuthentication(string url, string username, string password)
  {
   Uri u = new Uri(url);
   System.Net.ServicePointManager.Expect100Continue = true;
   // Sets the protocol process-wide, replacing any other allowed protocols for every later
   // connection.
   System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
   System.Net.WebRequest request = System.Net.WebRequest.Create(u);
   System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)request;
   System.Net.NetworkCredential myNetworkCredential = new System.Net.NetworkCredential(username, password);
   System.Net.CredentialCache myCredentialCache = new System.Net.CredentialCache();
   myCredentialCache.Add(u, "Basic", myNetworkCredential);
   // Sends the Basic header on the first request rather than waiting for a 401 challenge.
   httpWebRequest.PreAuthenticate = true;
   httpWebRequest.Credentials = myCredentialCache;

   // Disposed on every way out, so a failed read does not keep the connection
   using System.Net.WebResponse response = request.GetResponse();
   using System.IO.Stream stream = response.GetResponseStream();
   // Decodes with the system ANSI code page, not the charset of the response.
   System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.Default);
   string result = sr.ReadToEnd();
   stream.Close();
   response.Close();
   return result;
  }
 }

}
