using System;

namespace de.syriRia.Common.Drawing
{
	/// <summary>
	/// Window for Grayscale-Adjust
	/// </summary>
	[Serializable]
	public class WindowStruct
	{
		int mSchrankeUnten;
		int mSchrankeOben;

		/// <summary>
		/// Constructor for WindowStruct, sets a default witdth and center
		/// </summary>
		public WindowStruct()
		{
			mSchrankeUnten = 0;
			mSchrankeOben = 1;
		}

		/// <summary>
		/// Minimum value of window
		/// </summary>
		public int SchrankeUnten
		{
			get { return mSchrankeUnten; }
			set
			{
				// The setters keep SchrankeUnten strictly below SchrankeOben. With the upper bound
				// at 10, setting 15 stores 9.
				mSchrankeUnten = value < mSchrankeOben ? value : mSchrankeOben - 1;
			}
		}

		/// <summary>
		/// Maximum value of window
		/// </summary>
		public int SchrankeOben
		{
			get { return mSchrankeOben; }
			set
			{
				// A value at or below the lower bound is raised to one above it. With the lower
				// bound at 4, setting 2 stores 5.
				mSchrankeOben = value > mSchrankeUnten ? value : mSchrankeUnten + 1;
			}
		}

		/// <summary>
		/// Set minimum value and maximum value of window
		/// </summary>
		/// <param name="low"></param>
		/// <param name="high"></param>
		public void SetWindow(int low, int high)
		{
			// When low is not below high, low wins and the window is one wide, e.g. (5, 3) becomes
			// 5..6.
			if (low < high)
			{
				mSchrankeUnten = low;
				mSchrankeOben = high;
			}
			else
			{
				mSchrankeUnten = low;
				mSchrankeOben = low + 1;
			}
		}
	}
}
