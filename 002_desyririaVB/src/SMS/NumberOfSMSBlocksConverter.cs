/*
 * Turns a character count into the number of 160-character SMS blocks shown in the edit dialog.
 * Conversion back is not supported.
 */
using System;
using System.Windows.Data;

namespace de.syriria.VB.SMS
{
    public class NumberOfSMSBlocksConverter : IValueConverter
    {
        private const int SMS_BLOCK_LENGTH = 160;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int chars = (int)value;
            int nrBlocks = 0;

            if (chars > 0)
            {
                // Ceiling division: 1 to 160 characters give 1 block, 161 give 2 and 320 give 2.
                // Zero or negative counts stay at 0.
                nrBlocks = ((chars - 1) / SMS_BLOCK_LENGTH) + 1;
            }

            // Anzahl der Blöcke, die wird in die Anzeige der Anzahl
            // der verbrauchten Blöcke im Edit-Dialog einsetzen:
            return nrBlocks;
        }

        public object ConvertBack(object value, Type targetType, 
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
