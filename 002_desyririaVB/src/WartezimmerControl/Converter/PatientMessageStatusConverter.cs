/*
 * One-way WPF converter that turns a patient's message text into an icon. A non-empty string
 * yields the WZ_Nachricht image, and null or an empty string yields null, so no image is shown.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;


namespace de.syriria.VB.WartezimmerControl.Converter
{
	internal class PatientMessageStatusConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			
			System.Windows.Media.ImageSource result = null;

			// A null value casts to null and shows no icon; a value that is not a string throws
			// InvalidCastException.
			string nachricht  = (string)value;
			if (!string.IsNullOrEmpty(nachricht))
			{
				System.Drawing.Bitmap img = Properties.Resources.WZ_Nachricht;
				result = WPFUtil.CreateImageSource(img);
			}
			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
