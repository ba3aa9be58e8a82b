/*
 * Copies the percentage and user state out of a ProgressChangedEventArgs into a mutable object
 * that BackgroundWorkerWrapper passes to its internal ProgressChanged handlers. It is internal and
 * marked ComVisible(false), so COM clients never receive it even though it declares interface and
 * class ID constants.
 */
namespace Leadtools.VBThread 
{ 
	using System.Runtime.InteropServices; 
	using System.ComponentModel; 
 
    [ComVisible(false)] 
    internal class ProgressChangedEventArgsWrapper 
    { 
 		#region Constructor(s)
public const string InterfaceId = "01570002-B1BA-11CE-ABC6-F5B2E79D9E3F";
public const string ClassId = "01580002-B1BA-11CE-ABC6-F5B2E79D9E3F"; 
public const string EventsId = "01590002-B1BA-11CE-ABC6-F5B2E79D9E3F"; 
		/// <summary>
		/// Leaves the percentage at 0 and the user state null.
		/// </summary>
		public 
        ProgressChangedEventArgsWrapper() 
            : base()
        { 
 
		}

		public 
        ProgressChangedEventArgsWrapper (
            int progressPercentage, object userState)
        { 
            _progressPercentage = progressPercentage; 
            _userState = userState; 
		} 

		public 
        ProgressChangedEventArgsWrapper (
            ProgressChangedEventArgs e)
        { 
            // The values are read once here, and the wrapper does not follow the original event
            // arguments afterwards.
            _progressPercentage = e.ProgressPercentage; 
            _userState = e.UserState; 
        } 
 
		#endregion

        #region Properties

 		#region Property: ProgressPercentage
        public int 
        ProgressPercentage 
        { 	
            get
            {
                return (_progressPercentage);
            }
			set
            { 
				_progressPercentage = value;
            }
        } 
        #endregion 

 		#region Property: UserState
        public object 
        UserState 
        { 	
            get
            {
                return (_userState);
            }
			set
            { 
				_userState = value;
            }
        } 
        #endregion 
		#endregion

        #region Member variables 
        int 			_progressPercentage; 
        object 			_userState; 
        #endregion 
    } 
} 
