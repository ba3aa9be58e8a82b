/*
 * Shows a custom Windows Forms message box that stands in for the standard one. Every public Show
 * and ShowModeless overload ends in its six-argument version. That version re-enters itself on the
 * owner's UI thread when needed, then creates a new instance and hands it to the private
 * ShowDialog. ShowDialog sizes the window from the measured message, the caption, the icon and the
 * button row. SetButtons then places the buttons and picks the accept and cancel buttons, and
 * FormManager shows the form modal or modeless. Static settings are shared by every box and read
 * each time a box is shown, and OnPaint draws the text and rectangle that ShowDialog stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using de.syriRia;
using de.syriRia.Diagnostics;
using Infragistics.Win.Misc;
namespace de.syriRia.Common
{
/// <summary>
/// Formular für die Anzeige der MessageBox von syriRia
/// </summary>
public class MsgBox : Form
{
    #region ShowHandler Delegate

    /// <summary>
    /// Same signature as the six-argument Show, so Control.Invoke can call that overload again on
    /// the owner's thread.
    /// </summary>
    public delegate DialogResult ShowHandler(IWin32Window owner, String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

    #endregion
    
    #region ShowModelessHandler Delegate

    /// <summary>
    /// Same signature as the six-argument ShowModeless; it returns nothing because BeginInvoke does
    /// not wait for the box.
    /// </summary>
    public delegate void ShowModelessHandler(IWin32Window owner, String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

    #endregion

    #region Private Static Attributes

    /// <summary>
    /// Maps an icon kind to the system icon drawn in picIcon. Information, Error, Stop and Warning
    /// share enum values with Asterisk, Hand and Exclamation, so those keys cover them too.
    /// </summary>
    private static Dictionary<MessageBoxIcon, Icon> mIcons;
    private static bool mCenterParent = false;
    private static ContentAlignment mButtonAlignment = ContentAlignment.BottomCenter;
    private static Color mMsgColor = Color.Black;
    private static Font mMsgFont = new Font(FontFamily.GenericSansSerif, 8.25f);
    /// <summary>
    /// Zero, the default, or any negative value makes ShowDialog use the working-area width as the
    /// width limit.
    /// </summary>
    private static int mMaximumWidth = 0;

    #endregion
    
    #region Private Attributes
    /// <summary>
    /// Stored by SetButtons so that Ctrl+C can list the labels of the shown buttons.
    /// </summary>
    private MessageBoxButtons mButtons;
    /// <summary>
    /// Derived from the designer layout in the constructor; Left and Right are the space left and
    /// right of the text, Top is above it, Bottom is between it and the button strip.
    /// </summary>
    private Margins mTextMargins;
    private Margins mButtonMargins;
    /// <summary>
    /// Horizontal gap between neighbouring buttons, used by both GetButtonWidth and SetButtons so
    /// the computed row width matches the placed row.
    /// </summary>
    private int mButtonDist;
    /// <summary>
    /// Set by ShowDialog and used by OnPaint as the area the message is drawn into.
    /// </summary>
    private Rectangle mTextRectangle;
    private String mMessage;
    /// <summary>
    /// The same flags are used for measuring in ShowDialog and drawing in OnPaint, so the drawn
    /// text wraps as it was measured.
    /// </summary>
    private TextFormatFlags mTextFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.ModifyString | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding;
    #endregion

    #region Designer Attributes
    private IContainer components;
    private UltraToolbarsManager ultraToolbarsManager1;
    private UltraToolbarsDockArea _MsgBox_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _MsgBox_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _MsgBox_Toolbars_Dock_Area_Top;
    private UltraToolbarsDockArea _MsgBox_Toolbars_Dock_Area_Bottom;
    private PictureBox picIcon;
    private UltraButton butAbort;
    private UltraButton butNo;
    private UltraButton butYes;
    private UltraButton butOK;
    private UltraButton butCancel;
    private UltraButton butRetry;
    private UltraButton butIgnore;
    private PictureBox picButtons;
    #endregion

    #region ctor, static ctor
    /// <summary>
    /// Fills the shared icon map once, before the first box is created.
    /// </summary>
    static MsgBox()
    {
	mIcons = new Dictionary<MessageBoxIcon, Icon>();
	mIcons.Add(MessageBoxIcon.Asterisk, SystemIcons.Asterisk);
	mIcons.Add(MessageBoxIcon.Hand, SystemIcons.Error);
	mIcons.Add(MessageBoxIcon.Exclamation, SystemIcons.Exclamation);
	// None is kept with a null value; ShowDialog treats a null entry like a missing key and shows
	// no icon.
	mIcons.Add(MessageBoxIcon.None, null);
	mIcons.Add(MessageBoxIcon.Question, SystemIcons.Question);
    }

    /// <summary>
    /// Private: boxes are created only by the static Show and ShowModeless methods, one new
    /// instance per call.
    /// </summary>
    private MsgBox()
    {
	InitializeComponent();

	// Margins takes left, right, top, bottom: the icon's left offset serves as both side margins,
	// and its top offset as the top margin.
	mTextMargins = new Margins(picIcon.Left, picIcon.Left, picIcon.Top, picButtons.Top - picIcon.Bottom);
	// Gap taken from the designer positions, e.g. butYes ending at 100 and butNo starting at 106
	// gives 6.
	mButtonDist = butNo.Left - butYes.Right;
	// Read before ShowDialog resizes the form, so the margins reflect the designer's client size
	// rather than the resized one.
	mButtonMargins = new Margins(butOK.Left, this.ClientRectangle.Width - butNo.Right, butOK.Top - picButtons.Top, this.ClientRectangle.Height - butOK.Bottom);
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// MessageBoxIcons für die MessageBox von syriRia
    /// </summary>
    public static Dictionary<MessageBoxIcon, Icon> Icons
    {
	// Returns the shared dictionary itself, so entries added or replaced through it apply to every
	// later box.
	get
	{
	    return mIcons;
	}
    }

    /// <summary>
    /// True centres each box on its parent; false, the default, centres it on the screen.
    /// </summary>
    public static bool CenterParent
    {
	set
	{
	    mCenterParent = value;
	}
    }

    /// <summary>
    /// Any of the three centre values keeps the row centred.
    /// </summary>
    public static ContentAlignment ButtonAlignment
    {
	set
	{
	    mButtonAlignment = value;
	}
    }

    public static Color MsgColor
    {
	set
	{
	    mMsgColor = value;
	}
    }

    /// <summary>
    /// Also sets the line height used to cut the measured text to whole lines.
    /// </summary>
    public static Font MsgFont
    {
	set
	{
	    mMsgFont = value;
	}
    }

    public static int MaximumWidth
    {
	set
	{
	    mMaximumWidth = value;
	}
    }
    #endregion

    #region Public Static Methods

    /// <summary>
    /// Zeigt ein modeless Fenster an. Prüft vorher, ob eine Invoke nötig ist
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="icon"></param>
    public static void ShowModeless(IWin32Window owner, String msg, String title, MessageBoxIcon icon)
    {
	// Shortcut with only an OK button, which is also the default button.
	ShowModeless(owner, msg, title, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Zeigt ein modeless Fenster an
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="icon"></param>
    public static void ShowModeless(IWin32Window owner, String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
	// A non-null owner must be a Control; when it belongs to another thread, the call is queued on
	// that thread.
	if (owner != null && ((Control)owner).InvokeRequired)
	{
	    ((Control)owner).BeginInvoke(new ShowModelessHandler(ShowModeless), new Object[] { owner, msg, title, buttons, icon, defaultButton });
	    // Returns at once; the queued call creates and shows the box later on the UI thread.
	    return;
	}
    
	MsgBox msgBox = new MsgBox();
	msgBox.ShowDialog(false, owner, msg, title, buttons, icon, defaultButton);
    }

    /// <summary>
    /// Zeigt eine MessageBox ohne Parent an
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static DialogResult Show(String msg)
    {
	// An empty title is later replaced by the product name in ShowDialog.
	return Show(null, msg, "");
    }

    /// <summary>
    /// Zeigt eine MessageBox mit Parent an
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static DialogResult Show(IWin32Window owner, String msg)
    {
	return Show(owner, msg, "");
    }

    /// <summary>
    /// Zeigt eine MessageBox ohne Parent an
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    public static DialogResult Show(String msg, String title)
    {
	return Show(null, msg, title);
    }

    /// <summary>
    /// Zeigt eine MessageBox mit Parent an
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    public static DialogResult Show(IWin32Window owner, String msg, String title)
    {
	// The overloads without buttons use OK, those without an icon use None, and those without a
	// default button use Button1.
	return Show(owner, msg, title, MessageBoxButtons.OK);
    }

    /// <summary>
    /// Zeigt eine MessageBox ohne Parent an
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="buttons"></param>
    /// <returns></returns>
    public static DialogResult Show(String msg, String title, MessageBoxButtons buttons)
    {
	return Show(null, msg, title, buttons, MessageBoxIcon.None);
    }

    /// <summary>
    /// Zeigt eine MessageBox mit Parent an
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="button"></param>
    /// <returns></returns>
    public static DialogResult Show(IWin32Window owner, String msg, String title, MessageBoxButtons buttons)
    {
	return Show(owner, msg, title, buttons, MessageBoxIcon.None);
    }

    /// <summary>
    /// Zeigt eine MessageBox ohne Parent an
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="buttons"></param>
    /// <param name="icon"></param>
    /// <returns></returns>
    public static DialogResult Show(String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
	return Show(null, msg, title, buttons, icon, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Zeigt eine MessageBox mit Parent an
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="button"></param>
    /// <param name="icon"></param>
    /// <returns></returns>
    public static DialogResult Show(IWin32Window owner, String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
	return Show(owner, msg, title, buttons, icon, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Zeigt eine MessageBox ohne Parent an
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="buttons"></param>
    /// <param name="icon"></param>
    /// <param name="defaultButton"></param>
    /// <returns></returns>
    public static DialogResult Show(String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
	return Show(null, msg, title, buttons, icon, defaultButton);
    }
    
    /// <summary>
    /// Zeigt eine MessageBox mit Parent an
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="button"></param>
    /// <param name="icon"></param>
    /// <param name="defaultButton"></param>
    /// <returns></returns>
    public static DialogResult Show(IWin32Window owner, String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
	// Invoke blocks the calling thread until Show returns on the owner's thread; the boxed result
	// is then unboxed.
	if (owner != null && ((Control)owner).InvokeRequired)
	{
	    return (DialogResult)((Control)owner).Invoke(new ShowHandler(Show), new Object[] { owner, msg, title, buttons, icon, defaultButton });
	}

	MsgBox msgBox = new MsgBox();
	return msgBox.ShowDialog(true, owner, msg, title, buttons, icon, defaultButton);
    }
    #endregion

    #region Private Nonstatic Methods

    /// <summary>
    /// zeigt den Dialog an
    /// </summary>
    /// <param name="modal"></param>
    /// <param name="owner"></param>
    /// <param name="msg"></param>
    /// <param name="title"></param>
    /// <param name="buttons"></param>
    /// <param name="icon"></param>
    /// <param name="defaultButton"></param>
    /// <returns></returns>
    private DialogResult ShowDialog(bool modal, IWin32Window owner, String msg, String title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
	DialogResult result = DialogResult.None;

	// A null or empty title falls back to the product name from the customer settings.
	if (String.IsNullOrEmpty(title))
	{
	    title = Utility.CustomerSettings.ProductName;
	}

	this.Text = title;

	// prepare size calculation
	Rectangle thisClientRectangle = this.ClientRectangle;
	int maxWidth = mMaximumWidth > 0 ? mMaximumWidth : SystemInformation.WorkingArea.Width;
	int maxHeight = SystemInformation.WorkingArea.Height;

	// icon and text placement
	int textX = mTextMargins.Left;
	// A key that is missing or mapped to null both lead to the no-icon branch.
	if (mIcons != null && mIcons.ContainsKey(icon) && mIcons[icon] != null)
	{
	    picIcon.Image = mIcons[icon].ToBitmap();
	    picIcon.Size = picIcon.Image.Size;
	    int iconRight = picIcon.Location.X + picIcon.Image.Width;
	    // textX starts at the left margin and then adds the icon's right edge, so the icon-to-text
	    // gap equals the left margin: left 12 plus icon 32 wide gives iconRight 44 and textX 56.
	    textX += iconRight;
	}
	else
	{
	    picIcon.Image = null;
	    // Without an icon the text starts directly at the left margin.
	    picIcon.Size = new Size(0, 0);
	}

	// text size calculation
	mMessage = msg + "\r\n";
	Graphics graphics = this.CreateGraphics();
	// Limits the text and caption to 80 % of the space left on the screen.
	double relScreen = 0.8;
	// Extra width added to the measured title; with a caption height of 23 it is 36.
	int minCaptionWidth = (int)(1.6 * SystemInformation.CaptionHeight);
	// Example: working width 1920, frame 16, textX 56, right margin 12 gives 0.8 × 1836 = 1468.
	int maxTextW = (int)(relScreen * (maxWidth - (this.Width - thisClientRectangle.Width) - textX - mTextMargins.Right));
	int maxTextH = (int)(relScreen * (maxHeight - (this.Height - thisClientRectangle.Height) - mTextMargins.Top - mTextMargins.Bottom - butOK.Height - mButtonMargins.Bottom));
	int maxCaptionWidth = (int)(relScreen * (maxWidth - (this.Width - thisClientRectangle.Width) - minCaptionWidth));
	// Measures the message with word breaks inside the limits; the line break added to mMessage is
	// measured with it.
	Size msgSize = TextRenderer.MeasureText(graphics, mMessage, mMsgFont, new Size(maxTextW, maxTextH), mTextFlags);
	// Cuts the height down to whole lines: a limit of 700 with a 13-pixel font gives 700 / 13 = 53
	// lines, i.e. 689, and taller text is clamped to that.
	msgSize = new Size(msgSize.Width, System.Math.Min(maxTextH / mMsgFont.Height * mMsgFont.Height, msgSize.Height));
	// Width the window needs to show the title on one line in the caption font, plus
	// minCaptionWidth.
	int minTextWidth = TextRenderer.MeasureText(graphics, title, SystemFonts.CaptionFont, new Size(maxCaptionWidth, SystemInformation.CaptionHeight), TextFormatFlags.EndEllipsis | TextFormatFlags.ModifyString | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding).Width + minCaptionWidth;
	this.Text = title;

	// The text top aligns with the icon top.
	mTextRectangle = new Rectangle() { Location = new Point(textX, picIcon.Top), Size = msgSize };
	graphics.Dispose();

	int buttonWidth = GetButtonWidth(buttons);
	int minClientWidth = textX + msgSize.Width + mTextMargins.Right;
	// Example: text needs 300, buttons 160, title 200, so the client is 300 wide; if the title
	// needed 400, the else branch would use max(400, 160 plus both button margins).
	if (minClientWidth > buttonWidth && minClientWidth > minTextWidth)
	{
	    this.Width = minClientWidth + (this.Width - thisClientRectangle.Width);
	}
	else
	{
	    this.Width = System.Math.Max(minTextWidth, buttonWidth + mButtonMargins.Left + mButtonMargins.Right) + (this.Width - thisClientRectangle.Width);
	}
	int picHeight = picIcon.Image != null ? picIcon.Image.Height : 0;
	// The client part is stacked from top to bottom, with the taller of icon and text deciding the
	// middle.
	this.Height = mTextMargins.Top + System.Math.Max(picHeight, mTextRectangle.Height) + mTextMargins.Bottom + mButtonMargins.Top + butOK.Height + mButtonMargins.Bottom;

	// Must follow the sizing, because SetButtons places buttons from the new ClientRectangle.
	SetButtons(buttons, buttonWidth, defaultButton);
	if (mCenterParent)
	{
	    this.StartPosition = FormStartPosition.CenterParent;
	}
	else
	{
	    this.StartPosition = FormStartPosition.CenterScreen;
	}
	if (modal)
	{
	    result = FormManager.ShowModal(this, owner);
	}
	else
	{
	    FormManager.Show(this, owner);
	    // A modeless box never reports the user's choice to the caller.
	    result = DialogResult.None;
	}
	return result;
    }

    /// <summary>
    /// zeichnet den Dialog
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
	base.OnPaint(e);
	try
	{
	    // Any drawing error is logged and does not escape the paint handler.
	    TextRenderer.DrawText(e.Graphics, mMessage, mMsgFont, mTextRectangle, mMsgColor, Color.Transparent, mTextFlags);
	}
	catch (Exception exc)
	{
	    Diagnostics.Verboser.WriteLineError(exc);
	}
    }

    /// <summary>
    /// setzt die Buttons anhand des Enumerators....
    /// </summary>
    /// <param name="buttons"></param>
    /// <param name="buttonWidth"></param>
    /// <param name="defaultButton"></param>
    private void SetButtons(MessageBoxButtons buttons, int buttonWidth, MessageBoxDefaultButton defaultButton)
    {
	// Centred by default. Only the horizontal part of ContentAlignment is used; the row sits at
	// butOK's designer distance from the bottom edge, as it follows the growing box.
	int buttonX = (this.ClientRectangle.Width - buttonWidth) / 2;
	// Only the horizontal part of the alignment matters: Left values use the left button margin.
	if (mButtonAlignment == ContentAlignment.BottomLeft || mButtonAlignment == ContentAlignment.MiddleLeft || mButtonAlignment == ContentAlignment.TopLeft)
	{
	    buttonX = mButtonMargins.Left;
	}
	else if (mButtonAlignment == ContentAlignment.BottomRight || mButtonAlignment == ContentAlignment.MiddleRight || mButtonAlignment == ContentAlignment.TopRight)
	{
	    // Right values keep the right button margin from the client's right edge.
	    buttonX = this.ClientRectangle.Width - buttonWidth - mButtonMargins.Right;
	}

	// Cleared first so that a box without a cancel button ends with CancelButton null, which the
	// check below uses.
	this.CancelButton = null;
	this.AcceptButton = null;

	this.mButtons = buttons;
	UltraButton button1 = null;
	UltraButton button2 = null;
	UltraButton button3 = null;
	switch (buttons)
	{
	    case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
	    {
		button1 = butAbort;
		button2 = butRetry;
		button3 = butIgnore;
		break;
	    }
	    case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
	    {
		button1 = butYes;
		button2 = butNo;
		button3 = butCancel;
		// Esc, and closing the window, answer Cancel.
		this.CancelButton = button3;
		break;
	    }
	    case System.Windows.Forms.MessageBoxButtons.OKCancel:
	    {
		button1 = butOK;
		button2 = butCancel;
		this.CancelButton = button2;
		break;
	    }
	    case System.Windows.Forms.MessageBoxButtons.RetryCancel:
	    {
		button1 = butRetry;
		button2 = butCancel;
		this.CancelButton = button2;
		break;
	    }
	    case System.Windows.Forms.MessageBoxButtons.YesNo:
	    {
		button1 = butYes;
		button2 = butNo;
		break;
	    }
	    // OK, and any other value, shows only the OK button, which also serves as the cancel
	    // button, so Esc answers OK.
	    default:
	    {
		button1 = butOK;
		this.CancelButton = button1;
		break;
	    }
	}

	// With YesNo or AbortRetryIgnore no cancel button is set, so the user must pick a button.
	if (this.CancelButton == null)
	{
	    // disable Closebutton and Close entry in system menu
	    Utility.DisableCloseButton(this);
	}

	if (button1 != null)
	{
	    button1.Visible = true;
	    // The default button stays unset when defaultButton names a button that this layout does
	    // not show.
	    button1.Location = new Point(buttonX, this.ClientRectangle.Height - mButtonMargins.Bottom - butOK.Height);
	    if (defaultButton == MessageBoxDefaultButton.Button1)
	    {
		this.AcceptButton = button1;
	    }
	}

	if (button2 != null)
	{
	    button2.Visible = true;
	    // The second button follows one gap after the first.
	    button2.Location = new Point(buttonX + mButtonDist + button1.Width, button1.Location.Y);
	    if (defaultButton == MessageBoxDefaultButton.Button2)
	    {
		this.AcceptButton = button2;
	    }
	}

	if (button3 != null)
	{
	    button3.Visible = true;
	    // The third position adds button1's width twice, so the row assumes all three buttons
	    // share button1's width.
	    button3.Location = new Point(buttonX + mButtonDist + button1.Width + mButtonDist + button1.Width, button1.Location.Y);
	    if (defaultButton == MessageBoxDefaultButton.Button3)
	    {
		this.AcceptButton = button3;
	    }
	}
	// The focus starts on the default button, so that Enter and Space answer it.
	this.ActiveControl = this.AcceptButton as Control;
    }

    /// <summary>
    /// returns the width of all visible buttons
    /// </summary>
    /// <param name="buttons"></param>
    /// <returns></returns>
    private int GetButtonWidth(MessageBoxButtons buttons)
    {
	// Sums button widths and gaps for each set SetButtons can show; any other value gives 0.
	int width = 0;
	if (buttons == MessageBoxButtons.AbortRetryIgnore)
	{
	    width += butAbort.Width + butRetry.Width + butIgnore.Width + 2 * mButtonDist;
	}
	else if (buttons == MessageBoxButtons.OK)
	{
	    width += butOK.Width;
	}
	else if (buttons == MessageBoxButtons.OKCancel)
	{
	    width += butOK.Width + butCancel.Width + mButtonDist;
	}
	else if (buttons == MessageBoxButtons.RetryCancel)
	{
	    width += butRetry.Width + butCancel.Width + mButtonDist;
	}
	else if (buttons == MessageBoxButtons.YesNo)
	{
	    width += butYes.Width + butNo.Width + mButtonDist;
	}
	else if (buttons == MessageBoxButtons.YesNoCancel)
	{
	    width += butYes.Width + butNo.Width + butCancel.Width + 2 * mButtonDist;
	}
	return width;
    }

    /// <summary>
    /// Returns the localized labels of the shown buttons, separated by spaces, for the Ctrl+C text.
    /// </summary>
    private String ButtonsToString(MessageBoxButtons buttons)
    {
	switch (buttons)
	{
	    case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
	    {
		return String.Format("{0} {1} {2}", ResourceManager.GetResourceString("strAbort"), ResourceManager.GetResourceString("strRetry"), ResourceManager.GetResourceString("strIgnore"));
	    }
	    case System.Windows.Forms.MessageBoxButtons.OKCancel:
	    {
		return String.Format("{0} {1}", ResourceManager.GetResourceString("strOK"), ResourceManager.GetResourceString("strCancel"));
	    }
	    case System.Windows.Forms.MessageBoxButtons.RetryCancel:
	    {
		return String.Format("{0} {1}", ResourceManager.GetResourceString("strRetry"), ResourceManager.GetResourceString("strCancel"));
	    }
	    case System.Windows.Forms.MessageBoxButtons.YesNo:
	    {
		return String.Format("{0} {1}", ResourceManager.GetResourceString("strYes"), ResourceManager.GetResourceString("strNo"));
	    }
	    case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
	    {
		return String.Format("{0} {1} {2}", ResourceManager.GetResourceString("strYes"), ResourceManager.GetResourceString("strNo"), ResourceManager.GetResourceString("strCancel"));
	    }
	    default:
	    {
		// The OK-only case reads the label from the typed resource class instead of
		// ResourceManager.
		return String.Format("{0}", Resources.strings.strOK);
	    }
	}
    }
    #endregion

    #region Overridden Methods

    protected override void OnShown(EventArgs e)
    {
	base.OnShown(e);
	// Raises the box once it is visible, so it does not open behind other windows.
	Utility.BringToFront(this);
    }

    /// <summary>
    /// Receives keys first because InitializeComponent sets KeyPreview.
    /// </summary>
    private void MsgBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
	if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
	{
	    // Ctrl+C copies the title, the message and the button labels, each block framed by this
	    // dashed line.
	    String hr = "---------------------------";
	    StringBuilder sb = new StringBuilder();
	    sb.AppendLine(hr);
	    sb.AppendLine(this.Text);
	    sb.AppendLine(hr);
	    // Removes the line break ShowDialog appended, together with any other leading or trailing
	    // CR and LF.
	    sb.AppendLine(mMessage.Trim(new char[] { '\r', '\n' }));
	    sb.AppendLine(hr);
	    sb.AppendLine(ButtonsToString(this.mButtons));
	    sb.AppendLine(hr);
	    Clipboard.SetText(sb.ToString());
	}
	else if (e.KeyCode == Keys.Space && this.AcceptButton != null)
	{
	    // Space clicks the default button even when the focus is on another control.
	    this.AcceptButton.PerformClick();
	}
    }

    protected override void OnClosed(EventArgs e)
    {
	base.OnClosed(e);
    }

    private void MsgBox_FormClosing(object sender, FormClosingEventArgs e)
    {
	// Closing by the close box or Alt+F4 returns the cancel button's result, for example OK for an
	// OK-only box. A button's own answer stays: Mono reports its close as UserClosing too.
	if (e.CloseReason == CloseReason.UserClosing && (this.DialogResult == DialogResult.None || this.DialogResult == DialogResult.Cancel))
	{
	    // Only an UltraButton cancel button supplies a result; otherwise the result set by the
	    // form stays.
	    if (this.CancelButton != null && this.CancelButton is UltraButton)
	    {
		// For an OK-only box this is OK, for OKCancel it is Cancel.
		this.DialogResult = ((UltraButton)this.CancelButton).DialogResult;
	    }
	}
    }

    #endregion

    #region Designer

    /// <summary>
    /// Disposes the designer container, which holds the toolbars manager.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
	if (disposing && components != null)
	{
	    components.Dispose();
	}
	base.Dispose(disposing);
    }

    /// <summary>
    /// Layout comes from the form's resources; the constructor reads the resulting control
    /// positions for its margins, so moving controls here changes the box's spacing.
    /// </summary>
    private void InitializeComponent()
    {
	this.components = new Container();
	ComponentResourceManager resources = new ComponentResourceManager(typeof(MsgBox));
	this.picIcon = new PictureBox();
	this.butAbort = new UltraButton();
	this.butYes = new UltraButton();
	this.butNo = new UltraButton();
	this.butIgnore = new UltraButton();
	this.butRetry = new UltraButton();
	this.butCancel = new UltraButton();
	this.butOK = new UltraButton();
	this.picButtons = new PictureBox();
	this._MsgBox_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
	this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
	this._MsgBox_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
	this._MsgBox_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
	this._MsgBox_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
	((ISupportInitialize)(this.picIcon)).BeginInit();
	((ISupportInitialize)(this.picButtons)).BeginInit();
	((ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
	this.SuspendLayout();
	// 
	// picIcon
	// 
	this.picIcon.BackColor = Color.Transparent;
	resources.ApplyResources(this.picIcon, "picIcon");
	this.picIcon.Name = "picIcon";
	this.picIcon.TabStop = false;
	// 
	// butAbort
	// 
	resources.ApplyResources(this.butAbort, "butAbort");
	this.butAbort.DialogResult = DialogResult.Abort;
	this.butAbort.Name = "butAbort";
	// 
	// butYes
	// 
	resources.ApplyResources(this.butYes, "butYes");
	this.butYes.DialogResult = DialogResult.Yes;
	this.butYes.Name = "butYes";
	// 
	// butNo
	// 
	resources.ApplyResources(this.butNo, "butNo");
	this.butNo.DialogResult = DialogResult.No;
	this.butNo.Name = "butNo";
	// 
	// butIgnore
	// 
	resources.ApplyResources(this.butIgnore, "butIgnore");
	this.butIgnore.DialogResult = DialogResult.Ignore;
	this.butIgnore.Name = "butIgnore";
	// 
	// butRetry
	// 
	resources.ApplyResources(this.butRetry, "butRetry");
	this.butRetry.DialogResult = DialogResult.Retry;
	this.butRetry.Name = "butRetry";
	// 
	// butCancel
	// 
	resources.ApplyResources(this.butCancel, "butCancel");
	this.butCancel.DialogResult = DialogResult.Cancel;
	this.butCancel.Name = "butCancel";
	// 
	// butOK
	// 
	resources.ApplyResources(this.butOK, "butOK");
	this.butOK.DialogResult = DialogResult.OK;
	this.butOK.Name = "butOK";
	// 
	// picButtons
	// 
	this.picButtons.BackColor = Color.WhiteSmoke;
	resources.ApplyResources(this.picButtons, "picButtons");
	this.picButtons.Name = "picButtons";
	this.picButtons.TabStop = false;
	// 
	// _MsgBox_Toolbars_Dock_Area_Left
	// 
	this._MsgBox_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
	this._MsgBox_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
	this._MsgBox_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
	this._MsgBox_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
	this._MsgBox_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
	resources.ApplyResources(this._MsgBox_Toolbars_Dock_Area_Left, "_MsgBox_Toolbars_Dock_Area_Left");
	this._MsgBox_Toolbars_Dock_Area_Left.Name = "_MsgBox_Toolbars_Dock_Area_Left";
	this._MsgBox_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
	// 
	// ultraToolbarsManager1
	// 
	this.ultraToolbarsManager1.DesignerFlags = 0;
	this.ultraToolbarsManager1.DockWithinContainer = this;
	this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
	this.ultraToolbarsManager1.FormDisplayStyle = FormDisplayStyle.RoundedSizable;
	this.ultraToolbarsManager1.Office2007UICompatibility = false;
	this.ultraToolbarsManager1.Ribbon.ApplicationMenu.Visible = false;
	this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Visible = false;
	this.ultraToolbarsManager1.Ribbon.Visible = true;
	// 
	// _MsgBox_Toolbars_Dock_Area_Right
	// 
	this._MsgBox_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
	this._MsgBox_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
	this._MsgBox_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
	this._MsgBox_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
	this._MsgBox_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
	resources.ApplyResources(this._MsgBox_Toolbars_Dock_Area_Right, "_MsgBox_Toolbars_Dock_Area_Right");
	this._MsgBox_Toolbars_Dock_Area_Right.Name = "_MsgBox_Toolbars_Dock_Area_Right";
	this._MsgBox_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
	// 
	// _MsgBox_Toolbars_Dock_Area_Top
	// 
	this._MsgBox_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
	this._MsgBox_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
	this._MsgBox_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
	this._MsgBox_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
	resources.ApplyResources(this._MsgBox_Toolbars_Dock_Area_Top, "_MsgBox_Toolbars_Dock_Area_Top");
	this._MsgBox_Toolbars_Dock_Area_Top.Name = "_MsgBox_Toolbars_Dock_Area_Top";
	this._MsgBox_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
	// 
	// _MsgBox_Toolbars_Dock_Area_Bottom
	// 
	this._MsgBox_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
	this._MsgBox_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
	this._MsgBox_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
	this._MsgBox_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
	this._MsgBox_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
	resources.ApplyResources(this._MsgBox_Toolbars_Dock_Area_Bottom, "_MsgBox_Toolbars_Dock_Area_Bottom");
	this._MsgBox_Toolbars_Dock_Area_Bottom.Name = "_MsgBox_Toolbars_Dock_Area_Bottom";
	this._MsgBox_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
	// 
	// MsgBox
	// 
	this.AutoScaleMode = AutoScaleMode.None;
	this.BackColor = Color.White;
	resources.ApplyResources(this, "$this");
	this.Controls.Add(this.picIcon);
	this.Controls.Add(this.butRetry);
	this.Controls.Add(this.butIgnore);
	this.Controls.Add(this.butNo);
	this.Controls.Add(this.butYes);
	this.Controls.Add(this.butAbort);
	this.Controls.Add(this.butCancel);
	this.Controls.Add(this.butOK);
	this.Controls.Add(this.picButtons);
	this.Controls.Add(this._MsgBox_Toolbars_Dock_Area_Left);
	this.Controls.Add(this._MsgBox_Toolbars_Dock_Area_Right);
	this.Controls.Add(this._MsgBox_Toolbars_Dock_Area_Top);
	this.Controls.Add(this._MsgBox_Toolbars_Dock_Area_Bottom);
	this.FormBorderStyle = FormBorderStyle.FixedDialog;
	this.KeyPreview = true;
	this.MaximizeBox = false;
	this.MinimizeBox = false;
	this.Name = "MsgBox";
	this.ShowIcon = false;
	this.FormClosing += new FormClosingEventHandler(this.MsgBox_FormClosing);
	this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.MsgBox_PreviewKeyDown);
	((ISupportInitialize)(this.picIcon)).EndInit();
	((ISupportInitialize)(this.picButtons)).EndInit();
	((ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
	this.ResumeLayout(false);
    }

    #endregion
}
}
