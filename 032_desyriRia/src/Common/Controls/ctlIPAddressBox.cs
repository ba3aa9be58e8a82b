/*
 * Hosts the native Windows IP address control inside a TextBox-derived WinForms control. Reading
 * CreateParams asks comctl32 to register the internet control classes; only if that succeeds is
 * the window created with the "SysIPAddress32" class, otherwise an ordinary text box is created.
 * The public methods send IPM_* messages to the window handle, and all except GetAddress return
 * without acting while mInitialized is false. Addresses pass through the messages as a 32-bit
 * value with the first octet in the high byte.
 */
using System;
using System.Drawing.Drawing2D;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
    public class ctlIPAddressBox : TextBox
    {
        #region Declares

        /// <summary>
        /// Flag for InitCommonControlsEx that selects the internet control classes, which include
        /// the IP address class.
        /// </summary>
        private const int ICC_INTERNET_CLASSES = 0x800;

        private const int CS_VREDRAW = 0x1;
        private const int CS_HREDRAW = 0x2;
        private const int CS_DBLCLKS = 0x8;
        private const int CS_GLOBALCLASS = 0x4000;

        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_TABSTOP = 0x10000;
        private const int WS_EX_NOPARENTNOTIFY = 0x4;

        /// <summary>
        /// Message ids of the IP address control; each public method below sends one of them to
        /// Handle.
        /// </summary>
        private const uint IPM_CLEARADDRESS = 1124;
        private const uint IPM_SETADDRESS = 1125;
        private const uint IPM_GETADDRESS = 1126;
        private const uint IPM_SETRANGE = 1127;
        private const uint IPM_SETFOCUS = 1128;
        private const uint IPM_ISBLANK = 1129;

        /// <summary>
        /// Set once comctl32 reports the class registered. It gates both the choice of window class
        /// and every IPM_* send except the one in GetAddress.
        /// </summary>
        bool mInitialized;

        #endregion

        #region Constr.

        public ctlIPAddressBox()
        {
        }

        #endregion

        #region Overrides

        protected override CreateParams CreateParams
        {
            get
            {
                // Registration is retried on each read of CreateParams until it succeeds once.
                if (!this.mInitialized)
                {
                    Windows.INITCOMMONCONTROLSEX InitCtrlEx;
                    InitCtrlEx = new Windows.INITCOMMONCONTROLSEX(ICC_INTERNET_CLASSES);
                    this.mInitialized = Windows.ComCtl32.InitCommonControlsEx(ref InitCtrlEx) != 0;
                }

                CreateParams cParams = base.CreateParams;
                if (this.mInitialized)
                {
                    cParams.ClassName = "SysIPAddress32";
                    cParams.ClassStyle = CS_GLOBALCLASS | CS_DBLCLKS | CS_HREDRAW | CS_VREDRAW;
                    cParams.Style = WS_CHILD | WS_VISIBLE | WS_TABSTOP;
                    cParams.ExStyle = WS_EX_NOPARENTNOTIFY;
                }
                return cParams;
            }
        }

        #endregion

        #region Public Methods / Properties

        public bool SetRange(int field, byte low, byte hight)
        {
            if (!this.mInitialized)
            {
                return false;
            }
            // The upper byte holds the high bound and the lower byte the low bound, e.g. low 10
            // and high 200 give 0xC80A.
            IntPtr minMax = (IntPtr)(hight << 8 | low);
            int retVal = Windows.User32.SendMessage(
                this.Handle, 
                IPM_SETRANGE, 
                (IntPtr)field, 
                minMax);
            // A nonzero reply from the control is reported as success.
            return retVal != 0;
        }

        public void SetFocus(int field)
        {
            if (!this.mInitialized)
            {
                return;
            }
            Windows.User32.SendMessage(
                this.Handle, 
                IPM_SETFOCUS, 
                (IntPtr)field, 
                IntPtr.Zero);
        }

        public void SetAddress(IPAddress address)
        {
            if (!this.mInitialized)
            {
                return;
            }
            byte[] addressBytes = address.GetAddressBytes();
            int addressInt = addressBytes[0] << 24 | addressBytes[1] << 16 | addressBytes[2] << 8 | addressBytes[3];
            Windows.User32.SendMessage(
                this.Handle,
                IPM_SETADDRESS, 
                IntPtr.Zero,
                (IntPtr)addressInt);
        }

        public IPAddress GetAddress()
        {
            IPAddress ip = IPAddress.Any;
            IntPtr byteArray = IntPtr.Zero;
            byte[] addressByes = new byte[4];
            try
            {
                // The control writes the address into this 4-byte unmanaged buffer, whose pointer
                // is passed as lParam.
                byteArray = Marshal.AllocCoTaskMem(4);
                Windows.User32.SendMessage(
                    this.Handle, 
                    IPM_GETADDRESS, 
                    IntPtr.Zero,
                    byteArray);
                Marshal.Copy(byteArray, addressByes, 0, 4);
                // The bytes are combined with byte 0 most significant, and the result is widened
                // to the IPAddress(long) constructor.
                int addressInt = addressByes[0] << 24 | addressByes[1] << 16 | addressByes[2] << 8 | addressByes[3];
                ip = new IPAddress((uint)addressInt);
            }
            finally
            {
                // Runs even if the send or copy throws, so the buffer is released. The method
                // returns only when no exception occurs.
                Marshal.FreeCoTaskMem(byteArray);
            }
            return ip;
        }

        public void ClearAddress()
        {
            if (!this.mInitialized)
            {
                return;
            }
            Windows.User32.SendMessage(
                this.Handle, 
                IPM_CLEARADDRESS, 
                IntPtr.Zero,
                IntPtr.Zero);
        }

        public bool IsBlank()
        {
            if (!this.mInitialized)
            {
                return false;
            }
            // The control's nonzero reply means every field is empty.
            int retVal = Windows.User32.SendMessage(
                this.Handle, 
                IPM_ISBLANK, 
                IntPtr.Zero,
                IntPtr.Zero);
            return retVal != 0;
        }

        #endregion
    }
}
