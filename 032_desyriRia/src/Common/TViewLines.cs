/*
 * Keeps the rows of a TView as a flat list in display order, each row followed by its deeper-level
 * descendants. CreateTree links the rows into a Parent/Children tree under an invisible meta root
 * and hides leaf rows beyond a per-parent limit. Size and offset calculations walk the flat list
 * and use levels to skip the subtrees of collapsed or hidden rows. Remove and Clear drop the meta
 * root so that the next CreateTree builds the tree again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace de.syriRia.Common
{
	internal sealed class TViewLines : IList<TViewLine>
	{
			//--------------------------------------------------------------------------

		private TView mTView;

		private TViewLine mMetaRoot;
		private TViewLine MetaRoot
		{
			get { return this.mMetaRoot; }
		}

		internal void CreateTree(int maxVisibeLeaveLines, MDNodeCreator creator)
		{
			// Runs only while no tree exists; int.MaxValue means no limit, so no tree is built.
			if(this.mMetaRoot == null && maxVisibeLeaveLines != int.MaxValue)
			{
				int lmaxZ = 0;
				foreach(TViewLine line in this.mLines)
				{
					// A row is reset before any later row is attached to it, since AddToTree
					// attaches only to rows it has already seen.
					line.Children = null;
					this.AddToTree(line);
					lmaxZ = System.Math.Max(lmaxZ, line.Level);
				}
				this.mLineStack.Clear();


				for(int i=0; i<this.mLines.Count; i++)
				{
					TViewLine line	= this.mLines[i];
					// The children of a row one level above the deepest level are taken to be the
					// Children.Count rows right after it. Example: with a limit of 3 and a row at
					// index 4 with 5 children, rows 5 to 9 are checked and rows 8 and 9 become
					// invisible.
					if(line.Level == (lmaxZ-1) && line.Children != null && line.Children.Count > 0)
					{
						creator.InitToolbar(line, this.mTView);
						for(int j= i + 1; j <= i + line.Children.Count; j++)
						{
							if(j > i + maxVisibeLeaveLines)
							{
								this.mLines[j].Visible	= false;
							}
						}
					}
				}
			}
		}

		//--------------------------------------------------------------------------

		public Size Size
		{
			get { return this.CalculateSize(0, this.mLines.Count); }
		}

		private List<TViewLine> mLines = new List<TViewLine>();
		private Stack<TViewLine> mLineStack = new Stack<TViewLine>();
		//--------------------------------------------------------------------------

		public TViewLines(TView tView)
		{
			this.mTView = tView;
		}

		//--------------------------------------------------------------------------
		//gibt size von den subzeilen zurück
		public Size GetLeavesSize(int inxLine)
		{
			TViewLine line = this.mLines[inxLine];
			if(line.Children != null && line.Children.Count > 0)
			{
				return this.CalculateSize(inxLine+1, line.Children.Count);
			}
			else
				return Size.Empty;
		}

		private Size CalculateSize(int start, int count)
		{
			int lHeight = 0;
			int lWidth  = 0;
			
			lock (this.mLines)
			{
				TViewLine line = null;
				for (int i = start; i < start + count; i++)
				{
					if (this.mLines[i].Visible)
					{
						lHeight += this.mLines[i].TotalSize.Height;
						lWidth = System.Math.Max(lWidth, this.mLines[i].OuterLineRect.Width);
						line = this.mLines[i];
					}
					// A collapsed expandable row or a hidden row skips its subtree: j stops one
					// before the first later row at the same or a shallower level, and the loop's
					// i++ lands on that row. If there is no such row, i reaches the end and the
					// loop stops.
					if ((this.mLines[i].CanExpand &&
						!this.mLines[i].IsExpanded)
						|| !this.mLines[i].Visible)
					{
						int j = i+1;
						for (; j < start + count; j++)
						{
							if (this.mLines[j].Level <= this.mLines[i].Level)
							{
								j--;
								break;
							}
						}
						i = j;
					}
				}
			}

			return new Size(lWidth, lHeight);
		}

		/// <summary>
		/// Sums the vertical space of the rows before index that are not shown, using differences
		/// of OuterLineRect.Bottom. Example: row 2 is collapsed with Bottom 60, its children 3 and
		/// 4 have Bottoms 80 and 100, and row 5 is at row 2's level; for index 6 the skipped
		/// subtree adds 40.
		/// </summary>
		public int GetYOffset(int index)
		{
			int lOffset = 0;
			lock (this.mLines)
			{
				for (int i = 0; i < index && i < this.mLines.Count; i++)
				{
					// A hidden row also adds its own height, measured from the previous row's
					// bottom, or from 0 for the first row.
					if (!this.mLines[i].Visible)
					{
						if (i > 0)
						{
							lOffset +=
								this.mLines[i].OuterLineRect.Bottom -
								this.mLines[i - 1].OuterLineRect.Bottom;
						}
						else
						{
							lOffset += this.mLines[i].OuterLineRect.Bottom;
						}

					}

					if (!this.mLines[i].IsExpanded ||
						!this.mLines[i].Visible)
					{
						int lStart = this.mLines[i].OuterLineRect.Bottom;
						int j = i + 1;
						for (; j < index && j < this.mLines.Count; j++)
						{
							if (this.mLines[j].Level <= this.mLines[i].Level)
							{
								break;
							}
						}
						i = j - 1;
						int lEnd = this.mLines[i].OuterLineRect.Bottom;
						lOffset += lEnd - lStart;
					}
				}
			}
			return lOffset;
		}


		#region IList<TViewLine> Members

		public int IndexOf(TViewLine item)
		{
			lock (this.mLines)
			{
				return this.mLines.IndexOf(item);
			}
		}

		public void Insert(int index, TViewLine item)
		{
			lock (this.mLines)
			{
				this.mLines.Insert(index, item);
			}
		}

		/// <summary>
		///	Removes the <see cref="TViewLine"/> at the specified <paramref name="index"/>.
		/// </summary>
		public void RemoveAt(int index)
		{
			lock (this.mLines)
			{
				this.mLines.RemoveAt(index);
			}
		}

		public TViewLine this[int index]
		{
			get
			{
				lock (this.mLines)
				{
					return this.mLines[index];
				}
			}
			set
			{
				lock (this.mLines)
				{
					this.mLines[index] = value;
				}
			}
		}

		public void Add(TViewLine item)
		{
			lock (this.mLines)
			{
				this.mLines.Add(item);
			}
		}

		private void AddToTree(TViewLine item)
		{
			if (item.Count > 0)
			{
				// A row whose first node has no parent is a root: it hangs under the meta root and
				// starts the stack anew.
				if (item[0].Parent == null)
				{
					if (this.mMetaRoot == null)
					{
						this.mMetaRoot = new TViewLine(
							Rectangle.Empty, Rectangle.Empty, Rectangle.Empty, Rectangle.Empty, Size.Empty);
					}
					AddChild(item, this.mMetaRoot);
					this.mLineStack.Clear();
					this.mLineStack.Push(item);
				}
				else
				{
					// The stack holds the path of rows from the current root down to the last row.
					// Example: A, child B, grandchild C, then D as a child of A; D pops C, then B,
					// whose first node shares D's parent, attaches to A on top, and leaves A and
					// D.
					TViewLine last = this.mLineStack.Pop();
					if (last[0] == item[0].Parent)
					{
						this.mLineStack.Push(last);
						this.mLineStack.Push(item);
						AddChild(item, last);
					}
					else
					{
						if (this.mLineStack.Count > 0)
						{
							while (last[0].Parent != item[0].Parent)
							{
								last = this.mLineStack.Pop();
							}
							AddChild(item, this.mLineStack.Peek());
						}
						this.mLineStack.Push(item);
					}
				}
			}
		}
		
		private void AddChild(TViewLine child, TViewLine parent)
		{
			if (parent != null)
			{
				if (parent.Children == null)
				{
					parent.Children = new List<TViewLine>();
				}
				parent.Children.Add(child);
			}
			child.Parent = parent;
		}
		#endregion

		#region ICollection<TViewLine> Members

		public void Clear()
		{
			lock (this.mLines)
			{
				this.mLines.Clear();
				this.mLineStack.Clear();
				this.mMetaRoot = null;
			}
		}

		public bool Contains(TViewLine item)
		{
			lock (this.mLines)
			{
				return this.mLines.Contains(item);
			}
		}

		public void CopyTo(TViewLine[] array, int arrayIndex)
		{
			lock (this.mLines)
			{
				this.mLines.CopyTo(array, arrayIndex);
			}
		}

		public int Count
		{
			get
			{
				lock (this.mLines)
				{
					return this.mLines.Count;
				}
			}
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool Remove(TViewLine item)
		{
			lock (this.mLines)
			{
				if (this.mLines.Remove(item))
				{
					this.mMetaRoot = null;
					return true;
				}
			}
			return false;
		}

		#endregion

		#region IEnumerable<TViewLine> Members

		public IEnumerator<TViewLine> GetEnumerator()
		{
			lock (this.mLines)
			{
				return this.mLines.GetEnumerator();
			}
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			lock (this.mLines)
			{
				return this.mLines.GetEnumerator();
			}
		}

		#endregion
	}
}
