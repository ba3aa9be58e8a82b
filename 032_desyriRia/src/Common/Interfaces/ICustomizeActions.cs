/*
 * Declares cloneable hook methods in Before/After pairs for insert, update, delete and destroy,
 * plus select and read-result hooks. Every hook takes a params object array. The signature
 * therefore fixes neither the number nor the types of the arguments, so callers and implementers
 * must agree on them.
 */
namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// This interface is to control all the actions within an instance of DBBaseBase.
	/// </summary>
	public interface ICustomizeActions : System.ICloneable
	{
		#region Methoden

		void SelectAction (params object[] parameters);
		void TableSelectAction(params object[] parameters);
		void AfterReadResultPerTable(params object[] parameters);
		void AfterReadResult(params object[] parameters);
		void BeforeInsertAction (params object[] parameters);
		void AfterInsertAction (params object[] parameters);
		void BeforeUpdateAction (params object[] parameters);
		void AfterUpdateAction (params object[] parameters);
		void BeforeDeleteAction (params object[] parameters);
		void AfterDeleteAction (params object[] parameters);
		void BeforeDestroyAction(params object[] parameters);
		void AfterDestroyAction(params object[] parameters);
		#endregion
	}
}
