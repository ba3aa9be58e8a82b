/*
 * Flag enums for a network license-server search, one choosing which servers are returned and one
 * the protocols used; their power-of-two values can be combined.
 */
namespace de.syriRia.License.Rainbow
{
	public enum ENUM_SERVER_FLAG
	{
		NSPRO_RET_ON_FIRST = 1,
		NSPRO_GET_ALL_SERVERS = 2,
		NSPRO_RET_ON_FIRST_AVAILABLE = 4
	}

	public enum PROTOCOL_FLAG
	{
		NSPRO_TCP_PROTOCOL = 1,
		NSPRO_IPX_PROTOCOL = 2,
		NSPRO_NETBEUI_PROTOCOL = 4,
		NSPRO_SAP_PROTOCOL = 8
	}
}
