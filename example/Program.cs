using System;

namespace plxLibList
{
 public class Program
 {
  // example URL USERNAME PASSWORD: prints the page; example LIBTYPE: prints Pulsonix's libraries of that type
  public static void Main(string[] args)
  {
   if (args.Length == 3)
   {
    Console.WriteLine(HttpPageLoader.LoadHttpPageWithBasicAuthentication(args[0], args[1], args[2]));
    return;
   }
   string libs = PulsonixLibraryHelper.getlib(short.Parse(args[0]));
   // An empty list may mean Pulsonix failed, so its last error is shown instead
   Console.WriteLine(libs == "" ? PulsonixLibraryHelper.geterror() : libs);
  }
 }
}
