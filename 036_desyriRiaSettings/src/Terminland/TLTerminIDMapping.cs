/*
 * Pairs a string ID with an int ID; the parameterless constructor gives an empty string and zero.
 */
namespace de.syriRia.Settings.Terminland
{
  public class TLTerminIDMapping
  {
    public TLTerminIDMapping() : this("", 0)
    {
    }

    public TLTerminIDMapping(string idTL, int idMO)
    {
      IDTL = idTL;
      IDMO = idMO;
    }

    public string IDTL { get; set; }
    public int IDMO { get; set; }
  }
}
