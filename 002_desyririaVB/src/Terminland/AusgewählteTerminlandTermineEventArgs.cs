/*
 * Carries the list of selected Terminland appointments as event data; the constructor stores the
 * list reference it is given.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace de.syriria.VB.Terminland
{
	public class AusgewählteTerminlandTermineEventArgs : EventArgs
	{
		public IList AusgewählteTermine { get; private set; }

		public AusgewählteTerminlandTermineEventArgs(IList termine)
		{
			AusgewählteTermine = termine;
		}
	}
}
