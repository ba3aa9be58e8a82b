/*
 * Wraps a Windows Forms cursor so COM clients can create, draw and compare cursors and control the
 * system pointer. An instance holds one cursor in _cursor, set by the internal constructor, the
 * TheObject setter or one of the ICursor.Ctor overloads. Draw, DrawStretched, Handle, HotSpot,
 * Size and Equals read that cursor. Hide, Show, Clip, Current and Position ignore it and act on
 * the static Windows Forms cursor state shared by the whole process. The two static helpers map
 * between the RalteRex Cursors enum and the standard Windows Forms cursors.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace RalteRex
{
	/// <summary>
	/// The public parameterless constructor leaves _cursor null, so an instance made that way needs
	/// a Ctor call or a TheObject assignment before any member that reads _cursor.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01651319-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.Cursor")]
	[ComVisible(true)]
	public class Cursor : ObjectSafety, ICursor
	{
		/// <summary>
		/// The cursor this wrapper represents; other Cursor wrappers, such as the one returned by
		/// ICursor.Ctor(Cursors), can hold the same object.
		/// </summary>
		private System.Windows.Forms.Cursor _cursor;

		public  Cursor()
		{
		}

		/// <summary>
		/// Wraps an existing cursor object as it is, so that the wrapper and the caller share one
		/// instance.
		/// </summary>
		internal Cursor (System.Windows.Forms.Cursor cursor)
		{
			_cursor = cursor;
		}

		/// <summary>
		/// The setter casts, so assigning anything other than a Windows Forms cursor throws
		/// InvalidCastException.
		/// </summary>
		public virtual object TheObject
		{
			get
			{
				return _cursor;
			}

			internal set
			{
				_cursor = (System.Windows.Forms.Cursor)value;
			}
		}
		#region ICursor Members
		
		/// <summary>
		/// The int is widened to IntPtr, and the resulting cursor is built on that native cursor
		/// handle.
		/// </summary>
		void ICursor.Ctor(int handle)
		{
			IntPtr ptr = new IntPtr(handle);
			_cursor = new System.Windows.Forms.Cursor(ptr);
		}

		void ICursor.Ctor(string  fileName)
		{
			_cursor = new System.Windows.Forms.Cursor(fileName);
		}

		/// <summary>
		/// Sets this instance and returns a second wrapper around the same cursor object, so both
		/// wrappers report the same handle.
		/// </summary>
		Cursor ICursor.Ctor (Cursors cursorType)
		{
			_cursor = ToCursor(cursorType);
			return new Cursor(_cursor);
		}

		/// <summary>
		/// Graphics.FromHdc draws straight onto the caller's device context, and the cursor is
		/// painted at its own size at the rectangle's location.
		/// </summary>
		void ICursor.Draw(int hdc, Rectangle targetRect)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			_cursor.Draw(g, targetRect.ToRectangle());
		}

		/// <summary>
		/// Unlike Draw, the cursor image is scaled to fill the whole target rectangle.
		/// </summary>
		void ICursor.DrawStretched (int hdc, Rectangle targetRect)
		{
			IntPtr ptr = new IntPtr(hdc);
			Graphics g = Graphics.FromHdc(ptr);

			_cursor.DrawStretched(g, targetRect.ToRectangle());
		}

		/// <summary>
		/// Hide and Show act on the system pointer, not on _cursor.
		/// </summary>
		void ICursor.Hide ()
		{
			System.Windows.Forms.Cursor.Hide();
		}

		void ICursor.Show ()
		{
			System.Windows.Forms.Cursor.Show();
		}

		/// <summary>
		/// Returns false for a null argument; otherwise compares the wrapped cursor with the other
		/// wrapper's TheObject.
		/// </summary>
		bool ICursor.Equals (Cursor cursor)
		{
			return cursor != null && _cursor.Equals(cursor.TheObject);
		}

		/// <summary>
		/// Gets or sets the process-wide rectangle, in screen coordinates, that confines the
		/// pointer.
		/// </summary>
		Rectangle ICursor.Clip
		{
			get
			{
				return Rectangle.FromRectangle(System.Windows.Forms.Cursor.Clip);
			}

			set
			{
				System.Windows.Forms.Cursor.Clip = value.ToRectangle();
			}
		}

		/// <summary>
		/// The getter returns a new wrapper on each read, and the setter unwraps value.TheObject.
		/// </summary>
		Cursor ICursor.Current
		{
			get
			{
				return new Cursor(System.Windows.Forms.Cursor.Current);
			}

			set
			{
				System.Windows.Forms.Cursor.Current = (System.Windows.Forms.Cursor)(value.TheObject);
			}
		}

		/// <summary>
		/// ToInt32 throws OverflowException if the native handle does not fit in 32 bits.
		/// </summary>
		int ICursor.Handle
		{
			get
			{ 
				return _cursor.Handle.ToInt32();
			}
		}

		Point ICursor.HotSpot
		{
			get
			{
				return new Point(_cursor.HotSpot);
			}
		}

		Point ICursor.Position
		{
			get
			{
				return new Point(System.Windows.Forms.Cursor.Position);
			}

			set
			{
				System.Windows.Forms.Cursor.Position = value.ToPoint();
			}
		}

		Size ICursor.Size
		{
			get
			{
				return new Size (_cursor.Size);
			}
		}

		#endregion

		/// <summary>
		/// Tests the cursor with == against each standard cursor in turn and returns the first
		/// match, so the order of the tests decides the result when two standard cursors compare
		/// equal.
		/// </summary>
		internal static Cursors FromCursor(System.Windows.Forms.Cursor cursor)
		{
            if (cursor == System.Windows.Forms.Cursors.AppStarting)
                return RalteRex.Cursors.AppStarting;

            if (cursor == System.Windows.Forms.Cursors.Arrow)
                return RalteRex.Cursors.Arrow;

            if (cursor == System.Windows.Forms.Cursors.Cross)
                return RalteRex.Cursors.Cross;

            if (cursor == System.Windows.Forms.Cursors.Default)
                return RalteRex.Cursors.Default;

            if (cursor == System.Windows.Forms.Cursors.Hand)
                return RalteRex.Cursors.Hand;

            if (cursor == System.Windows.Forms.Cursors.Help)
                return RalteRex.Cursors.Help;

            if (cursor == System.Windows.Forms.Cursors.HSplit)
                return RalteRex.Cursors.HSplit;

            if (cursor == System.Windows.Forms.Cursors.IBeam)
                return RalteRex.Cursors.IBeam;

            if (cursor == System.Windows.Forms.Cursors.No)
                return RalteRex.Cursors.No;

            if (cursor == System.Windows.Forms.Cursors.NoMove2D)
                return RalteRex.Cursors.NoMove2D;

            if (cursor == System.Windows.Forms.Cursors.NoMoveHoriz)
                return RalteRex.Cursors.NoMoveHoriz;

            if (cursor == System.Windows.Forms.Cursors.NoMoveVert)
                return RalteRex.Cursors.NoMoveVert;

            if (cursor == System.Windows.Forms.Cursors.PanEast)
                return RalteRex.Cursors.PanEast;

            if (cursor == System.Windows.Forms.Cursors.PanNE)
                return RalteRex.Cursors.PanNE;

            if (cursor == System.Windows.Forms.Cursors.PanNorth)
                return RalteRex.Cursors.PanNorth;

            if (cursor == System.Windows.Forms.Cursors.PanNW)
                return RalteRex.Cursors.PanNW;

            if (cursor == System.Windows.Forms.Cursors.PanSE)
                return RalteRex.Cursors.PanSE;

            if (cursor == System.Windows.Forms.Cursors.PanSouth)
                return RalteRex.Cursors.PanSouth;

            if (cursor == System.Windows.Forms.Cursors.PanSW)
                return RalteRex.Cursors.PanSW;

            if (cursor == System.Windows.Forms.Cursors.PanWest)
                return RalteRex.Cursors.PanWest;

            if (cursor == System.Windows.Forms.Cursors.SizeAll)
                return RalteRex.Cursors.SizeAll;

            if (cursor == System.Windows.Forms.Cursors.SizeNESW)
                return RalteRex.Cursors.SizeNESW;

            if (cursor == System.Windows.Forms.Cursors.SizeNS)
                return RalteRex.Cursors.SizeNS;

            if (cursor == System.Windows.Forms.Cursors.SizeNWSE)
                return RalteRex.Cursors.SizeNWSE;

            if (cursor == System.Windows.Forms.Cursors.SizeWE)
                return RalteRex.Cursors.SizeWE;

            if (cursor == System.Windows.Forms.Cursors.UpArrow)
                return RalteRex.Cursors.UpArrow;

            if (cursor == System.Windows.Forms.Cursors.VSplit)
                return RalteRex.Cursors.VSplit;

            // Anything that did not match above, including a cursor loaded from a file or handle,
            // ends up here and is reported as WaitCursor.
            return RalteRex.Cursors.WaitCursor;
		}

		/// <summary>
		/// Inverse of FromCursor: each enum member maps to the Windows Forms cursor of the same
		/// name.
		/// </summary>
		internal static System.Windows.Forms.Cursor ToCursor(Cursors cursorType)
		{
			switch (cursorType)
			{
				case RalteRex.Cursors.AppStarting:
					return System.Windows.Forms.Cursors.AppStarting;
				case RalteRex.Cursors.Arrow:
					return System.Windows.Forms.Cursors.Arrow;
				case RalteRex.Cursors.Cross:
					return System.Windows.Forms.Cursors.Cross;
				case RalteRex.Cursors.Default:
					return System.Windows.Forms.Cursors.Default;
				case RalteRex.Cursors.Hand:
					return System.Windows.Forms.Cursors.Hand;
				case RalteRex.Cursors.Help:
					return System.Windows.Forms.Cursors.Help;
				case RalteRex.Cursors.HSplit:
					return System.Windows.Forms.Cursors.HSplit;
				case RalteRex.Cursors.IBeam:
					return System.Windows.Forms.Cursors.IBeam;
				case RalteRex.Cursors.No:
					return System.Windows.Forms.Cursors.No;
				case RalteRex.Cursors.NoMove2D:
					return System.Windows.Forms.Cursors.NoMove2D;
				case RalteRex.Cursors.NoMoveHoriz:
					return System.Windows.Forms.Cursors.NoMoveHoriz;
				case RalteRex.Cursors.NoMoveVert:
					return System.Windows.Forms.Cursors.NoMoveVert;
				case RalteRex.Cursors.PanEast:
					return System.Windows.Forms.Cursors.PanEast;
				case RalteRex.Cursors.PanNE:
					return System.Windows.Forms.Cursors.PanNE;
				case RalteRex.Cursors.PanNorth:
					return System.Windows.Forms.Cursors.PanNorth;
				case RalteRex.Cursors.PanNW:
					return System.Windows.Forms.Cursors.PanNW;
				case RalteRex.Cursors.PanSE:
					return System.Windows.Forms.Cursors.PanSE;
				case RalteRex.Cursors.PanSouth:
					return System.Windows.Forms.Cursors.PanSouth;
				case RalteRex.Cursors.PanSW:
					return System.Windows.Forms.Cursors.PanSW;
				case RalteRex.Cursors.PanWest:
					return System.Windows.Forms.Cursors.PanWest;
				case RalteRex.Cursors.SizeAll:
					return System.Windows.Forms.Cursors.SizeAll;
				case RalteRex.Cursors.SizeNESW:
					return System.Windows.Forms.Cursors.SizeNESW;
				case RalteRex.Cursors.SizeNS:
					return System.Windows.Forms.Cursors.SizeNS;
				case RalteRex.Cursors.SizeNWSE:
					return System.Windows.Forms.Cursors.SizeNWSE;
				case RalteRex.Cursors.SizeWE:
					return System.Windows.Forms.Cursors.SizeWE;
				case RalteRex.Cursors.UpArrow:
					return System.Windows.Forms.Cursors.UpArrow;
				case RalteRex.Cursors.VSplit:
					return System.Windows.Forms.Cursors.VSplit;
				case RalteRex.Cursors.WaitCursor:
					return System.Windows.Forms.Cursors.WaitCursor;
			}
			// Reached only for a numeric value that is not a member of Cursors, such as one passed
			// in from COM, which then gives the default cursor.
			return System.Windows.Forms.Cursors.Default;
		}
	}
}
