/*
 * Extends the WPF Button with dependency properties for per-state icon sources, an icon and its
 * colour, hover, disabled and pressed colours, a shadow and two inversion flags, and redirects its
 * default style to one keyed by this type. The class does nothing with these values itself; they
 * are stored for a style or template to read. Compared with the drop-down buttons, it has three
 * icon source strings, a single disabled colour, no size or description, and a white rather than
 * black hover foreground default.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace de.syriria.VB.Controls {

	public class MdRoundedIconButton : Button {

		#region icon & menu styles
		/// <summary>
		/// The three source strings default to null and are independent of one another. Nothing
		/// here falls back from the hover or disabled source to IconSource.
		/// </summary>
		public static readonly DependencyProperty IconSourceProperty
			= DependencyProperty.Register(nameof(IconSource), typeof(string),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(default(string)));

		public static readonly DependencyProperty IconSourceHoverProperty
			= DependencyProperty.Register(nameof(IconSourceHover), typeof(string),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(default(string)));

		public static readonly DependencyProperty IconSourceDisabledProperty
			= DependencyProperty.Register(nameof(IconSourceDisabled), typeof(string),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(default(string)));

		public static readonly DependencyProperty IconProperty
			= DependencyProperty.Register(nameof(Icon), typeof(string),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(default(string)));

		/// <summary>
		/// The default brush object is held once in the metadata and handed to every button without
		/// a value of its own.
		/// </summary>
		public static readonly DependencyProperty IconColorProperty
			= DependencyProperty.Register(nameof(IconColor),
				typeof(SolidColorBrush),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Blue)));

		public static readonly DependencyProperty HoverColorProperty
			= DependencyProperty.Register(nameof(HoverColor),
				typeof(SolidColorBrush), typeof(MdRoundedIconButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Blue)));

		public static readonly DependencyProperty HasHoverForegroundProperty
			= DependencyProperty.Register(nameof(HasHoverForeground), typeof(bool),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(false));

		/// <summary>
		/// Named HoverForeground here, whereas the drop-down buttons use HoverForegroundColor, so a
		/// style shared between the controls must bind the name that matches.
		/// </summary>
		public static readonly DependencyProperty HoverForegroundProperty
			= DependencyProperty.Register(nameof(HoverForeground),
				typeof(SolidColorBrush), typeof(MdRoundedIconButton),
				new PropertyMetadata(new SolidColorBrush(Colors.White)));

		/// <summary>
		/// There is one disabled colour with its switch. The drop-down buttons' separate disabled
		/// foreground pair has no counterpart here.
		/// </summary>
		public static readonly DependencyProperty HasDisabledColorProperty
			= DependencyProperty.Register(nameof(HasDisabledColor), typeof(bool),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty DisabledColorProperty
			= DependencyProperty.Register(nameof(DisabledColor),
				typeof(SolidColorBrush),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));

		public static readonly DependencyProperty HasPressedColorProperty
			= DependencyProperty.Register(nameof(HasPressedColor), typeof(bool),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty PressedColorProperty
			= DependencyProperty.Register(nameof(PressedColor),
				typeof(SolidColorBrush),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Black)));

		public static readonly DependencyProperty HasShadowProperty
			= DependencyProperty.Register(nameof(HasShadow), typeof(bool),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(false));

		/// <summary>
		/// A Color struct value, default LightGray, rather than a brush like the other colours.
		/// </summary>
		public static readonly DependencyProperty ShadowColorProperty
			= DependencyProperty.Register(nameof(ShadowColor), typeof(Color),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(Colors.LightGray));

		/// <summary>
		/// Plain flags defaulting to false. The class applies nothing for them itself, so their
		/// effect depends entirely on the template that reads them.
		/// </summary>
		public static readonly DependencyProperty InvertXProperty
			= DependencyProperty.Register(nameof(InvertX), typeof(bool),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty InvertYProperty
			= DependencyProperty.Register(nameof(InvertY), typeof(bool),
				typeof(MdRoundedIconButton),
				new PropertyMetadata(false));

		/// <summary>
		/// Without this override, WPF would keep applying the Button default style, which does not
		/// read the added properties.
		/// </summary>
		static MdRoundedIconButton() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(MdRoundedIconButton),
				new FrameworkPropertyMetadata(typeof(MdRoundedIconButton)));
		}

		/// <summary>
		/// Typed wrappers over GetValue and SetValue. XAML and bindings skip them, so logic placed
		/// here would not run for values set that way.
		/// </summary>
		public string IconSource {
			get => (string)GetValue(IconSourceProperty);
			set => SetValue(IconSourceProperty, value);
		}

		public string IconSourceHover {
			get => (string)GetValue(IconSourceHoverProperty);
			set => SetValue(IconSourceHoverProperty, value);
		}

		public string IconSourceDisabled {
			get => (string)GetValue(IconSourceDisabledProperty);
			set => SetValue(IconSourceDisabledProperty, value);
		}

		public string Icon {
			get => (string)GetValue(IconProperty);
			set => SetValue(IconProperty, value);
		}

		public SolidColorBrush IconColor {
			get => (SolidColorBrush)GetValue(IconColorProperty);
			set => SetValue(IconColorProperty, value);
		}

		public SolidColorBrush HoverColor {
			get => (SolidColorBrush)GetValue(HoverColorProperty);
			set => SetValue(HoverColorProperty, value);
		}

		public bool HasHoverForeground {
			get => (bool)GetValue(HasHoverForegroundProperty);
			set => SetValue(HasHoverForegroundProperty, value);
		}

		public SolidColorBrush HoverForeground {
			get => (SolidColorBrush)GetValue(HoverForegroundProperty);
			set => SetValue(HoverForegroundProperty, value);
		}

		public bool HasDisabledColor {
			get => (bool)GetValue(HasDisabledColorProperty);
			set => SetValue(HasDisabledColorProperty, value);
		}

		public SolidColorBrush DisabledColor {
			get => (SolidColorBrush)GetValue(DisabledColorProperty);
			set => SetValue(DisabledColorProperty, value);
		}

		public bool HasPressedColor {
			get => (bool)GetValue(HasPressedColorProperty);
			set => SetValue(HasPressedColorProperty, value);
		}

		public SolidColorBrush PressedColor {
			get => (SolidColorBrush)GetValue(PressedColorProperty);
			set => SetValue(PressedColorProperty, value);
		}

		public bool HasShadow {
			get => (bool)GetValue(HasShadowProperty);
			set => SetValue(HasShadowProperty, value);
		}

		public Color ShadowColor {
			get => (Color)GetValue(ShadowColorProperty);
			set => SetValue(ShadowColorProperty, value);
		}

		public bool InvertX {
			get => (bool)GetValue(InvertXProperty);
			set => SetValue(InvertXProperty, value);
		}

		public bool InvertY {
			get => (bool)GetValue(InvertYProperty);
			set => SetValue(InvertYProperty, value);
		}

		#endregion
	}

}
