using System.Collections;

namespace de.syriRia.Terminplaner
{
  public struct ConnectionState
  {
    public int Port;
    public string RemoteEndPoint;
    public StateChangedEnum Status;
    public ArrayList ToDo;
    public de.syriRia.Net.CommandRequest CommandRequest;
  }
}
