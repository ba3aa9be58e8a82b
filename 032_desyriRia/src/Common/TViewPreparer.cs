using System;

namespace de.syriRia.Common
{
	/// <summary>
	/// Provides a base class for sorting <see cref="TView"/>-content.
	/// </summary>
	/// <remarks>
	/// To adapt the functionality of <see cref="TView"/> it is possible to inherit from this class
	/// and set the <see cref="TView.Preparer"/> property to an instance of the class. 
	/// </remarks>
	public abstract class TViewPreparer
	{
		/// <summary>
		/// Holds the Properties of the <see cref="MDNode"/> that can be plottet on the tView
		/// </summary>
		protected MDNodeProperties[] mProperties;

		/// <summary>
		/// Nimmt den INode Node und Sortiert ihn
		/// </summary>
		/// <param name="node">The node that shall be sorted.</param>
		public abstract INode Prepare(INode node);

		/// <value>
		/// Gets an instance of the currently used <see cref="MDNodeCreator"/> class.
		/// </value>
		public abstract MDNodeCreator Creator { get; }

		/// <summary>
		/// Compares two MDNodes
		/// </summary>
		/// <param name="n1">The first node to compare.</param>
		/// <param name="n2">The second node to compare.</param>
		/// <returns>An <see cref="int"/> that is greater than 0 if the first node is
		/// larger than the second, like with <see cref="IComparable"/>.</returns>
		/// <remarks>
		/// This method is used for comparison of <see cref="T:INode"/>s. It is called
		/// from <see cref="Sort"/> to decide which document shall be shown first.
		/// </remarks>
		protected abstract int Compare(INode n1, INode n2);

		/// <summary>
		/// The array reference is stored as given, and Properties returns the same array. Changes
		/// made by callers are therefore visible to derived classes.
		/// </summary>
		public TViewPreparer(MDNodeProperties[] properties)
		{
			this.mProperties = properties;
		}

		public MDNodeProperties[] Properties
		{ 
			get
			{ 
				return this.mProperties; 
			} 
		}
		
		/// <summary>
		/// Sorts the specified <see cref="T:INode"/>
		/// </summary>
		/// <param name="n">The node that shall be sorted.</param>
		public void Sort(INode n)
		{
			// Derived classes control the order only through Compare. This call passes Compare as
			// the comparison delegate, always with false.
			n.Sort(this.Compare, false);
		}
	}
}
