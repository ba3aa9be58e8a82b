/*
 * Holds a name set once in the constructor; the private setter keeps it fixed.
 */
using de.syriRia.Diagnostics;

namespace de.syriRia.Common
{
  public class MdLicenseRoot
  {
    private string mName;
    public string Name
    {
      get { return mName; }
      private set { mName = value; }
    }

    public MdLicenseRoot(string name)
    {
      this.Name = name;
    }
  }
}
