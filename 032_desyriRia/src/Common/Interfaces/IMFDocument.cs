/*
 * Describes a multi-page document keyed by an identifier type TIdent. It exposes a settable
 * current page index, the current page and page count. It maps between pages, indices and
 * identifiers, and adds pages with Add.
 */
using System;

using de.syriRia ;
using de.syriRia.Common.Interfaces ;

using ICA = de.syriRia.Common.Drawing;


namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Behandelt das multiple Document aka MFR.
	/// </summary>
	public interface IMFDocument<TIdent, TSort> : IDisposable, IMFCompatibility
	{
		#region Properties

		int CurrentPageIndex
		{
			get;
			set;
		}

		int PageCount		{
			get ;
		}

		bool IsSingleDocument	{	get ;	}

		IDocument CurrentPage	{	get ;	}

		#endregion

		/// <summary>
		/// GetPage sits beside the inherited GetByIndex; both take an int index and return an
		/// IDocument.
		/// </summary>
		IDocument GetPage(int index);

		TIdent GetIdentOfValue(IDocument document);

		IDocument GetByIdent(TIdent ident);

		int IndexOfValue(IDocument document);

		bool ContainsIdent(TIdent ident);

		void Add(IDocument document);
	}
}
