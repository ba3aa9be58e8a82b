/*
 * Update, or update from an IDataProvider with an overwrite flag.
 */
using System;

namespace de.syriRia.Common
{
	public interface IDataAcceptor
	{
		void	Update();
		void UpdateWith(IDataProvider provider, Boolean overwrite);
	}
}
