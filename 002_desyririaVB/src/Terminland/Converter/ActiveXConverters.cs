/*
 * WPF binding converters that turn DateTime values into display text. They use the short date and
 * time formats of the current thread culture, not the culture argument. Conversion goes one way
 * only: each ConvertBack throws NotSupportedException. Each cast assumes a DateTime and throws on
 * null or on any other type.
 */
using System;
using System.Windows.Data;

namespace de.syriria.VB.Terminland.Converter
{
  public class DatumConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return ((DateTime)value).ToShortDateString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }

  /// <summary>
  /// Gives the short date, a space, then the short time without seconds, in the form "dd.MM.yyyy
  /// HH:mm" under a German culture.
  /// </summary>
  public class DatumMitUhrzeitConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      DateTime d = (DateTime)value;
      return string.Format("{0} {1}", d.ToShortDateString(), d.ToShortTimeString());
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }

  public class GeburtsdatumConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return ((DateTime)value).ToShortDateString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }

  /// <summary>
  /// Expects at least two bound values, start first and end second, and joins their short times
  /// with a hyphen, such as "09:00-09:30"; fewer values throw.
  /// </summary>
  public class UhrzeitVonBisConverter : IMultiValueConverter
  {

    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      DateTime von = (DateTime)values[0];
      DateTime bis = (DateTime)values[1];
      return string.Format("{0}-{1}", von.ToShortTimeString(), bis.ToShortTimeString());
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
