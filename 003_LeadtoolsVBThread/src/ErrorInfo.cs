/*
 * Carries an error code and message to COM clients as a plain class with one readable and writable
 * pair of properties. RunWorkerCompletedEventArgsWrapper creates one for each outcome. It leaves
 * Number at 0 and Description null when nothing failed, and sets -1 and the exception message when
 * the work threw.
 */
namespace Leadtools.VBThread
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic;

    /// <summary>
    /// With ClassInterfaceType.None, COM reaches Number and Description only through _ErrorInfo.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComClass("01580001-B1BA-11CE-ABC6-F5B2E79D9E3F", "01570001-B1BA-11CE-ABC6-F5B2E79D9E3F", "01590001-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [Guid("01580001-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class ErrorInfo : ErrorInfo._ErrorInfo
    {
        public const string InterfaceId = "01570001-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ClassId = "01580001-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EventsId = "01590001-B1BA-11CE-ABC6-F5B2E79D9E3F";

        
        #region Exposed Interface

        [Guid("01570001-B1BA-11CE-ABC6-F5B2E79D9E3F")]
        [ComVisible(true)]
        public interface _ErrorInfo
        {
            [DispId(1)]
            int Number { [DispId(1)] get; [DispId(1)] set; }
            [DispId(2)]
            string Description { [DispId(2)] get; [DispId(2)] set; }
        }
        #endregion



        public ErrorInfo()
        {
        }

        public System.Int32 Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        public System.String Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// These default to 0 and null, and no check is applied when they are set.
        /// </summary>
        private System.Int32 _number;
        private System.String _description;
    }
}
