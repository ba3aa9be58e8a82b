/*
 * Event argument types for toolbar tools. Each passes the tool key to the base class, and the
 * invalidate variant also carries the rectangle to repaint, which is fixed at construction.
 */
namespace de.syriRia.Common {
	using System.Drawing;
	using System.Windows.Forms;

	public class ValueChangedEventArgs : ToolbarToolEventArgs {
		public ValueChangedEventArgs(string key) : base(key) {
		}
	}

	/// <summary>
	/// Nested class event arguments
	/// </summary>
	public class ToolInvalidateEventArgs : ToolbarToolEventArgs{
		private Rectangle mR;

		public Rectangle InvalidRect{
			get{return this.mR;}
			private set{this.mR = value;}
		}

		public ToolInvalidateEventArgs(string key, Rectangle r) : base(key){
			this.InvalidRect = r;
		}
	}
}
