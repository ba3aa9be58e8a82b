/*
 * Declares the same icon, description, margin, state-colour, shadow and popup properties as
 * MdDropDownButton on a second subclass of the Xceed DropDownButton. Every property is registered
 * with this class as its owner, and the default style key points at this type. The two controls
 * therefore keep separate property identifiers and separate default styles, so a setter or style
 * written for MdDropDownButton does not apply here. The class adds no behaviour: values are only
 * stored and read through the dependency property system.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;

namespace de.syriria.VB.Controls {
    
	/// <summary>
	/// The debugger shows each instance by its inherited Content value.
	/// </summary>
	[DebuggerDisplay("{Content}")]
	public class MdDropDownRightButton : DropDownButton {
		/// <summary>
		/// Property names come from nameof of the wrappers below, which keeps the registered name
		/// and the name used in XAML in step. Reusing a name for this owner would throw when the
		/// type is initialized.
		/// </summary>
		public static readonly DependencyProperty HasIconProperty
			= DependencyProperty.Register(nameof(HasIcon), typeof(bool),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(default(bool)));

		public static readonly DependencyProperty IconProperty
			= DependencyProperty.Register(nameof(Icon), typeof(string),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(default(string)));

		/// <summary>
		/// IconColor and HoverColor both default to a blue brush. Each default is a single object
		/// stored in the metadata and shared by all instances that have no value of their own.
		/// </summary>
		public static readonly DependencyProperty IconColorProperty
			= DependencyProperty.Register(nameof(IconColor),
				typeof(SolidColorBrush), typeof(MdDropDownRightButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Blue)));

		/// <summary>
		/// 12d is required rather than 12, because a default whose type differs from the registered
		/// double makes registration throw.
		/// </summary>
		public static readonly DependencyProperty IconSizeProperty
			= DependencyProperty.Register(nameof(IconSize), typeof(double),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(12d));

		public static readonly DependencyProperty DescriptionProperty
			= DependencyProperty.Register(nameof(Description), typeof(string),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(default(string)));

		/// <summary>
		/// Left and right are 10 by default, top and bottom 0.
		/// </summary>
		public static readonly DependencyProperty ContentMarginProperty
			= DependencyProperty.Register(nameof(ContentMargin),
				typeof(Thickness), typeof(MdDropDownRightButton),
				new PropertyMetadata(new Thickness(10, 0, 10, 0)));

		public static readonly DependencyProperty DescriptionMarginProperty
			= DependencyProperty.Register(nameof(DescriptionMargin),
				typeof(Thickness), typeof(MdDropDownRightButton),
				new PropertyMetadata(new Thickness(0)));

		public static readonly DependencyProperty HoverColorProperty
			= DependencyProperty.Register(nameof(HoverColor),
				typeof(SolidColorBrush), typeof(MdDropDownRightButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Blue)));

		/// <summary>
		/// All Has flags start false. This class never reads them, so pairing a flag with its
		/// colour is left to the style.
		/// </summary>
		public static readonly DependencyProperty HasHoverForegroundProperty
			= DependencyProperty.Register(nameof(HasHoverForeground), typeof(bool),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty HoverForegroundColorProperty
			= DependencyProperty.Register(nameof(HoverForegroundColor),
				typeof(SolidColorBrush), typeof(MdDropDownRightButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Black)));

		public static readonly DependencyProperty HasDisabledColorProperty
			= DependencyProperty.Register(nameof(HasDisabledColor), typeof(bool),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty DisabledColorProperty
			= DependencyProperty.Register(nameof(DisabledColor),
				typeof(SolidColorBrush), typeof(MdDropDownRightButton),
				new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));

		public static readonly DependencyProperty HasDisabledForegroundColorProperty
			= DependencyProperty.Register(nameof(HasDisabledForegroundColor), typeof(bool),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(false));

		/// <summary>
		/// DisabledColor and DisabledForegroundColor both default to LightGray. Turning on both
		/// switches without setting either colour gives the two the same value.
		/// </summary>
		public static readonly DependencyProperty DisabledForegroundColorProperty
			= DependencyProperty.Register(nameof(DisabledForegroundColor),
				typeof(SolidColorBrush), typeof(MdDropDownRightButton),
				new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));

		public static readonly DependencyProperty HasPressedColorProperty
			= DependencyProperty.Register(nameof(HasPressedColor), typeof(bool),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(false));

		public static readonly DependencyProperty PressedColorProperty
			= DependencyProperty.Register(nameof(PressedColor),
				typeof(SolidColorBrush), typeof(MdDropDownRightButton),
				new PropertyMetadata(new SolidColorBrush(Colors.Black)));

		public static readonly DependencyProperty HasShadowProperty
			= DependencyProperty.Register(nameof(HasShadow), typeof(bool),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(false));

		/// <summary>
		/// A Color, not a brush, with LightGray as its default.
		/// </summary>
		public static readonly DependencyProperty ShadowColorProperty
			= DependencyProperty.Register(nameof(ShadowColor),
				typeof(Color), typeof(MdDropDownRightButton),
				new PropertyMetadata(Colors.LightGray));

		/// <summary>
		/// Independent of the base DropDownButton open state. Nothing in this class copies between
		/// them, so anything relying on both must keep them in step itself.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenedProperty
			= DependencyProperty.Register(nameof(IsPopupOpened), typeof(bool),
				typeof(MdDropDownRightButton),
				new PropertyMetadata(default(bool)));

		/// <summary>
		/// The default style key set here makes WPF search for a style for this type. Without it,
		/// the inherited DropDownButton style would be used.
		/// </summary>
		static MdDropDownRightButton() {
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(MdDropDownRightButton),
				new FrameworkPropertyMetadata(typeof(MdDropDownRightButton)));
		}

		/// <summary>
		/// These wrappers only forward to GetValue and SetValue. XAML, styles and bindings bypass
		/// them, so no check or side effect placed in a setter would run for those values.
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
