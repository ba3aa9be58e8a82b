// Stand-in for Xceed.Wpf.Toolkit.DropDownButton (Extended WPF Toolkit): a content button that opens its DropDownContent.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
	public class DropDownButton : ContentControl
	{
		public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(DropDownButton), new PropertyMetadata(false));
		public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(nameof(DropDownContent), typeof(object), typeof(DropDownButton), new PropertyMetadata(null));

		public bool IsOpen
		{
			get => (bool)GetValue(IsOpenProperty);
			set => SetValue(IsOpenProperty, value);
		}

		public object DropDownContent
		{
			get => GetValue(DropDownContentProperty);
			set => SetValue(DropDownContentProperty, value);
		}

		protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			// A click here only flips IsOpen and nothing ever shows DropDownContent, unlike the
			// toolkit, which shows it in a popup while open.
			IsOpen = !IsOpen;
		}
	}
}
