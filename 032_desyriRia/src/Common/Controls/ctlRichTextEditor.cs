/*
 * Wraps a RichTextBox and an Infragistics toolbar into one rich-text editing control with font,
 * size, colour, style, alignment, undo/redo and clipboard tools. Toolbar drop-down close-ups and
 * tool clicks call ChangeFont, ChangeFontStyle, ChangeFontSize and ChangeFontColor. Each of these
 * either reformats the whole box (SingleStyle), changes the caret or a single-font selection
 * directly, or rewrites a multi-character selection one character at a time in the hidden rtbTemp
 * and copies its RTF back. Every selection change runs UpdateToolbar, which reads GetFontDetails
 * and sets the tool states while the ToolClick handler is detached. Init must run after
 * InitializeComponent, because it looks up tools by key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using de.syriRia.Windows;

using Infragistics.Win.UltraWinToolbars;



namespace de.syriRia.Common.Controls
{
	/// <summary>
	///    Der RichTextEditor.
	/// </summary>
	public class ctlRichTextEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Rich-edit messages used by ChangeTextProperties to read the control's event mask before
		/// the per-character loop and write it back afterwards.
		/// </summary>
		private const uint EM_GETEVENTMASK = 0x043B;
		private const uint EM_SETEVENTMASK = 0x0445;

		private System.Windows.Forms.RichTextBox rtb1;
        
		private System.Windows.Forms.ImageList imgList1;
		private System.Windows.Forms.OpenFileDialog ofd1;
		private System.Windows.Forms.SaveFileDialog sfd1;

		private System.ComponentModel.IContainer components;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _ctlRichTextEditor_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ctlRichTextEditor_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ctlRichTextEditor_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ctlRichTextEditor_Toolbars_Dock_Area_Bottom;

		/// <summary>
		/// Off-screen helper box that is never added to Controls. It receives rtb1's SelectedRtf,
		/// is formatted character by character, and its RTF replaces the selection in one step.
		/// ChangeFontStyle, ChangeFontSize, ChangeFontColor and GetFontDetails all overwrite its
		/// content on each call.
		/// </summary>
		private RichTextBox rtbTemp = new RichTextBox();	// Temporäre richtextBox für Formatänderung

		/// <summary>
		/// Painted onto the colour button by SetColorButtons and reapplied when the button part of
		/// the textColor tool is clicked; mPreviousBackColor plays the same role for the
		/// background.
		/// </summary>
		private Color mPreviousTextColor;	// Letzte verwendete TextColor
		private Color mPreviousBackColor;	// Letzte verwendete BackgroundColor
		/// <summary>
		/// Last family that ChangeFont accepted; FontChanged puts it back on the toolbar when a
		/// family fails.
		/// </summary>
		private string mSelectedFont = "Microsoft Sans Serif";

		public ctlRichTextEditor()
		{
			// Init reads tools from ultraToolbarsManager1 and colours from rtb1, so both must
			// exist first.
			InitializeComponent();
			Init();
		}	// public RichTextEditor


		#region Init / Iniiale Werte
		/// <summary>
		///    Sets starting values
		/// </summary>
		private void Init()
		{
			// The caret's colours when the control is created become the first swatch colours.
			mPreviousTextColor = rtb1.SelectionColor;	// Aktuelle Farbe speichern
			mPreviousBackColor = rtb1.SelectionBackColor;

			// Döfaults für Font
			FontListTool tlsFonts = (FontListTool)this.ultraToolbarsManager1.Tools["font"];
			tlsFonts.Value = mSelectedFont;
			// The font is applied when the drop-down closes, not on every change of the list
			// value.
			tlsFonts.AfterToolCloseup +=new ToolDropdownEventHandler(ctlRichTextEditor_FontChanged);

			// Defaults für Fontsize
			float[] fonts = {8,9,10,11,12,14,16,18,20,22,24,26,28,36,48,72};
			// Adds the 16 sizes as floats; ctlRichTextEditor_FontSizeChanged later unboxes the
			// picked value as float.
			for(int i=0; i<fonts.Length; i++)
				((ComboBoxTool)this.ultraToolbarsManager1.Tools["fontSize"]).ValueList.ValueListItems.Add(fonts[i]);
			((ComboBoxTool)ultraToolbarsManager1.Tools["fontSize"]).Value = 10; // Default Font size 10
			((ComboBoxTool)ultraToolbarsManager1.Tools["fontSize"]).AfterToolCloseup +=new ToolDropdownEventHandler(ctlRichTextEditor_FontSizeChanged);

			rtb1.Font = new Font((string)((ComboBoxTool)tlsFonts).Value, (float)(int)((ComboBoxTool)ultraToolbarsManager1.Tools["fontSize"]).Value);	// Initial Font
			
            ((PopupColorPickerTool)ultraToolbarsManager1.Tools["textColor"]).AfterToolCloseup +=new ToolDropdownEventHandler(ctlRichTextEditor_TextColorChanged);
            ((PopupColorPickerTool)ultraToolbarsManager1.Tools["backColor"]).AfterToolCloseup +=new ToolDropdownEventHandler(ctlRichTextEditor_BackColorChanged);
			// Draws the first colour swatches before UpdateToolbar syncs the buttons with the
			// caret.
			SetColorButtons();
			UpdateToolbar(); // Toolbaritems abhöngig vom aktuellem Font enablen / disablen
		}
		#endregion



		#region private void SetColorButtons
		/// <summary>
		///    Setzen der Fabrbuttons.
		/// </summary>
		private void SetColorButtons()
		{
			// zuerst Images verwerfen damit Clipboard nicht überläuft :(
			if(this.imgList1.Images.ContainsKey("iconTextColor"))
				this.imgList1.Images.RemoveByKey("iconTextColor");
			// Removing the old swatches by key before adding new ones keeps the image list from
			// growing on every colour change.
			if(this.imgList1.Images.ContainsKey("iconBackColor"))
				this.imgList1.Images.RemoveByKey("iconBackColor");

			// Solid 16x16 swatches, one for the text colour and one for the background colour.
			Bitmap bmImgTmpT = new Bitmap(16,16);
			Bitmap bmImgTmpB = new Bitmap(16,16);
						
			// Alle Pixel der Images neu einfärben	
			for (int y = 0; y<bmImgTmpT.Height; y++)
				for (int x = 0; x<bmImgTmpT.Width; x++)
				{
					// Both loops run 0 to 15 over a square bitmap, so every pixel is filled
					// whichever index is used as x.
					bmImgTmpT.SetPixel(y,x, mPreviousTextColor);
					bmImgTmpB.SetPixel(y,x, mPreviousBackColor);
				}
			
			// iconTextColor
			imgList1.Images.Add("iconTextColor", bmImgTmpT);
			Infragistics.Win.Appearance appImgTmpT = new Infragistics.Win.Appearance();
			// Appearance.Image takes an int index into imgList1, the manager's ImageListSmall. The
			// index is looked up after the add because the removals above shift positions.
			appImgTmpT.Image = imgList1.Images.IndexOfKey("iconTextColor");	// Int index
			this.ultraToolbarsManager1.Tools["textColor"].SharedProps.AppearancesSmall.Appearance = appImgTmpT;
			
			// iconBackColor
			imgList1.Images.Add("iconBackColor", bmImgTmpB);
			appImgTmpT = new Infragistics.Win.Appearance();
			appImgTmpT.Image = imgList1.Images.IndexOfKey("iconBackColor");	// Int index
			// Gives the background-colour tool its swatch as a small-image appearance, in the same
			// way as the text tool above.
			this.ultraToolbarsManager1.Tools["BackColor"].SharedProps.AppearancesSmall.Appearance = appImgTmpT;
		}	// private void SetColorButtons
		#endregion


		// EventHandler für Textfarbe
		private void ctlRichTextEditor_TextColorChanged(object sender, ToolDropdownEventArgs e)
		{
			// Textfarbe holen		
			this.mPreviousTextColor = ((PopupColorPickerTool)ultraToolbarsManager1.Tools["textColor"]).SelectedColor;
			
			// Buttonfarben anpassen
			SetColorButtons();
			// Textfarben anpassen
			ChangeFontColor(this.mPreviousTextColor, ((PopupColorPickerTool)ultraToolbarsManager1.Tools["backColor"]).SelectedColor);
		}	// ColorDropDown_UserControl_Clicked
		
		// Hintergrundfarbe
		private void ctlRichTextEditor_BackColorChanged(object sender, ToolDropdownEventArgs e)
		{
			// Textfarbe holen		
			this.mPreviousBackColor = ((PopupColorPickerTool)ultraToolbarsManager1.Tools["backColor"]).SelectedColor;
			
			// Buttonfarben anpassen
			SetColorButtons();
			// Textfarben anpassen
			ChangeFontColor(((PopupColorPickerTool)ultraToolbarsManager1.Tools["textColor"]).SelectedColor, this.mPreviousBackColor);
		}	// ColorDropDown_UserControl_Clicked

		/// <summary>
		/// EVentHandler wenn auf einen neuen Fontausgewählt wird.
		/// Fehlerabfang wird benötigt wenn der font nicht da ist.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ctlRichTextEditor_FontChanged(object sender, ToolDropdownEventArgs e)
		{
			// Starts empty so the error message in the catch block has a value even if reading the
			// tool's value throws.
			string sFont = "";
			try
			{
				
				// ChangeFont builds a FontFamily from this name; a family that cannot be created
				// throws here before anything is changed, and mSelectedFont stays at the last good
				// family.
				sFont = ((FontListTool)e.Tool).Value.ToString();
				
				// Den Neuen Fonmt anzeigen
				ChangeFont(sFont);
				// Den Neuen Font in die lokale Variable speichern
				this.mSelectedFont = sFont;
			}
			catch(Exception ex)
			{
				// Letzten Font auf der Toolbar anzeigen
			    ((FontListTool) this.ultraToolbarsManager1.Tools["font"]).Value = mSelectedFont;
				// Fehlermeldung anzeigen
				MsgBox.Show(ResourceManager.GetResourceString("strFontFamilyNotAllowed", sFont) + "\r\n" + ex.Message, ResourceManager.GetResourceString("strTitleFontFamilyNotAllowed"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{	// Kein EventHandling auf der Toolbar :(
				// Runs on success and on failure, so typing can continue in the text box after the
				// drop-down closes.
				this.rtb1.Focus();
			}

		}	// void ctlRichTextEditor_FontSelectedIndexChanged


		/// <summary>
		///		Font size changed, update richtextboxes
		/// </summary>
		private void ctlRichTextEditor_FontSizeChanged(object sender, ToolDropdownEventArgs e)
		{
			// Values picked from the list are the floats added in Init, which this cast unboxes.
			ChangeFontSize((float)((ComboBoxTool)e.Tool).Value);	// Formatieren
			// Kein EventHandling auf der Toolbar :(
			this.rtb1.Focus();
		}	// void ctlRichTextEditor_FontSizeChanged


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the explicit-dispose path releases the components container, which owns
			// imgList1 and ultraToolbarsManager1.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlRichTextEditor));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("rtfToolbar");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool1 = new Infragistics.Win.UltraWinToolbars.FontListTool("font");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool fontSizeComboBoxTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("fontSize");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool textColorPickerTool = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("textColor");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool backColorPickerTool = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("backColor");
            Infragistics.Win.UltraWinToolbars.StateButtonTool boldStateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("bold", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool italicStateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("italic", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool underlineStateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("underline", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool strikeoutStateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("strikeout", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool leftAlignStateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("leftAlign", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool centerAlignStateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("centerAlign", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool rightAlignStateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("rightAlign", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool undoButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool redoButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool cutButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool copyButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool pasteButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("paste");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool2 = new Infragistics.Win.UltraWinToolbars.FontListTool("font");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool fontSizeComboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("fontSize");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool textColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("textColor");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool backColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("backColor");
            Infragistics.Win.UltraWinToolbars.ButtonTool redoButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("redo");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool cutButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("cut");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool copyButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool pasteButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("paste");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool boldStateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("bold", "");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool italicStateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("italic", "");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool underlineStateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("underline", "");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool strikeoutStateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("strikeout", "");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool leftAlignStateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("leftAlign", "");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool centerAlignStateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("centerAlign", "");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool rightAlignStateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("rightAlign", "");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool undoButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("undo");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.imgList1 = new System.Windows.Forms.ImageList(this.components);
            this.rtb1 = new System.Windows.Forms.RichTextBox();
            this.ofd1 = new System.Windows.Forms.OpenFileDialog();
            this.sfd1 = new System.Windows.Forms.SaveFileDialog();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ctlRichTextEditor_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlRichTextEditor_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlRichTextEditor_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgList1
            // 
            this.imgList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList1.ImageStream")));
            this.imgList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList1.Images.SetKeyName(0, "");
            this.imgList1.Images.SetKeyName(1, "");
            this.imgList1.Images.SetKeyName(2, "");
            this.imgList1.Images.SetKeyName(3, "");
            this.imgList1.Images.SetKeyName(4, "");
            this.imgList1.Images.SetKeyName(5, "");
            this.imgList1.Images.SetKeyName(6, "");
            this.imgList1.Images.SetKeyName(7, "");
            this.imgList1.Images.SetKeyName(8, "");
            this.imgList1.Images.SetKeyName(9, "");
            this.imgList1.Images.SetKeyName(10, "");
            this.imgList1.Images.SetKeyName(11, "");
            this.imgList1.Images.SetKeyName(12, "");
            this.imgList1.Images.SetKeyName(13, "");
            this.imgList1.Images.SetKeyName(14, "");
            this.imgList1.Images.SetKeyName(15, "");
            this.imgList1.Images.SetKeyName(16, "");
            this.imgList1.Images.SetKeyName(17, "");
            this.imgList1.Images.SetKeyName(18, "");
            this.imgList1.Images.SetKeyName(19, "");
            this.imgList1.Images.SetKeyName(20, "");
            // 
            // rtb1
            // 
            this.rtb1.AutoWordSelection = true;
            resources.ApplyResources(this.rtb1, "rtb1");
            this.rtb1.Name = "rtb1";
            this.rtb1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtb1_LinkClicked);
            this.rtb1.SelectionChanged += new System.EventHandler(this.rtb1_SelectionChanged);
            this.rtb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtb1_KeyPress);
            // 
            // ofd1
            // 
            this.ofd1.DefaultExt = "rtf";
            resources.ApplyResources(this.ofd1, "ofd1");
            // 
            // sfd1
            // 
            this.sfd1.DefaultExt = "rtf";
            resources.ApplyResources(this.sfd1, "sfd1");
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ImageListSmall = this.imgList1;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingSize = new System.Drawing.Size(648, 22);
            fontListTool1.InstanceProps.Width = 112;
            fontSizeComboBoxTool.InstanceProps.Width = 110;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fontListTool1,
            fontSizeComboBoxTool,
            textColorPickerTool,
            backColorPickerTool,
            boldStateButtonTool,
            italicStateButtonTool,
            underlineStateButtonTool,
            strikeoutStateButtonTool,
            leftAlignStateButtonTool,
            centerAlignStateButtonTool,
            rightAlignStateButtonTool,
            undoButtonTool,
            redoButtonTool,
            cutButtonTool,
            copyButtonTool,
            pasteButtonTool});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = 3;
            fontListTool2.SharedProps.AppearancesSmall.Appearance = appearance1;
            fontListTool2.SharedProps.Caption = resources.GetString("resource.Caption");
            fontSizeComboBoxTool1.SharedProps.Caption = resources.GetString("resource.Caption1");
            fontSizeComboBoxTool1.ValueList = valueList1;
            textColorPickerTool1.SharedProps.Caption = resources.GetString("resource.Caption2");
            backColorPickerTool1.SharedProps.Caption = resources.GetString("resource.Caption3");
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            redoButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance2;
            redoButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption4");
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            cutButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance3;
            cutButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption5");
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            copyButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance4;
            copyButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption6");
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            pasteButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance5;
            pasteButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption7");
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            boldStateButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance6;
            boldStateButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption8");
            boldStateButtonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftB;
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            italicStateButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance7;
            italicStateButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption9");
            italicStateButtonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftI;
            appearance8.Image = 2;
            underlineStateButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance8;
            underlineStateButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption10");
            underlineStateButtonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftU;
            appearance9.Image = 3;
            strikeoutStateButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance9;
            strikeoutStateButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption11");
            strikeoutStateButtonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlIns;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            leftAlignStateButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance10;
            leftAlignStateButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption12");
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            centerAlignStateButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance11;
            centerAlignStateButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption13");
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            rightAlignStateButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance12;
            rightAlignStateButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption14");
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            undoButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance13;
            undoButtonTool1.SharedProps.Caption = resources.GetString("resource.Caption15");
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fontListTool2,
            fontSizeComboBoxTool1,
            textColorPickerTool1,
            backColorPickerTool1,
            redoButtonTool1,
            cutButtonTool1,
            copyButtonTool1,
            pasteButtonTool1,
            boldStateButtonTool1,
            italicStateButtonTool1,
            underlineStateButtonTool1,
            strikeoutStateButtonTool1,
            leftAlignStateButtonTool1,
            centerAlignStateButtonTool1,
            rightAlignStateButtonTool1,
            undoButtonTool1});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ctlRichTextEditor_Toolbars_Dock_Area_Left
            // 
            this._ctlRichTextEditor_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlRichTextEditor_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ctlRichTextEditor_Toolbars_Dock_Area_Left, "_ctlRichTextEditor_Toolbars_Dock_Area_Left");
            this._ctlRichTextEditor_Toolbars_Dock_Area_Left.Name = "_ctlRichTextEditor_Toolbars_Dock_Area_Left";
            this._ctlRichTextEditor_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ctlRichTextEditor_Toolbars_Dock_Area_Right
            // 
            this._ctlRichTextEditor_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlRichTextEditor_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ctlRichTextEditor_Toolbars_Dock_Area_Right, "_ctlRichTextEditor_Toolbars_Dock_Area_Right");
            this._ctlRichTextEditor_Toolbars_Dock_Area_Right.Name = "_ctlRichTextEditor_Toolbars_Dock_Area_Right";
            this._ctlRichTextEditor_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ctlRichTextEditor_Toolbars_Dock_Area_Top
            // 
            this._ctlRichTextEditor_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlRichTextEditor_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ctlRichTextEditor_Toolbars_Dock_Area_Top, "_ctlRichTextEditor_Toolbars_Dock_Area_Top");
            this._ctlRichTextEditor_Toolbars_Dock_Area_Top.Name = "_ctlRichTextEditor_Toolbars_Dock_Area_Top";
            this._ctlRichTextEditor_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ctlRichTextEditor_Toolbars_Dock_Area_Bottom
            // 
            this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom, "_ctlRichTextEditor_Toolbars_Dock_Area_Bottom");
            this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom.Name = "_ctlRichTextEditor_Toolbars_Dock_Area_Bottom";
            this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ctlRichTextEditor
            // 
            this.Controls.Add(this.rtb1);
            this.Controls.Add(this._ctlRichTextEditor_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ctlRichTextEditor_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ctlRichTextEditor_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ctlRichTextEditor_Toolbars_Dock_Area_Bottom);
            this.Name = "ctlRichTextEditor";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


		#region private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		/// <summary>
		/// Dispatches on the tool key. For state buttons the Checked value read when the event
		/// fires becomes the add/remove flag; every other tool leaves it false.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Checked
			bool Checked = false;
			// Only StateButtonTool has a Checked state; the plain buttons never read the flag.
			if(e.Tool is StateButtonTool)
				Checked = ((StateButtonTool)e.Tool).Checked;
		

			switch(e.Tool.Key)
			{
				case "bold":
					ChangeFontStyle(FontStyle.Bold, Checked);
					break;
				case "italic":
					ChangeFontStyle(FontStyle.Italic, Checked);
					break;
				case "underline":
					ChangeFontStyle(FontStyle.Underline, Checked);
					break;
				case "strikeout":
					ChangeFontStyle(FontStyle.Strikeout, Checked);
					break;
				case "leftAlign":
					// Alignment changes only when a button becomes checked, and the other two are
					// cleared so the three behave like a radio group; unchecking leaves the text
					// alone.
					if(Checked)
					{
						rtb1.SelectionAlignment = HorizontalAlignment.Left;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["centerAlign"]).Checked = false;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["rightAlign"]).Checked = false;
					}
					break;
				case "centerAlign":
					if(Checked)
					{
						((StateButtonTool)this.ultraToolbarsManager1.Tools["leftAlign"]).Checked = false; 
						rtb1.SelectionAlignment = HorizontalAlignment.Center;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["rightAlign"]).Checked = false;
					}
					break;
				case "rightAlign":
					if(Checked)
					{
						((StateButtonTool)this.ultraToolbarsManager1.Tools["leftAlign"]).Checked = false; 
						((StateButtonTool)this.ultraToolbarsManager1.Tools["centerAlign"]).Checked = false; 
						rtb1.SelectionAlignment = HorizontalAlignment.Right;
					}
					break;
				// Clicking the button part, not the drop-down, reapplies the stored text colour
				// with the background picker's current colour.
				case "textColor":
					ChangeFontColor(mPreviousTextColor, ((PopupColorPickerTool)this.ultraToolbarsManager1.Tools["backColor"]).SelectedColor);	// Farbe ändern
					break;
				case "backColor":
					ChangeFontColor(((PopupColorPickerTool)this.ultraToolbarsManager1.Tools["textColor"]).SelectedColor, mPreviousBackColor); // Farbe ändern
					break;
				case "undo":
					rtb1.Undo();
					break;
				case "redo":
					rtb1.Redo();
					break;
				case "cut":
					// Cut and copy run only when text is selected.
					if(rtb1.SelectedText.Length > 0)
						rtb1.Cut();
					break;
				case "copy":
					if(rtb1.SelectedText.Length > 0)
						rtb1.Copy();
					break;
				case "paste":
					// A failed paste shows a message instead of letting the exception leave the
					// handler.
					try
					{
						rtb1.Paste();
					}
					catch
					{
						MsgBox.Show(ResourceManager.GetResourceString("strPasteFailed"));
					}
					break;
			}
		}	// void ultraToolbarsManager1_ToolClick
		#endregion


		/// <summary>
		/// Pushes the state at the caret or selection into the toolbar. ToolClick is detached first
		/// so that setting Checked does not feed back into ChangeFontStyle or the alignment code.
		/// Removing a new delegate instance works because delegates compare equal by target and
		/// method.
		/// </summary>
		public void UpdateToolbar()
		{
			// Disable tools & eventhandler as we change certain tool properties
			this.ultraToolbarsManager1.ToolClick -= new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// For a selection longer than one character, this holds only the styles shared by
			// every character, and the common family and size when they match.
			Font f = GetFontDetails();	// Das aktuelle Font holen
			FontStyle baseFontStyle = f.Style;
			((StateButtonTool) this.ultraToolbarsManager1.Tools["bold"]).Checked = f.Bold;
			((StateButtonTool) this.ultraToolbarsManager1.Tools["italic"]).Checked = f.Italic;
			((StateButtonTool) this.ultraToolbarsManager1.Tools["underline"]).Checked = f.Underline;
			((StateButtonTool) this.ultraToolbarsManager1.Tools["strikeout"]).Checked = f.Strikeout;
			((StateButtonTool) this.ultraToolbarsManager1.Tools["leftAlign"]).Checked = rtb1.SelectionAlignment == HorizontalAlignment.Left;
			((StateButtonTool) this.ultraToolbarsManager1.Tools["centerAlign"]).Checked = rtb1.SelectionAlignment == HorizontalAlignment.Center;
			((StateButtonTool) this.ultraToolbarsManager1.Tools["rightAlign"]).Checked = rtb1.SelectionAlignment == HorizontalAlignment.Right;
			((PopupColorPickerTool) this.ultraToolbarsManager1.Tools["textColor"]).SelectedColor = rtb1.SelectionColor;
			((PopupColorPickerTool) this.ultraToolbarsManager1.Tools["backColor"]).SelectedColor = rtb1.SelectionBackColor;

			// -1 leaves the font list with no selection when the family is not among its items;
			// the loop keeps the last matching index.
			int i = -1;
			FontListTool tlsFonts = (FontListTool)this.ultraToolbarsManager1.Tools["font"];
			// UltraToolbars hat fehlver da wird nicht richtig markiert
			for(int u = 0; u < tlsFonts.ValueList.ValueListItems.Count; u ++)
			{
				// Matches the list item text against the family name and sets the index directly
				// rather than relying on the tool's own value.
				if(tlsFonts.ValueList.ValueListItems[u].ToString() == f.FontFamily.Name)
				{
					i = u;
				}
					
			}
			// Math.Round rounds halves to even, so a 10.5-point font shows as 10 and an 11.5-point
			// font as 12.
			tlsFonts.SelectedIndex = i;

			((ComboBoxTool) this.ultraToolbarsManager1.Tools["fontSize"]).Value = Convert.ToSingle(System.Math.Round(f.Size));

			// Enable toolbar
			this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
		}	// public void UpdateToolbar()



		/// <summary>
		/// Refreshes the toolbar first, then forwards the event to SelChanged subscribers with this
		/// control as sender.
		/// </summary>
		private void rtb1_SelectionChanged(object sender, EventArgs e)
		{
			UpdateToolbar();

			if (SelChanged != null)
				SelChanged(this, e);
		}	// private void rtb1_SelectionChanged



		/// <summary>
		/// Opens the link only when TryGetLinkUri accepts it.
		/// </summary>
		private void rtb1_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			Uri linkUri;
			if (TryGetLinkUri(e.LinkText, out linkUri))
				Process.Start(linkUri.AbsoluteUri);	// Open the URL in the default browser
		}	// private void rtb1_LinkClicked


		private static bool TryGetLinkUri(string linkText, out Uri linkUri)
		{
			linkUri = null;
			// A null or empty link text is rejected before parsing.
			if (string.IsNullOrEmpty(linkText))
				return false;
			string text = linkText.Trim();
			if (!Uri.TryCreate(text, UriKind.Absolute, out linkUri)
				&& !(text.StartsWith("www.", StringComparison.OrdinalIgnoreCase)
					&& Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + text, UriKind.Absolute, out linkUri)))
				return false;
			// On a false return here, linkUri still holds the parsed URI; callers must rely only
			// on the return value.
			return linkUri.Scheme == Uri.UriSchemeHttp
				|| linkUri.Scheme == Uri.UriSchemeHttps
				|| linkUri.Scheme == Uri.UriSchemeFtp
				|| linkUri.Scheme == Uri.UriSchemeMailto;
		}	// private static bool TryGetLinkUri



        /// <summary>
        /// Exposes the inner box to callers and keeps the designer from serialising it.
        /// </summary>
        [Category("Internal Controls"), Description("The internal richtextbox control"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RichTextBox RichTextBox
		{
			get
			{
				return rtb1;
			}
		}	// public RichTextBox RichTextBox



        /// <summary>
        /// The getter reports only the text-colour tool; the setter shows or hides both colour
        /// tools together.
        /// </summary>
        [Category("Appearance"), Description("Show the color button or not")]
		public bool ShowColors
		{
			get
			{
				return this.ultraToolbarsManager1.Tools["textColor"].SharedProps.Visible;
			}
			set
			{
				this.ultraToolbarsManager1.Tools["textColor"].SharedProps.Visible =  value;
				this.ultraToolbarsManager1.Tools["backColor"].SharedProps.Visible =  value;
			}
		}	// public bool ShowColors


        /// <summary>
        /// The getter reads undo only; the setter drives undo and redo.
        /// </summary>
        [Category("Appearance"), Description("Show the undo button or not")]
		public bool ShowUndo
		{
			get
			{
				return this.ultraToolbarsManager1.Tools["undo"].SharedProps.Visible;
			}
			set
			{
				this.ultraToolbarsManager1.Tools["undo"].SharedProps.Visible = value;
				this.ultraToolbarsManager1.Tools["redo"].SharedProps.Visible = value;
			}
		}	// public bool ShowUndo


        /// <summary>
        /// The getter reads bold only; the setter drives all four style buttons.
        /// </summary>
        [Category("Appearance"), Description("Show the bold button or not")]
		public bool ShowFontAppearance
		{
			get
			{
				return this.ultraToolbarsManager1.Tools["bold"].SharedProps.Visible;
			}
			set
			{
				this.ultraToolbarsManager1.Tools["bold"].SharedProps.Visible =  value;
				this.ultraToolbarsManager1.Tools["italic"].SharedProps.Visible =  value;
				this.ultraToolbarsManager1.Tools["underline"].SharedProps.Visible =  value;
				this.ultraToolbarsManager1.Tools["strikeout"].SharedProps.Visible =  value;
			}
		}	// public bool ShowFontAppearance


        /// <summary>
        /// The getter reads left alignment only; the setter drives all three alignment buttons.
        /// </summary>
        [Category("Appearance"), Description("Show the left justify button or not")]
		public bool ShowAlignment
		{
			get
			{
				return this.ultraToolbarsManager1.Tools["leftAlign"].SharedProps.Visible;
			}
			set
			{
				this.ultraToolbarsManager1.Tools["leftAlign"].SharedProps.Visible =  value;
				this.ultraToolbarsManager1.Tools["rightAlign"].SharedProps.Visible = value;
				this.ultraToolbarsManager1.Tools["centerAlign"].SharedProps.Visible =  value;

			}
		}	// public bool ShowAlignment


        /// <summary>
        /// The getter reads the font list only; the setter also drives the size box.
        /// </summary>
        [Category("Appearance"), Description("Show the font button or not")]
		public bool ShowFont
		{
			get
			{
                return(this.ultraToolbarsManager1.Tools["font"].SharedProps.Visible);
			}
			set
			{
				this.ultraToolbarsManager1.Tools["font"].SharedProps.Visible = value;
				this.ultraToolbarsManager1.Tools["fontSize"].SharedProps.Visible = value;
			}
		}	// public bool ShowFont


        /// <summary>
        /// The getter reads cut only; the setter drives cut, copy and paste.
        /// </summary>
        [Category("Appearance"), Description("Show the cut button or not")]
		public bool ShowCutCopyPaste
		{
			get
			{
				return this.ultraToolbarsManager1.Tools["cut"].SharedProps.Visible;
			}
			set
			{
				this.ultraToolbarsManager1.Tools["cut"].SharedProps.Visible = value;
				this.ultraToolbarsManager1.Tools["copy"].SharedProps.Visible = value;
				this.ultraToolbarsManager1.Tools["paste"].SharedProps.Visible = value;
			}
		}	// public bool ShowCutCopyPaste


        [Category("Behavior"), Description("Detect URLs with-in the richtextbox")]
		public bool DetectURLs
		{
			get
			{
				return rtb1.DetectUrls;
			}
			set
			{
				rtb1.DetectUrls = value;
			}
		}	// public bool DetectURLs


        [Category("Behavior"), Description("Determines if the TAB key moves to the next control or enters a TAB character in the richtextbox")]
		public bool AcceptsTab
		{
			get
			{
				return rtb1.AcceptsTab;
			}
			set
			{
				rtb1.AcceptsTab = value;
			}
		}	// public bool AcceptsTab


        [Category("Behavior"), Description("Determines if auto word selection is enabled")]
		public bool AutoWordSelection
		{
			get
			{
				return rtb1.AutoWordSelection;
			}
			set
			{
				rtb1.AutoWordSelection = value;
			}
		}	// public bool AutoWordSelection



        /// <summary>
        /// Read-only mode hides the whole toolbar as well as blocking edits in the box.
        /// </summary>
        [Category("Behavior"), Description("Determines if this control can be edited")]
		public bool ReadOnly
		{
			get
			{
				return rtb1.ReadOnly;
			}
			set
			{
				this.ultraToolbarsManager1.Visible = !value;
				rtb1.ReadOnly = value;
			}
		}	// public bool ReadOnly


        /// <summary>
        /// Gets and sets the document as RTF; it is excluded from designer serialisation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Content
		{
			get
			{
				return rtb1.Rtf;
			}
			set
			{
				rtb1.Rtf = value;
				// In SingleStyle mode, the font at the current selection after loading becomes the
				// font of the whole box.
				if(this.mSingleStyle)
				{
					rtb1.Font = rtb1.SelectionFont;
				}
			}
		}	// public string Content

		/// <summary>
		/// Occurs when the selection is changed
		/// </summary>
        [Category("Behavior"), Description("Occurs when the selection is changed")]
		public event EventHandler SelChanged;


		/// <summary>
		/// When true, every formatting method changes rtb1's Font, ForeColor or BackColor for the
		/// whole box instead of the selected text.
		/// </summary>
		private bool mSingleStyle;
		public bool SingleStyle
		{
			get { return mSingleStyle; }
			set { mSingleStyle = value;}
		}	// public bool SingleStyle


		#region private void ChangeTextProperties(VoidDelegate handler)
		/// <summary>
		///    Textstyle / Farbe der Selectierter Fonts ändern.
		/// </summary>
		/// <param name="handler"></param>
		private void ChangeTextProperties(VoidHandler<RichTextBox> handler)
		{
			// Runs handler once for each selected character with redraw off, then restores the
			// selection, the event mask, redraw and the cursor.
			IntPtr	eventMask = IntPtr.Zero;
			int		selStart = 0;
			int		selLength = rtb1.SelectionLength;

			// With an empty selection it returns before the cursor or redraw state is touched.
			if (selLength == 0)
				return;

			try 
			{
				// Balanced by MouseCursor.Pop in the finally block, which runs even if the handler
				// throws.
				MouseCursor.PushAndSet(Cursors.WaitCursor);

				rtb1.SuspendLayout();

				// Neuzeichnen abschalten, um die Formatierung von Text zu beschleunigen, den die _richTextBox_ enthālt
                User32.SendMessage(rtb1.Handle, (uint) WindowMessages.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
				// Aktuelle Ereignismaske merken
                eventMask = (IntPtr)User32.SendMessage(rtb1.Handle, EM_GETEVENTMASK, System.IntPtr.Zero, System.IntPtr.Zero);
				// Peichert die Position bzw Länge
				selStart = rtb1.SelectionStart;

				// Textformatierung der eingestellten Länge einstellen
				for(int i = 0; i < selLength; i ++)
				{
					// Selects one character at a time; for example, selStart 5 and selLength 3
					// visit positions 5, 6 and 7.
					rtb1.Select(selStart + i, 1);

					// Handlerüberargebe
					handler(rtb1);
				}
			} 
			finally 
			{
				// Setzt die gemerkte Ereignismaske wieder
                User32.SendMessage(rtb1.Handle, EM_SETEVENTMASK, System.IntPtr.Zero, eventMask);
				// Gibt Text wieder zurück
				rtb1.Select(selStart, selLength);

				// Neuzeichnen wieder einschalten
                User32.SendMessage(rtb1.Handle, (uint) WindowMessages.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
				
				// Turning redraw back on does not repaint by itself, so Invalidate below forces
				// the refresh.
				rtb1.ResumeLayout();
				rtb1.Invalidate();		// mark internal state as dirty -> control will redrow

				MouseCursor.Pop();
			}
		}	// private void ChangeTextProperties
		#endregion



		/// <summary>
		///    Ändert die gewünschte Schriftart.
		/// </summary>
		/// <param name="fontFamilyName"></param>
		public void ChangeFont(System.String fontFamilyName)
		{
			// new FontFamily throws for a name it cannot resolve, before any text is changed.
			FontStyle fontStyle = FontStyle.Regular;
			FontFamily fontFamily = new FontFamily(fontFamilyName);

			// In SingleStyle mode the box keeps the caret's style and size and takes only the new
			// family.
			if (mSingleStyle)
			{
				fontStyle = rtb1.SelectionFont == null ? FontStyle.Regular : rtb1.SelectionFont.Style;
				rtb1.Font = new Font(fontFamily.Name, rtb1.SelectionFont == null ? rtb1.Font.Size : rtb1.SelectionFont.Size, fontStyle);
			}
			else if (rtb1.SelectionFont == null)
			{   // am Anfang wird noch kein Cursor angezeigt
				// A null SelectionFont means the selection mixes fonts, so each character is
				// changed on its own and keeps its own style and size.
				ChangeTextProperties((RichTextBox rtb) =>
				{
					// Characters with no single font are skipped.
					if (rtb.SelectionFont == null)
						return;
					fontStyle = rtb.SelectionFont.Style;
					// A style the new family cannot render is replaced by one from
					// CheckAvailableFontStyles.
					if (!fontFamily.IsStyleAvailable(fontStyle))
						fontStyle = CheckAvailableFontStyles(fontFamily);
					rtb.SelectionFont = new Font(fontFamily.Name, rtb.SelectionFont.Size, fontStyle);
				});
			}
			else
			{
				// A single-font selection or the caret is changed in one step, keeping its size.
				fontStyle = rtb1.SelectionFont.Style;
				if (!fontFamily.IsStyleAvailable(fontStyle))
					fontStyle = CheckAvailableFontStyles(fontFamily);
				rtb1.SelectionFont = new Font(fontFamily.Name, rtb1.SelectionFont.Size, fontStyle);
			}
		}	// public void ChangeFont


		/// <summary>
		/// Builds its own bit mask (1 bold, 2 italic, 4 regular, 8 strikeout, 16 underline),
		/// unchecks the toolbar buttons for styles the family lacks, and returns Regular when that
		/// is available. Otherwise it returns the first available style in the order bold, italic,
		/// strikeout, underline and checks its button. For example, a family with only bold and
		/// italic gives mask 3 and returns Bold.
		/// </summary>
		private FontStyle CheckAvailableFontStyles(FontFamily fontFamily)
		{
			FontStyle fontStyle = FontStyle.Regular;
			int allowedStyle = 0;

			if (fontFamily.IsStyleAvailable(FontStyle.Bold))
				++allowedStyle;
			if (fontFamily.IsStyleAvailable(FontStyle.Italic))
				allowedStyle += 2;
			if (fontFamily.IsStyleAvailable(FontStyle.Regular))
				allowedStyle += 4;
			if (fontFamily.IsStyleAvailable(FontStyle.Strikeout))
				allowedStyle += 8;
			if (fontFamily.IsStyleAvailable(FontStyle.Underline))
				allowedStyle += 16;
			if ((allowedStyle & 1) == 0)
				((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["bold"]).Checked = false;
			if ((allowedStyle & 2) == 0) 
				((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["italic"]).Checked = false;
			if ((allowedStyle & 8) == 0) 
				((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["strikeout"]).Checked = false;
			if ((allowedStyle & 16) == 0) 
				((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["underline"]).Checked = false;

			// With no bit set at all, none of the branches match and Regular is returned.
			if ((allowedStyle & 4) == 0)
			{
				if ((allowedStyle & 1) == 1)
				{
					((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["bold"]).Checked = true;
					fontStyle = FontStyle.Bold;
				}
				else if ((allowedStyle & 2) == 2)
				{
					((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["italic"]).Checked = true;
					fontStyle = FontStyle.Italic;
				}
				else if ((allowedStyle & 8) == 8)
				{
					((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["strikeout"]).Checked = true;
					fontStyle = FontStyle.Strikeout;
				}
				else if ((allowedStyle & 16) == 16)
				{
					((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["underline"]).Checked = true;
					fontStyle = FontStyle.Underline;
				}
			}

			return fontStyle;
		}	// private void CheckAvailableFontStyles


		/// <summary>
		///    Ändern der gewünschter Fontstiles.
		/// </summary>
		/// <param name="style"></param>
		/// <param name="add"></param>
		public void ChangeFontStyle(FontStyle style, bool add)
		{
			// Only one of the four single flags is accepted; Regular or a combination of flags
			// throws.
			if (style != FontStyle.Bold && style != FontStyle.Italic && style != FontStyle.Strikeout && style != FontStyle.Underline)
				throw (new InvalidProgramException("Invalid style parameter to ChangeFontStyle"));

			int selStart = rtb1.SelectionStart;
			int selLength = rtb1.SelectionLength;
			int tempStart = 0;

			// In SingleStyle mode the whole box changes only if the family supports the resulting
			// combination; otherwise nothing happens.
			if (mSingleStyle)
			{
				FontStyle currentFontStyle = rtb1.SelectionFont == null ? FontStyle.Regular : rtb1.SelectionFont.Style;
				if (add)
					currentFontStyle |= style;
				else
					currentFontStyle &= ~style;
				// For example, removing Italic from Bold|Italic leaves Bold, which is applied only
				// if the box's family offers Bold.
				if (rtb1.Font.FontFamily.IsStyleAvailable(currentFontStyle))
					rtb1.Font = new Font(rtb1.Font, currentFontStyle);
			}
			else if (selLength <= 1 && rtb1.SelectionFont != null)
			{
				FontStyle currentFontStyle = rtb1.SelectionFont.Style;
				if (add)
					currentFontStyle |= style;
				else
					currentFontStyle &= ~style;
				if (rtb1.SelectionFont.FontFamily.IsStyleAvailable(currentFontStyle))
					rtb1.SelectionFont = new Font(rtb1.SelectionFont, currentFontStyle);
			}
			else
			{
				// Font dürfte noch immer ungewollt in allen darin enthaltenen Absätzen geändert werden.
				// Im Internet wird daher gerne beschrieben die Änderung Absatzweise durchzuführen.
				// Bisher hat aber auch die bisherige Routine ihre Zwecke erfüllt und auch extensiv getestet

				rtbTemp.Rtf = rtb1.SelectedRtf;
				// tempStart is always 0 because the copied RTF begins at the start of rtbTemp.
				// Each character gains or loses the flag on its own, so in "aBc" with only B bold,
				// adding Bold makes all three bold.
				for (int i = 0; i < selLength; i ++)
				{
					rtbTemp.Select(tempStart + i, 1);
					
					// Assumes every character in rtbTemp reports a single font.
					FontStyle currentFontStyle = rtbTemp.SelectionFont.Style;
					if (add)
						currentFontStyle |= style;
					else
						currentFontStyle &= ~style;
					// A character whose family lacks the new combination keeps its old style.
					if (rtbTemp.SelectionFont.FontFamily.IsStyleAvailable(currentFontStyle))
						rtbTemp.SelectionFont = new Font(rtbTemp.SelectionFont, currentFontStyle);
				}
				rtbTemp.Select(tempStart, selLength);
				// Replaces the selected text with the reformatted RTF in one step, then restores
				// the original selection.
				rtb1.SelectedRtf = rtbTemp.SelectedRtf;
				rtb1.Select(selStart, selLength);
			}
		}	// private void ChangeFontStyle


		/// <summary>
		///    Ändern der Schriftgröße.
		/// </summary>
		/// <param name="fontSize"></param>
		public void ChangeFontSize(float fontSize)
		{
			// Zero and negative sizes throw before anything changes.
			if (fontSize <= 0)
				throw (new InvalidProgramException("Invalid font size parameter to ChangeFontSize"));

			int selStart = rtb1.SelectionStart;
			int selLength = rtb1.SelectionLength;
			int tempStart = 0;

			if (mSingleStyle)
			{
				// The whole box keeps its family and style.
				rtb1.Font = new Font(rtb1.Font.FontFamily, fontSize, rtb1.Font.Style);
			}
			else if (selLength <= 1 && rtb1.SelectionFont != null)
			{
				rtb1.SelectionFont = new Font(rtb1.SelectionFont.FontFamily, fontSize, rtb1.SelectionFont.Style);
			}
			else
			{
				// Font dürfte noch immer ungewollt in allen darin enthaltenen Absätzen geändert werden.
				// Im Internet wird daher gerne beschrieben die Änderung Absatzweise durchzuführen.
				// Bisher hat aber auch die bisherige Routine ihre Zwecke erfüllt und auch extensiv getestet

				rtbTemp.Rtf = rtb1.SelectedRtf;
				for (int i = 0; i < selLength; i ++)
				{
					rtbTemp.Select(tempStart + i, 1);
					// Each character keeps its own family and style, so a mixed selection changes
					// size only.
					rtbTemp.SelectionFont = new Font(rtbTemp.SelectionFont.FontFamily, fontSize, rtbTemp.SelectionFont.Style);
				}
				rtbTemp.Select(tempStart, selLength);
				rtb1.SelectedRtf = rtbTemp.SelectedRtf;
				rtb1.Select(selStart, selLength);
			}
		}	// private void ChangeFontSize


		/// <summary>
		///    Farben für Text / Background verändern
		/// </summary>
		/// <param name="newTextColor"></param>
		/// <param name="newBackColor"></param>
		public void ChangeFontColor(Color newTextColor, Color newBackColor)
		{
			int selStart = rtb1.SelectionStart;
			int selLength = rtb1.SelectionLength;
			int tempStart = 0;

			if (mSingleStyle)
			{
				// In SingleStyle mode the control colours change instead of the selection colours.
				rtb1.ForeColor = newTextColor;
				rtb1.BackColor = newBackColor;
			}
			else if (selLength <= 1 && rtb1.SelectionFont != null)
			{
				// Both colours are applied together, so the caller must pass the colour it means
				// to keep.
				rtb1.SelectionColor = newTextColor;
				rtb1.SelectionBackColor = newBackColor;
			}
			else
			{
				// Font dürfte noch immer ungewollt in allen darin enthaltenen Absätzen geändert werden.
				// Im Internet wird daher gerne beschrieben die Änderung Absatzweise durchzuführen.
				// Bisher hat aber auch die bisherige Routine ihre Zwecke erfüllt und auch extensiv getestet

				rtbTemp.Rtf = rtb1.SelectedRtf;
				// Every selected character gets both colours, so a mixed-colour selection becomes
				// uniform.
				for (int i = 0; i < selLength; i ++)
				{
					rtbTemp.Select(tempStart + i, 1);
					rtbTemp.SelectionColor = newTextColor;
					rtbTemp.SelectionBackColor = newBackColor;
				}
				rtbTemp.Select(tempStart, selLength);
				rtb1.SelectedRtf = rtbTemp.SelectedRtf;
				rtb1.Select(selStart, selLength);
			}
		}	// ChangeFontColor


		/// <summary>
		///    Zu übebener Fonttyp zurückgeben.
		/// </summary>
		/// <returns></returns>
		public Font GetFontDetails()
		{
			// fontStyle combinations to test
			const FontStyle styleToTest = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;

			// Used by UpdateToolbar to describe the current selection.
			int selStart = rtb1.SelectionStart;
			int selLength = rtb1.SelectionLength;
			int tempStart = 0;
			Font tmpFont;							// New font to return

			// For the caret or one character it returns the selection font, or the box font when
			// the selection font is null; no new Font is created.
			if (selLength <= 1)						// If 0 or 1 char selected return the startup role font
			{
				if (rtb1.SelectionFont != null)
					return rtb1.SelectionFont;
				return rtb1.Font;
			}
			else
			{
				// Font dürfte noch immer ungewollt in allen darin enthaltenen Absätzen geändert werden.
				// Im Internet wird daher gerne beschrieben die Änderung Absatzweise durchzuführen.
				// Bisher hat aber auch die bisherige Routine ihre Zwecke erfüllt und auch extensiv getestet

				rtbTemp.Rtf = rtb1.SelectedRtf;
				// Start with all styles and remove if found not set on any selected char
				FontStyle foundStyle = styleToTest;

				rtbTemp.Select(tempStart, 1);
				string fName = rtbTemp.SelectionFont.Name;
				float fSize = rtbTemp.SelectionFont.Size;
				// Starts from all four flags and ANDs in each character's style, so a flag
				// survives only if every character carries it.
				foundStyle = foundStyle & rtbTemp.SelectionFont.Style;
			
				// Starts at 1 because the first character was read above.
				for (int i = 1; i < selLength; i ++)
				{
					rtbTemp.Select(tempStart + i, 1);
					foundStyle = foundStyle & rtbTemp.SelectionFont.Style;

					// Kein Font-Info wenn zwei Zeichen unterschiedliche Fontinfo haben
					if(fName != rtbTemp.SelectionFont.FontFamily.Name)
						fName = "";

					// Once a mismatch blanks the name or zeroes the size, every later comparison
					// also differs, so it stays blank.
					if(fSize != rtbTemp.SelectionFont.Size)
						fSize = 0;
				}
				// A blank name or zero size falls back to rtbTemp's own font. For example, Arial
				// 10 bold next to Arial 12 bold italic gives Arial, rtbTemp's size and Bold.
				if(fName == "")
					fName = rtbTemp.Font.FontFamily.Name;
				if(fSize == 0)
					fSize = rtbTemp.Font.Size;

				// Returns a newly built Font, unlike the short-selection path, which returns the
				// box's own object.
				tmpFont = new Font(fName, fSize, foundStyle);
			}

			return tmpFont;
		}	// public Font GetFontDetails


		/// <summary>
		/// CTRL-I drückt auslösen
		/// Tastendruck muß in Properties/Shortcut inaktiv geschalten werden 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rtb1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A Tab character produced with Ctrl held (Ctrl+I) is marked handled, so the text box does not insert it.
			if (e.KeyChar == '\t' && (Control.ModifierKeys & Keys.Control) == Keys.Control)
				e.Handled = true;
		}	// private void richTextControl_KeyPress
	}
}
