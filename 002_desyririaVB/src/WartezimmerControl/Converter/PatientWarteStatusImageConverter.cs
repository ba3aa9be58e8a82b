/*
 * One-way WPF converter that maps a PatientWarteStatus to its waiting-room status icon and hands
 * the resource bitmap to WPFUtil.CreateImageSource.
 */
using de.syriRia.Settings;
using System;
using System.Windows.Data;

namespace de.syriria.VB.WartezimmerControl.Converter
{
    class PatientWarteStatusImageConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // Stays null for statuses that have no case below, such as Ausstehend, and that null
            // is still passed to CreateImageSource.
            System.Drawing.Bitmap img = null;

            // Unboxing requires a boxed PatientWarteStatus (or its underlying integer type); a
            // null value throws here.
            var warteStatus = (PatientWarteStatus) value;

            switch (warteStatus)
            {
                case PatientWarteStatus.AnkunftBestätigt:
                    img = Properties.Resources.WZ_Ankunft;
                    break;
                case PatientWarteStatus.AnkunftBestätigtWeiterMitSMSAufruf:
                    img = Properties.Resources.WZ_AnkunftWeiterMitSMSAufruf;
                    break;
                case PatientWarteStatus.InBehandlung:
                    img = Properties.Resources.WZ_Behandlung;
                    break;
                case PatientWarteStatus.BehandlungBeendet:
                    img = Properties.Resources.WZ_Beendet;
                    break;
                case PatientWarteStatus.BehandlungAbgebrochen:
                    img = Properties.Resources.WZ_Abgebrochen;
                    break;
                case PatientWarteStatus.Versäumt:
                    img = Properties.Resources.WZ_Versaeumt;
                    break;
            }

            return WPFUtil.CreateImageSource(img);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting an image back to a status is not supported.
            throw new NotSupportedException();
        }

      
    }
}
