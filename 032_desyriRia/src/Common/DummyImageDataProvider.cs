/*
 * Supplies fixed placeholder image metadata for the image-data interface. InstanceNumber and
 * AcquisitionNumber report 0, ImageComments an empty string, and every date, time and ImageType
 * property null. The number given to the constructor is stored in a field.
 */
using System;

namespace de.syriRia.Common
{
    public class DummyImageDataProvider : IGeneralImageDataProvider
    {
        private int mInstanceNumber;

        public DummyImageDataProvider(int number)
        {
            mInstanceNumber = number;
        }


        public int? InstanceNumber
        {
            get { return 0; }
        }

        public DateTime? AcquisitionDateTime
        {
            get { return null; }
        }

        public DateTime? AcquisitionDate
        {
            get { return null; }
        }

        public TimeSpan? AcquisitionTime
        {
            get { return null; }
        }

        public DateTime? ContentDateTime
        {
            get { return null; }
        }

        public DateTime? ContentDate
        {
            get { return null; }
        }

        public TimeSpan? ContentTime
        {
            get { return null; }
        }

        public string ImageComments
        {
            get { return string.Empty; }
        }

        public int? AcquisitionNumber
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers must check before indexing.
        /// </summary>
        public string[] ImageType
        {
            get { return null; }
        }
    }
}
