/*
 * Holds the outcome of one run, its result, error and cancelled flag, as a COM-visible object that
 * the unmanaged routine fills in and RunWorkerCompleted handlers read. BackgroundWorkerWrapper
 * creates an empty one before each call to the routine. When the routine threw, it builds one from
 * RunWorkerCompletedEventArgs instead, mapping the exception to an ErrorInfo.
 */
namespace Leadtools.VBThread 
{ 
    using System; 
	using System.Runtime.InteropServices; 
	using System.ComponentModel; 
	using Microsoft.VisualBasic; 
 
    [Guid("01580003-B1BA-11CE-ABC6-F5B2E79D9E3F")] 
    [ComClass("01580003-B1BA-11CE-ABC6-F5B2E79D9E3F", "01570003-B1BA-11CE-ABC6-F5B2E79D9E3F", "01590003-B1BA-11CE-ABC6-F5B2E79D9E3F")] 
    [ClassInterface(ClassInterfaceType.None)] 
    public class RunWorkerCompletedEventArgsWrapper : RunWorkerCompletedEventArgsWrapper._RunWorkerCompletedEventArgsWrapper 
    { 
        #region Constructor(s)
public const string InterfaceId = "01570003-B1BA-11CE-ABC6-F5B2E79D9E3F";
public const string ClassId = "01580003-B1BA-11CE-ABC6-F5B2E79D9E3F"; 
public const string EventsId = "01590003-B1BA-11CE-ABC6-F5B2E79D9E3F"; 
		/// <summary>
		/// Error is a fresh ErrorInfo and never null, so a routine that succeeds can leave it alone
		/// and readers see Number 0.
		/// </summary>
		public 
        RunWorkerCompletedEventArgsWrapper()
		{
 			_result = null; 
 			_error = new ErrorInfo(); 
 			_cancelled = false; 
 		} 
 		/// <summary>
 		/// Takes the error as given, so unlike the other constructors this one can leave Error
 		/// null.
 		/// </summary>
 		public 
        RunWorkerCompletedEventArgsWrapper (
            object result, ErrorInfo error, bool cancelled)
            : base()
        { 
 
            _result = result; 
            _error = error; 
            _cancelled = cancelled; 
		} 

		public 
        RunWorkerCompletedEventArgsWrapper (
            RunWorkerCompletedEventArgs e)
        { 
            _result = (e.Error == null && !e.Cancelled) ? e.Result : null; // Result throws when the run failed or was cancelled
            _error = new ErrorInfo(); 
            if (e.Error != null) 
            { 
                // A failed run always reports Number -1 whatever the exception type, with only the
                // message carrying detail. Without an error the ErrorInfo stays at Number 0.
                _error.Number = -1; 
                _error.Description = e.Error.Message; 
            } 
            _cancelled = e.Cancelled; 
        } 
 
		#endregion

        #region Exposed Interface
        #region Properties

 		#region Method: SetResult
        /// <summary>
        /// The result is exposed as a method pair rather than a property, and COM callers reach it
        /// through DispIds 1 and 2.
        /// </summary>
        public void 
        SetResult(object result) 
 		{
 			_result = result; 
        } 
        #endregion 

 		#region Method: GetResult
        public object 
        GetResult() 
 		{
 			return (_result); 
        } 
        #endregion 
 
 		#region Property: Error
        public ErrorInfo 
        Error 
        { 	
			#region Property: Get

            get
            {
                return (_error);
            }
			#endregion
 
 			#region Property: Set

			set
            { 
				_error = value;
            }
			#endregion
        } 
        #endregion 

 		#region Property: Cancelled
        public bool 
        Cancelled 
        { 	
			#region Property: Get

            get
            {
                return (_cancelled);
            }
			#endregion
 
 			#region Property: Set

			set
            { 
				_cancelled = value;
            }
			#endregion
        } 
        #endregion 
		#endregion
		#endregion

       	#region Exposed Interface
        #region Methods

        /// <summary>
        /// ComClass together with ClassInterfaceType.None makes this the only interface through
        /// which COM reaches the members, using the DispIds listed here.
        /// </summary>
        [	Guid("01570003-B1BA-11CE-ABC6-F5B2E79D9E3F"), 
 		ComVisible(true)
        ] 
        public interface _RunWorkerCompletedEventArgsWrapper 
        { 
            [DispId(1)] 
            void SetResult(object result); 
            [DispId(2)] 
            object GetResult(); 
 		    [DispId(3)] 
            ErrorInfo Error {[DispId(3)] get; [DispId(3)] set;} 
            [DispId(4)] 
            bool Cancelled {[DispId(4)] get; [DispId(4)] set;} 

 
        } 
        #endregion 
		#endregion
        #region Member variables 
        /// <summary>
        /// Filled by the routine on the worker thread and read by completion handlers after the run
        /// ends.
        /// </summary>
        object 			_result; 
        ErrorInfo 	    _error; 
        bool 			_cancelled; 
        #endregion 

 
    } 
} 
