// Stand-in for the interop of Pulsonix's type library: only the members this library calls.
// Pulsonix is a Windows CAD program and is not rebuilt here; on Windows with Pulsonix installed,
// the interop of its type library is referenced in place of this file.
namespace pulsonix
{
 public interface Application
 {
  string GetFirstLibraryName(short libType);
  string GetNextLibraryName(short libType);
  string GetLastErrorString();
 }
}
