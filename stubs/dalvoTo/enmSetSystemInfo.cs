// Stand-in for the front end's VB6 COM library dalvoTo: the SystemInfo kinds that 030 asks for (GibTypSystemInfo). Only the member
// 030 uses; its value in the component is unknown.
namespace dalvoTo
{
	public enum enmSetSystemInfo
	{
		SysInfoStart = 1
	}
}
