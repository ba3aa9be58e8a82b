/*
 * MDNodePaintArgs bundles a graphics surface with mouse, keyboard, selection and focus state for
 * painting one node. MDNodeProperties holds how a node in a TView is laid out and drawn: font and
 * colour, row and column indents, line mode, column count, expand behaviour and an optional icon.
 * Its constructors chain from fewest to most arguments and fill in defaults along the way. Only
 * the expand flags, HideExpandIcon and Columns can change after construction.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	/// <summary>
  /// Eine Klasse, die den Inhalt und die gewollten Eigenschaften eines Nodes in einer TView liefert
	/// </summary>
  public class MDNodePaintArgs
  {    
    public readonly Graphics Graphics;
    public readonly Keys ModifierKeys;
    public readonly Point MousePosition;
    public readonly MouseButtons MouseButtons;
    public readonly bool IsSelected;
    public readonly bool HasFocus;
    public readonly bool MouseOver;

    public MDNodePaintArgs(Graphics g, Point mousePosition, Keys modifierKeys, MouseButtons mouseButtons, bool isSelected, bool hasFocus, bool mouseOver)
    {
      Graphics = g;
      ModifierKeys = modifierKeys;
      MousePosition = mousePosition;
      MouseButtons = mouseButtons;
      IsSelected = isSelected;
      HasFocus = hasFocus;
      MouseOver = mouseOver;
    }
  }

  public class MDNodeProperties : ICloneable
  {

    #region Interneklassen
    protected Font mFont;
    protected int mHIndention;
    protected int mVIndention;
    protected bool mDefaultExpandedState;
    protected bool mCanExpand;
    /// <summary>
    /// No constructor sets this, so it starts false and changes only through HideExpandIcon.
    /// </summary>
    protected bool mHideExpandIcon;
    protected TViewLineModeConstant mLineMode;
    protected int mColumns;
    protected int mFirstColumnIndention;
    protected int mNextColumnIndention;
    protected int mFirstRowIndention;
    protected int mNextRowIndention;
    
    public string Key;
    protected Color mFontColor;
    /// <summary>
    /// Holds the icon weakly: if nothing else keeps the bitmap alive, the garbage collector may
    /// reclaim it, and Icon then returns null.
    /// </summary>
    protected WeakReference mRefIcon;
    #endregion  

    /// <summary>
    /// Defaults: 12-point generic sans-serif font, row indents 4 and 4, column indents 8 and 8,
    /// FitToDisplayWidth, one column. The chain passes false for both expand flags, and this body
    /// then sets both to true.
    /// </summary>
    public MDNodeProperties() : this(new Font(FontFamily.GenericSansSerif,12), 4,4,8,8,TViewLineModeConstant.FitToDisplayWidth,1)
    {
      this.mCanExpand = true;
      this.mDefaultExpandedState = true;
    }

    /// <summary>
    /// Chains with expansion disabled and nodes collapsed by default.
    /// </summary>
    public MDNodeProperties(Font font, int firstRowIndent, int nextRowIndent, int firstColumnIndent, int nextColumnIndent, TViewLineModeConstant lineMode,  int columns) 
      : this(font, firstRowIndent, nextRowIndent, firstColumnIndent, nextColumnIndent, lineMode, columns, false, false)
    {}    

    /// <summary>
    /// Adds SteelBlue as font colour and no icon.
    /// </summary>
    public MDNodeProperties(Font font, int firstRowIndent, int nextRowIndent, int firstColumnIndent, int nextColumnIndent, TViewLineModeConstant lineMode,  int columns, bool canExpand, bool defaultExpandedState) 
      : this(font, Color.SteelBlue, null, firstRowIndent, nextRowIndent, firstColumnIndent, nextColumnIndent, lineMode, columns, canExpand, defaultExpandedState)
    {}

    public MDNodeProperties(Font font, Color fontColor, Bitmap icon, int firstRowIndent, int nextRowIndent, int firstColumnIndent, int nextColumnIndent, TViewLineModeConstant lineMode,  int columns, bool canExpand, bool defaultExpandedState) 
    {    
      mFont = font;
      mFirstColumnIndention = firstColumnIndent;
      mNextColumnIndention = nextColumnIndent;
      mFirstRowIndention = firstRowIndent;
      mNextRowIndention = nextRowIndent;

      mLineMode = lineMode;
      mColumns = columns;
      mDefaultExpandedState = defaultExpandedState;
      mCanExpand = canExpand;
      mFontColor = fontColor;
			mRefIcon = (icon == null) ? null:new WeakReference(icon);
    }

    public Font Font
    {
      get { return (mFont); }
    }
    public Bitmap Icon
    {
      get
			{ 
				if(mRefIcon == null || !mRefIcon.IsAlive)
				{
					return null;
				}
				return(Bitmap)mRefIcon.Target;
			}
    }

    public int FirstColumnIndention
    {
      get{return(mFirstColumnIndention);}
    }
    public int NextColumnIndention
    {
      get{return(mNextColumnIndention);}
    }
    public int FirstRowIndention
    {
      get{return(mFirstRowIndention);}
    }
    public int NextRowIndention
    {
      get{return(mNextRowIndention);}
    }
    public bool DefaultExpandedState
    {
      get{return(mDefaultExpandedState);}
      set{mDefaultExpandedState = value;}
    }
    public bool CanExpand
    {
      get{return(mCanExpand);}
      set{mCanExpand = value;}
    }
    public bool HideExpandIcon
    {
      get{return(mHideExpandIcon);}
      set{mHideExpandIcon = value;}
    }
    public TViewLineModeConstant LineMode
    {
      get{return(mLineMode);}
    }
    public int Columns
    {
      get{return(mColumns);}
      set{mColumns = value;}
    }
  
    public Color FontColor
    {
      get{return(mFontColor);}
    }
    /// <summary>
    /// MemberwiseClone copies fields one by one, so the clone shares the same Font object and weak
    /// icon reference. Changing Columns or the expand flags on the clone leaves the original alone.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }
  }
}
