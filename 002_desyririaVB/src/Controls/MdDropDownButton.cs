/*
 * Adds WPF dependency properties to the Xceed toolkit DropDownButton for an icon, a description,
 * margins, state colours, a shadow and a popup flag, and points the control at a default style
 * keyed by its own type. The class has no logic of its own. Every value is stored in the
 * dependency property system and read back by whatever style or template binds to it. C# runs the
 * static field initializers before the static constructor body, so every property is registered
 * before the style key is overridden and before any instance exists.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;

namespace de.syriria.VB.Controls {

	/// <summary>
	/// Shows the inherited Content value in debugger windows, so instances in a watch list are told
	/// apart by their content rather than by type name.
	/// </summary>
	[DebuggerDisplay("{Content}")]
	public class MdDropDownButton : DropDownButton {
		/// <summary>
		/// Each Register call passes nameof of its CLR wrapper, so XAML and bindings find the
		/// property under the same name. Registering a second property with the same name on this
		/// owner type throws during type initialization.
		/// </summary>
		public static readonly DependencyProperty HasIconProperty
			= DependencyProperty.Register(nameof(HasIcon), typeof(bool),
				typeof(MdDropDownButton),
				new PropertyMetadata(default(bool)));

		public static readonly DependencyProperty IconProperty
			= DependencyProperty.Register(nameof(Icon), typeof(string),
				typeof(MdDropDownButton),
				new PropertyMetadata(default(string)));

		/// <summary>
		/// The default brush is one object held in the metadata. It is returned for every instance
		/// that has no local, styled or bound value of its own.
		/// </summary>
		public static readonly DependencyProperty IconColorProperty
			= DependencyProperty.Register(nameof(IconColor),
				typeof(SolidColorBrush), typeof(MdDropDownButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Blue)));

		/// <summary>
		/// The d suffix makes the default a double. WPF checks that a default matches the
		/// registered type, so a plain 12, an int, would throw when the class is first loaded.
		/// </summary>
		public static readonly DependencyProperty IconSizeProperty
			= DependencyProperty.Register(nameof(IconSize), typeof(double),
				typeof(MdDropDownButton),
				new PropertyMetadata(12d));

		public static readonly DependencyProperty DescriptionProperty
			= DependencyProperty.Register(nameof(Description), typeof(string),
				typeof(MdDropDownButton),
				new PropertyMetadata(default(string)));

		/// <summary>
		/// Defaults to 10 on the left and right and 0 at the top and bottom. Thickness is a struct,
		/// so each reader of the default gets its own copy.
		/// </summary>
		public static readonly DependencyProperty ContentMarginProperty
			= DependencyProperty.Register(nameof(ContentMargin),
				typeof(Thickness), typeof(MdDropDownButton),
				new PropertyMetadata(new Thickness(10, 0, 10, 0)));

		public static readonly DependencyProperty DescriptionMarginProperty
			= DependencyProperty.Register(nameof(DescriptionMargin),
				typeof(Thickness), typeof(MdDropDownButton),
				new PropertyMetadata(new Thickness(0)));

		public static readonly DependencyProperty HoverColorProperty
			= DependencyProperty.Register(nameof(HoverColor),
				typeof(SolidColorBrush), typeof(MdDropDownButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Blue)));

		/// <summary>
		/// Each optional colour is paired with a Has switch that defaults to false. Nothing in this
		/// class links the two, so whether a colour shows while its switch is off depends only on
		/// the style that reads both.
		/// </summary>
		public static readonly DependencyProperty HasHoverForegroundProperty
			= DependencyProperty.Register(nameof(HasHoverForeground), typeof(bool),
				typeof(MdDropDownButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty HoverForegroundColorProperty
			= DependencyProperty.Register(nameof(HoverForegroundColor),
				typeof(SolidColorBrush), typeof(MdDropDownButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Black)));

		public static readonly DependencyProperty HasDisabledColorProperty
			= DependencyProperty.Register(nameof(HasDisabledColor), typeof(bool),
				typeof(MdDropDownButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty DisabledColorProperty
			= DependencyProperty.Register(nameof(DisabledColor),
				typeof(SolidColorBrush), typeof(MdDropDownButton),
				new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));

		public static readonly DependencyProperty HasDisabledForegroundColorProperty
			= DependencyProperty.Register(nameof(HasDisabledForegroundColor), typeof(bool),
				typeof(MdDropDownButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty DisabledForegroundColorProperty
			= DependencyProperty.Register(nameof(DisabledForegroundColor),
				typeof(SolidColorBrush), typeof(MdDropDownButton),
				new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));

		public static readonly DependencyProperty HasPressedColorProperty
			= DependencyProperty.Register(nameof(HasPressedColor), typeof(bool),
				typeof(MdDropDownButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty PressedColorProperty
			= DependencyProperty.Register(nameof(PressedColor),
				typeof(SolidColorBrush), typeof(MdDropDownButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Black)));

		public static readonly DependencyProperty HasShadowProperty
			= DependencyProperty.Register(nameof(HasShadow), typeof(bool),
				typeof(MdDropDownButton),
				new PropertyMetadata(false));

		/// <summary>
		/// Unlike the other colour properties, this holds a Color value rather than a brush.
		/// </summary>
		public static readonly DependencyProperty ShadowColorProperty
			= DependencyProperty.Register(nameof(ShadowColor),
				typeof(Color), typeof(MdDropDownButton),
				new PropertyMetadata(Colors.LightGray));

		/// <summary>
		/// Kept apart from the base control's own open state. No code here copies one into the
		/// other, so any link between them has to come from a style or binding.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenedProperty
			= DependencyProperty.Register(nameof(IsPopupOpened), typeof(bool),
				typeof(MdDropDownButton),
				new PropertyMetadata(default(bool)));

		/// <summary>
		/// Overriding the default style key makes WPF look up a style for this type instead of the
		/// inherited DropDownButton one. Without it, the control would be drawn with the base class
		/// style.
		/// </summary>
		static MdDropDownButton() {
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(MdDropDownButton),
				new FrameworkPropertyMetadata(typeof(MdDropDownButton)));
		}

		/// <summary>
		/// XAML, styles and bindings call GetValue and SetValue directly, not these wrappers, so
		/// code added to a getter or setter would not run for values set that way.
		/// </summary>
		public bool HasIcon {
			get => (bool)GetValue(HasIconProperty);
			set => SetValue(HasIconProperty, value);
		}

		public string Icon {
			get => (string)GetValue(IconProperty);
			set => SetValue(IconProperty, value);
		}

		public SolidColorBrush IconColor {
			get => (SolidColorBrush)GetValue(IconColorProperty);
			set => SetValue(IconColorProperty, value);
		}

		public double IconSize {
			get => (double)GetValue(IconSizeProperty);
			set => SetValue(IconSizeProperty, value);
		}

		public string Description {
			get => (string)GetValue(DescriptionProperty);
			set => SetValue(DescriptionProperty, value);
		}

		public Thickness ContentMargin {
			get => (Thickness)GetValue(ContentMarginProperty);
			set => SetValue(ContentMarginProperty, value);
		}

		public Thickness DescriptionMargin {
			get => (Thickness)GetValue(DescriptionMarginProperty);
			set => SetValue(DescriptionMarginProperty, value);
		}

		public SolidColorBrush HoverColor {
			get => (SolidColorBrush)GetValue(HoverColorProperty);
			set => SetValue(HoverColorProperty, value);
		}

		public bool HasHoverForeground {
			get => (bool)GetValue(HasHoverForegroundProperty);
			set => SetValue(HasHoverForegroundProperty, value);
		}

		public SolidColorBrush HoverForegroundColor {
			get => (SolidColorBrush)GetValue(HoverForegroundColorProperty);
			set => SetValue(HoverForegroundColorProperty, value);
		}

		public bool HasDisabledColor {
			get => (bool)GetValue(HasDisabledColorProperty);
			set => SetValue(HasDisabledColorProperty, value);
		}

		public SolidColorBrush DisabledColor {
			get => (SolidColorBrush)GetValue(DisabledColorProperty);
			set => SetValue(DisabledColorProperty, value);
		}

		public bool HasDisabledForegroundColor {
			get => (bool)GetValue(HasDisabledForegroundColorProperty);
			set => SetValue(HasDisabledForegroundColorProperty, value);
		}

		public SolidColorBrush DisabledForegroundColor {
			get => (SolidColorBrush)GetValue(DisabledForegroundColorProperty);
			set => SetValue(DisabledForegroundColorProperty, value);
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

		public bool IsPopupOpened {
			get => (bool)GetValue(IsPopupOpenedProperty);
			set => SetValue(IsPopupOpenedProperty, value);
		}
	}

}
