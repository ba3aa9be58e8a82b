/*
 * Adds an integer Index dependency property, default 0, to a WPF GridViewColumn. Nothing here
 * assigns or checks it.
 */
using System.Windows;
using System.Windows.Controls;

namespace de.syriria.VB.Controls {

	public class MdGridViewColumn : GridViewColumn {
		public static readonly DependencyProperty IndexProperty
			= DependencyProperty.Register(nameof(Index), typeof(int),
				typeof(MdGridViewColumn),
				new PropertyMetadata(default(int)));
		public int Index {
			get => (int)GetValue(IndexProperty);
			set => SetValue(IndexProperty, value);
		}
	}

}
