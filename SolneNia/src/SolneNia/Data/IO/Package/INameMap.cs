/*
 * Maps 64-bit instance numbers to names, read and set by instance.
 */
namespace SolneNia.Data.IO.Package
{
  public interface INameMap
  {
    string GetName(ulong instance);

    void SetName(ulong instance, string value);
  }
}
