using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	/// <summary>
	/// Baumansicht, die ihre Knoten (<see cref="MDNode"/>) zeilenweise (<see cref="TViewLines"/>) darstellt.
	/// </summary>
	public class TView : UserControl
	{
	}

	/// <summary>
	/// Die Knoten einer <see cref="TView"/>; Nodes enthält alle erzeugten Knoten in einer Liste.
	/// </summary>
	public class MDNodeRoot
	{
		private readonly List<MDNode> mNodes = new List<MDNode>();

		public List<MDNode> Nodes
		{
			get { return mNodes; }
		}

		/// <summary>
		/// Gibt den Anzeigeknoten zum Inhalt zurück, null wenn es keinen gibt.
		/// </summary>
		public MDNode FindMDNode(INode node)
		{
			return mNodes.Find(delegate(MDNode n) { return ReferenceEquals(n.TNode, node); });
		}
	}

	/// <summary>
	/// Daten eines Ereignisses zu einem Knoten.
	/// </summary>
	[Serializable()]
	public class TNodeEventArgs : EventArgs
	{
		public INode Node;

		public TNodeEventArgs(INode node)
		{
			this.Node = node;
		}
	}

	/// <summary>
	/// Daten eines Mausereignisses zu einem Knoten.
	/// </summary>
	public class TNodeMouseEventArgs : TNodeEventArgs
	{
		public MouseEventArgs MouseEventArgs;

		public TNodeMouseEventArgs(INode node, MouseEventArgs e)
			: base(node)
		{
			this.MouseEventArgs = e;
		}
	}

	/// <summary>
	/// Daten eines Ereignisses zu einer Schaltfläche einer Symbolleiste.
	/// </summary>
	public class ToolbarToolEventArgs : EventArgs
	{
		public ToolbarToolEventArgs(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
	}

	/// <summary>
	/// Vor der Änderung eines Wertes; Cancel verhindert die Änderung.
	/// </summary>
	public class ValueChangingEventArgs : ToolbarToolEventArgs
	{
		public ValueChangingEventArgs(string key) : base(key) { }

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Symbolleiste einer Zeile: hält die Schaltflächen und reicht deren Ereignisse weiter.
	/// </summary>
	public class Toolbar : IToolbarToolCollection
	{
		private readonly List<IToolbarTool> mTools = new List<IToolbarTool>();

		public event EventHandler<ToolbarToolEventArgs> Clicked;
		public event EventHandler<ValueChangingEventArgs> ValueChanging;
		public event EventHandler<ValueChangedEventArgs> ValueChanged;
		public event EventHandler<ToolInvalidateEventArgs> Invalidated;

		public List<IToolbarTool> Tools
		{
			get { return mTools; }
		}

		public void Add(IToolbarTool tool)
		{
			tool.Parent = this;
			mTools.Add(tool);
		}

		public Point Location { get; set; }

		public Size Size { get; set; }

		public void OnInvalidate(ToolInvalidateEventArgs e)
		{
			if (Invalidated != null) Invalidated(this, e);
		}

		public void OnValueChanging(ValueChangingEventArgs e)
		{
			if (ValueChanging != null) ValueChanging(this, e);
		}

		public void OnValueChanged(ValueChangedEventArgs e)
		{
			if (ValueChanged != null) ValueChanged(this, e);
		}

		public void OnClicked(ToolbarToolEventArgs e)
		{
			if (Clicked != null) Clicked(this, e);
		}
	}

	/// <summary>
	/// Bildlaufleiste als Werkzeug einer <see cref="Toolbar"/>; zeichnet ihre Spur über die volle Größe.
	/// </summary>
	public class ScrollBarTool : ToolbarToolBase
	{
		public ScrollBarTool(Size size) : base(size) { }

		public override void Draw(Graphics g, Point mousePoint, Keys modifierKey)
		{
			DrawWithOffset(g, Point.Empty, mousePoint, modifierKey);
		}

		public override void DrawWithOffset(Graphics g, Point offset, Point mousePoint, Keys modifierKey)
		{
			if (!Visible)
				return;
			Rectangle r = DisplayRectangle;
			r.Offset(offset);
			ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
		}

		protected override void CalculateToolButton()
		{
		}
	}
}
