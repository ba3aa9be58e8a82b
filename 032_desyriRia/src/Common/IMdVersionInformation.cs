/*
 * Reports current versions and checks compatibility with a host, returning any error through an
 * out exception.
 */
using System;

namespace de.syriRia.Common
{
	public interface IMdVersionInformation
	{
		MdVersion GetCurrentMdVersion();
		Version GetCurrentVersion();
		bool IsCompatibleVersion(HostInformation host,
			out Exception ex);
	}
}
