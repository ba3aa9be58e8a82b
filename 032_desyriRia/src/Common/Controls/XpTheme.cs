using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace de.syriRia.Common.Controls
{
	/////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Provides a collection of theme API wrappers.
	/// </summary>
	public sealed class XpThemeApi
	{
		#region Dll Imports
		[DllImport("uxtheme.dll")]
		public static extern int IsThemeActive();
		[DllImport("uxtheme.dll")]
		public static extern IntPtr OpenThemeData(IntPtr hWnd, [MarshalAs(UnmanagedType.LPTStr)]string classList);
		[DllImport("uxtheme.dll")]
		public static extern void CloseThemeData(IntPtr hTheme);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeBackground(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref RECT rect, ref RECT clipRect);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeEdge(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref RECT destRect, uint edge, uint flags, ref RECT contentRect);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeIcon(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref RECT rect, IntPtr hIml, int imageIndex);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeText(IntPtr hTheme, IntPtr hDC, int partId, int stateId, [MarshalAs(UnmanagedType.LPTStr)]string text, int charCount, uint textFlags, uint textFlags2, ref RECT rect);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeParentBackground(IntPtr hWnd, IntPtr hDC, ref RECT rect);
		[DllImport("uxtheme.dll")]
		public static extern void SetWindowTheme(IntPtr hWnd, string subAppName, string subIdList);
		#endregion

		#region Help Methods
		/// <summary>
		/// Converts a content alignment value into a combination of text alignment formatting values.
		/// </summary>
		/// <param name="alignment">The content align value to convert.</param>
		/// <returns>a value representing a combination of the text format to convert.</returns>
		public static FormatValues FormatValueAlignment(ContentAlignment alignment)
		{
            switch(alignment) 
            {
				case System.Drawing.ContentAlignment.BottomCenter:
                    return FormatValues.Center | FormatValues.Bottom | FormatValues.SingleLine;
				case System.Drawing.ContentAlignment.BottomLeft:
                    return FormatValues.Left | FormatValues.Bottom | FormatValues.SingleLine;			
				case System.Drawing.ContentAlignment.BottomRight:
                    return FormatValues.Right | FormatValues.Bottom | FormatValues.SingleLine;			
				case System.Drawing.ContentAlignment.MiddleLeft:
                    return FormatValues.Left | FormatValues.VCenter | FormatValues.SingleLine;			
				case System.Drawing.ContentAlignment.MiddleRight:
                    return FormatValues.Right | FormatValues.VCenter | FormatValues.SingleLine;			
				case System.Drawing.ContentAlignment.TopCenter:
                    return FormatValues.Center | FormatValues.Top | FormatValues.SingleLine;
				case System.Drawing.ContentAlignment.TopLeft:
                    // TopLeft returns only SingleLine because left and top alignment are the zero
                    // values of the format flags.
                    return FormatValues.SingleLine;		
				case System.Drawing.ContentAlignment.TopRight:
                    return FormatValues.Right | FormatValues.Top | FormatValues.SingleLine;			
				// Any alignment not listed, MiddleCenter included, is centred both ways without
				// SingleLine.
				default:
                    return FormatValues.Center | FormatValues.VCenter;		
            }
		}

		#endregion
	} //end class XpThemeApi

	#region Figuren
	/// <summary>
	/// The RECT structure defines the coordinates of the upper-left and lower-right corners of a rectangle.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct RECT
	{
		/// <summary>
		/// Explicit offsets 0, 4, 8 and 12 give the native left, top, right, bottom layout that the
		/// uxtheme calls read by reference.
		/// </summary>
		[FieldOffset(0)]
		public int Left;
		[FieldOffset(4)]
		public int Top;
		[FieldOffset(8)]
		public int Right;
		[FieldOffset(12)]
		public int Bottom;

		/// <summary>
		/// Creates a new RECT with the specified parameters.
		/// </summary>
		/// <param name="left">The left most X position of the rectangle.</param>
		/// <param name="top">The top most Y position of the rectangle.</param>
		/// <param name="right">The right most X position of the rectangle.</param>
		/// <param name="bottom">The bottom most Y position of the rectangle.</param>
		public RECT(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		/// <summary>
		/// Creates a new RECT with a specific size.
		/// </summary>
		/// <param name="rect">A rectangle that represents the window.</param>
		public RECT(Rectangle rect)
		{
			Left = rect.Left;
			Top = rect.Top;
			Right = rect.Right;
			Bottom = rect.Bottom;
		}

		/// <summary>
		/// Converts a RECT value into a Rectangle structure.
		/// </summary>
		/// <returns>Returns a rectangle representing the same bounds as the RECT.</returns>
		public Rectangle ToRectangle()
		{
			// The third and fourth arguments are Right and Bottom - 1, although Rectangle takes
			// width and height, so the result only matches the RECT bounds when Left and Top are
			// 0.
			return new Rectangle(Left, Top, Right, Bottom - 1);
		}
	}
	#endregion

	/// <summary>
	/// Steuerelement, das mit dem aktuellen XP-Thema gezeichnet wird.
	/// </summary>
	public class XpThemeControl : UserControl
	{
		#region Felder
		protected XpThemes mTheme;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Eigenschaften
        /// <summary>
        /// Ruft die Art des Elements ab oder legt sie fest.
        /// </summary>
		[Category("Settings"), Description("A theme class used to draw the control."), DefaultValue(ThemeClasses.Header)]
		public string ItemType
		{
			get
			{
				return mItemType;
			}
			set 
			{
				if (value != mItemType)
				{
					mItemType = value;
					// A new XpThemes is opened for the new class, and the previous one is not
					// disposed here. On an incompatible OS none is opened (see OnPaint).
					mTheme = XpThemes.IsCompatibleOS ? new XpThemes(this, mItemType) : null;
					Invalidate();
				}
			}
		}

        /// <summary>
        /// Ruft die Elementnummer ab oder legt sie fest.
        /// </summary>
		[Category("Settings"), Description("Particel within the theme class."), DefaultValue(1)]
		public int ItemPart
		{
			get
			{
				return mItemPart;
			}
			set
			{
				if (value != mItemPart)
				{
					mItemPart = value;
					Invalidate();
				}
			}
		}

        /// <summary>
        /// Ruft den aktuellen Zustand ab.
        /// </summary>
		protected States CurrentState
		{
			get
			{
				// Disabled overrides any hover or press state kept in mCurrentState, so a disabled
				// control always paints as disabled.
				if (!Enabled)
					return States.Disabled;
				return mCurrentState;
			}
		}
		#endregion

		#region Konstruktor, Destruktor
        /// <summary>
        /// Der Konstruktor dieser Klasse.
        /// </summary>
		public XpThemeControl()
		{
			// UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint, and
			// ResizeRedraw repaints the whole control after every resize.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			InitializeComponent();
		}

        /// <summary>
        /// Wird aufgerufen, wenn die Nutzung der Ressourcen bereinigt wird.
        /// </summary>
        /// <param name="disposing"><c>true</c>, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls <c>false</c>.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// XpThemeControl
			// 
			this.Name = "XpThemeControl";
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Ereignisbehandlung
		protected States mCurrentState = States.Normal;
		protected string mItemType = ThemeClasses.Header;
		protected int mItemPart = 1;

		public delegate void UserPaintNonXpHandler(object sender, UserPaintNonXpEventArgs e);
		public event UserPaintNonXpHandler UserPaintNonXp;

        /// <summary>
        /// Berücksichtigt, dass sich der Mauszeiger über dem Steuerelement befindet.
        /// </summary>
        /// <param name="e">Ein <see cref="EventArgs"/> mit den Daten des Ereignisses.</param>
        protected override void OnMouseEnter(EventArgs e)
		{
			mCurrentState = States.Hot;
			// Refresh repaints at once so the hot state shows before base raises MouseEnter to
			// subscribers.
			Refresh();
			base.OnMouseEnter (e);
		}

        /// <summary>
        /// Berücksichtigt, dass sich der Mauszeiger nicht mehr über dem Steuerelement befindet.
        /// </summary>
        /// <param name="e">Ein <see cref="EventArgs"/> mit den Daten des Ereignisses.</param>
        protected override void OnMouseLeave(EventArgs e)
		{
			mCurrentState = States.Normal;
			Refresh();
			base.OnMouseLeave(e);
		}

        /// <summary>
        /// Berücksichtigt, dass sich der Mauszeiger über dem Steuerelement befindet und eine Maustaste gedrückt wird.
        /// </summary>
        /// <param name="e">Ein <see cref="MouseEventArgs"/> mit den Daten des Ereignisses.</param>
        protected override void OnMouseDown(MouseEventArgs e)
		{
			mCurrentState = States.Pressed;
			Refresh();
			base.OnMouseDown(e);
		}

        /// <summary>
        /// Berücksichtigt, dass sich der Mauszeiger über dem Steuerelement befindet und eine Maustaste losgelassen wird.
        /// </summary>
        /// <param name="e">Ein <see cref="MouseEventArgs"/> mit den Daten des Ereignisses.</param>
        protected override void OnMouseUp(MouseEventArgs e)
		{
			// After release the state returns to Normal, not Hot, even while the pointer is still
			// over the control.
			mCurrentState = States.Normal;
			Refresh();
			base.OnMouseUp(e);
		}

        /// <summary>
        /// Zeichnet das Steuerelement.
        /// </summary>
        /// <param name="pe">Ein <see cref="PaintEventArgs"/> mit den Daten des Ereignisses.</param>
        protected override void OnPaint(PaintEventArgs pe)
		{
			try
			{
                // On an incompatible OS no XpThemes is created, because its constructor would
                // throw, and painting goes straight to the UserPaintNonXp event.
                if (XpThemes.IsCompatibleOS)
                {
                    // The theme is created lazily so a handle exists by the time OpenThemeData is
                    // called.
                    if (mTheme == null)
                        mTheme = new XpThemes(this, mItemType);
                    if (mTheme.Active)
                    {
                        mTheme.DrawBackground(pe.Graphics, mItemPart, CurrentState, this.ClientRectangle);
                        // Return here so a themed paint does not also raise UserPaintNonXp.
                        return;
                    }
                }
                this.OnUserPaintNonXp(new UserPaintNonXpEventArgs(pe.Graphics, CurrentState));
			}
            catch (Exception x)
            {
                // Painting errors are logged and swallowed so one failed paint does not end the
                // message loop.
                de.syriRia.Diagnostics.Verboser.WriteLineError(x);
            }
		}

		/// <summary>
		/// Subclasses can override this to draw the classic look; by default it only raises
		/// UserPaintNonXp when there are subscribers.
		/// </summary>
		protected virtual void OnUserPaintNonXp(UserPaintNonXpEventArgs args)
		{
			if(UserPaintNonXp != null)
				UserPaintNonXp(this,args);
		}
		#endregion
	} //End Class XpThemeControl

	#region UserPaintNonXpEventArgs Class

	public class UserPaintNonXpEventArgs : EventArgs
	{
		public readonly Graphics Graphics;
		public readonly States CurrentState;

		public UserPaintNonXpEventArgs(Graphics g, States currentState)
		{
			Graphics = g;
			CurrentState = currentState;
		}
	} //End Class UserPaintNonXpEventArgs
	#endregion

	public class XpThemes : IDisposable
	{
		#region Felder
		private System.Windows.Forms.Control mOwner;
		private IntPtr mThemeHandle;		// Handle of current theme
		private string mClassName;			// Class name of the theme
		/// <summary>
		/// 5.1.2600.0 is the lowest OS version accepted by IsCompatibleOS.
		/// </summary>
		private static Version mMinVersion = new Version("5.1.2600.0");
		/// <summary>
		/// x1 and x2 are handed unchanged to DrawThemeEdge as its edge and flags arguments.
		/// </summary>
		private uint x1=6;					// X1 constant for the VisualStyle engine
		private uint x2=15;					// X2 constant for the VisualStyle engine
		#endregion

		#region Eigenschaften
        /// <summary>
        /// Ruft einen Wert ab, der anzeigt, ob der Gültigkeitsbereich aktiv ist.
        /// </summary>
		public bool Active
		{
			get
			{
				// Visual styles can be switched on or off at runtime, so this is checked on every
				// call, not cached.
				bool active = XpThemeApi.IsThemeActive() == 1;
				// When styles are off the handle is only set to zero and is not closed; when they
				// come back on, theme data is opened again for the same class.
				if(!active && mThemeHandle != IntPtr.Zero)
					mThemeHandle = IntPtr.Zero;
				else if(active && mThemeHandle == IntPtr.Zero)
					mThemeHandle = XpThemeApi.OpenThemeData(mOwner.Handle, mClassName);
				return(active);
			}
		}

        /// <summary>
        /// Ruft einen Wert ab, der ob das Betriebssystem XP ist (kompatibel) 
        /// </summary>
        public static bool IsCompatibleOS
        {
            get
            {
                /*
                 * Compare the current version number with 5.1.2600.0 (XP). If the current version
                 * is greater than XP and the platform is Windows NT then it should be compatible
                 * with today's API wrapper.
                 */

                return(Environment.OSVersion.Version >= mMinVersion && Environment.OSVersion.Platform == PlatformID.Win32NT);
            }

        }
		#endregion

		#region Konstruktor, Destruktor
        /// <summary>
        /// Der Konstruktor dieser Klasse.
        /// </summary>
        /// <param name="owner">Das Steuerelement mit dem Thema.</param>
        /// <param name="className">Die Klasse der darzustellenden Themenkomponente.</param>
		public XpThemes(System.Windows.Forms.Control owner, string className)
		{
			// Check before touching the owner so unsupported systems fail before any native call
			// is made.
			if(!IsCompatibleOS)
				throw new NotSupportedException("Operating system not supported.");
			
            mOwner = owner;
			mClassName=className;

			// Open the current theme data for the requested class
			mThemeHandle = XpThemeApi.OpenThemeData(mOwner.Handle, mClassName);
		}

        /// <summary>
        /// Zeichnet den Hintergrund des Themas.
        /// </summary>
        /// <param name="g"><see cref="Graphics"/> das auf dem Zeichenbereich des Steuerelementes gezeichnet wird.</param>
        /// <param name="state">Status des Themas.</param>
        /// <param name="rect">Position und Größe der darzustellenden Komponente.</param>
        /// <returns><c>true</c> wenn kein Fehler aufgetreten ist.</returns>
		public bool DrawBackground(Graphics g, States state, Rectangle rect)
		{
			// Defaults to part 1.
			return DrawBackground(g,1,state,rect);
		}

        /// <summary>
        /// Zeichnet den Hintergrund des Themas.
        /// </summary>
        /// <param name="g"><see cref="Graphics"/> das auf dem Zeichenbereich des Steuerelementes gezeichnet wird.</param>
        /// <param name="part">Nummer der darzustellenden Komponente </param>
        /// <param name="state">Status des Themas.</param>
        /// <param name="rect">Position und Größe der darzustellenden Komponente.</param>
        /// <returns><c>true</c> wenn kein Fehler aufgetreten ist.</returns>
		public bool DrawBackground(Graphics g, int part, States state, Rectangle rect)
		{
			IntPtr hDC = IntPtr.Zero;
			bool themed = false;
			if(Active)
			{
				try
				{
					hDC = g.GetHdc();
					// RECT takes right and bottom edges, so Right and Bottom are passed rather
					// than Width and Height.
					RECT tRect = new RECT(rect.X,rect.Y,rect.Right,rect.Bottom);
					// The same rectangle is passed as the clip rectangle, so drawing stays inside
					// it.
					XpThemeApi.DrawThemeBackground(mThemeHandle, hDC, part, (int)state, ref tRect, ref tRect);
					themed = true;
				}
				finally
				{
					// The HDC must be released even when the native call throws, or later GDI+
					// calls on g fail while it is held.
					if(hDC != IntPtr.Zero)
						g.ReleaseHdc(hDC);
				}
			}
			return(themed);
		}

        /// <summary>
        /// Zeichnet Text des Themas.
        /// </summary>
        /// <param name="g"><see cref="Graphics"/> das auf dem Zeichenbereich des Steuerelementes gezeichnet wird.</param>
        /// <param name="part">Nummer der darzustellenden Komponente </param>
        /// <param name="state">Status des Themas.</param>
        /// <param name="rect">Position und Größe der darzustellenden Komponente.</param>
        /// <param name="text">Darzustellender Text.</param>
        /// <param name="align">Ausrichtung des Textes.</param>
        /// <returns><c>true</c> wenn kein Fehler aufgetreten ist.</returns>
		public bool DrawText(Graphics g, int part, States state, Rectangle rect, string text, ContentAlignment align)
		{
			bool ret_val = false;
			if(Active)
				ret_val = DrawText(g,part,state,rect,text,align,FormatValues.WordEllipses);
			return(ret_val);
		}

        /// <summary>
        /// Zeichnet Text des Themas.
        /// </summary>
        /// <param name="g"><see cref="Graphics"/> das auf dem Zeichenbereich des Steuerelementes gezeichnet wird.</param>
        /// <param name="part">Nummer der darzustellenden Komponente </param>
        /// <param name="state">Status des Themas.</param>
        /// <param name="rect">Position und Größe der darzustellenden Komponente.</param>
        /// <param name="text">Darzustellender Text.</param>
        /// <param name="align">Ausrichtung des Textes.</param>
        /// <param name="format">Textformat.</param>
        /// <returns><c>true</c> wenn kein Fehler aufgetreten ist.</returns>
		public bool DrawText(Graphics g, int part, States state, Rectangle rect, string text, ContentAlignment align, FormatValues format)
		{
			bool themed = false;
			if(Active)
			{
				IntPtr hDC = IntPtr.Zero;
				try
				{
					hDC = g.GetHdc();

					// Shrink the rectangle just a couple pixels to make the text look nicer.
					RECT tRect = new RECT(rect.X+3,rect.Y+2,rect.Right-3,rect.Bottom-2);

					// Convert the ContentAlignment value to the TextFormatFlags value
					format = XpThemeApi.FormatValueAlignment(align) | format;

					// A count of -1 makes the API measure the text up to its terminating null.
					XpThemeApi.DrawThemeText(mThemeHandle, hDC, part, (int)state, text, -1, (uint)format, 0, ref tRect);
					themed = true;
				}
				finally
				{
					if(hDC != IntPtr.Zero)
						g.ReleaseHdc(hDC);
				}
			}
			return(themed);
		}

		/// <summary>
		/// Draw border of the theme.
		/// </summary>
		/// <param name="g">Graphics on which the border is drawn.</param>
		/// <param name="part">Number of the control</param>
		/// <param name="state">Status of the theme</param>
		/// <param name="rect">Position and size of the component</param>
		/// <returns>Return <c>true</c> if no error has occurred</returns>
		public bool DrawEdge(Graphics g, int part, States state, Rectangle rect)
		{
			IntPtr hDC = IntPtr.Zero;
			bool themed = false;
			if(Active)
			{
				try
				{
					hDC = g.GetHdc();
					RECT tRect = new RECT(rect.X,rect.Y,rect.Right,rect.Bottom);
					XpThemeApi.DrawThemeEdge(mThemeHandle, hDC, part, (int)state, ref tRect, x1, x2, ref tRect);
					themed = true;
				}
				finally
				{
					if(hDC != IntPtr.Zero)
						g.ReleaseHdc(hDC);
				}
			}
			return(themed);
		}
		#endregion

		#region Destruktor
        /// <summary>
        /// Gibt den Ressourcen dieser Instanz frei.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Gibt den Ressourcen dieser Instanz frei.
        /// </summary>
        /// <param name="disposing"><c>true</c> wenn Ressourcen gelöscht werden müssen; andernfalls <c>false</c>.</param>
		public void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only a handle that is still open is closed, so a zero handle from inactive
				// styles is skipped.
				if (mThemeHandle != IntPtr.Zero)
					XpThemeApi.CloseThemeData(mThemeHandle);
			}
		}

        /// <summary>
        /// Behandelt Änderungen am ThemesManager.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignisses.</param>
        /// <param name="e">Die Daten des Ereignisses.</param>
		private void XpThemes_ActiveThemeChanged(object sender, EventArgs e)
		{
			if (mThemeHandle != IntPtr.Zero)
				XpThemeApi.CloseThemeData(mThemeHandle);
			// Zeroing the handle makes Active reopen theme data the next time it is read.
			mThemeHandle = IntPtr.Zero;
		}
		#endregion
	} //End Class XpThemes

	#region Theme Class Helper Class
    /// <summary>
    /// Stellt Konstanten für die verschiedenen möglichen XPThemes zur Verfügung.
    /// </summary>
	public class ThemeClasses
	{
        /// <summary>
        /// Instanziiert diese Klasse.
        /// </summary>
		public ThemeClasses()
		{
		}
		/// <summary> Damit werden im XP Design alle Header (Überschriften) gezeichnet</summary>
		public const string Header = "Header";
        /// <summary> Damit werden im XP Design alle Textboxen gezeichnet</summary>
        public const string TextBox = "Edit";
        /// <summary> Damit werden im XP Design alle NumericUpDowns gezeichnet</summary>
		public const string Spin = "Spin";
	}
	#endregion
} //End Project Namespace
