/*
 * Builds and shows a message box that reports the success or failure of an import or export.
 * Status decides the icon and the text, which comes from localized resource strings with Typ and
 * an optional inner message as arguments. Building the text also overwrites the caption.
 */
namespace de.syriRia.Common.Settings
{
	using System.Windows.Forms;

	public class ImportExportMessage
	{		
		private string mInnerMessage;
		private string mCaption;
		private ImportExportMessageTyp mTyp;
		/// <summary>
		/// Starts as Ok, so a message reports success until SetError or SetErrorInnerMessage is
		/// called.
		/// </summary>
		private ImportExportMessageStatus mStatus = ImportExportMessageStatus.Ok;
        private MessageBoxButtons mButtons;
		private MessageBoxIcon mErrorIcon = MessageBoxIcon.Hand;
		private MessageBoxIcon mSuccessIcon = MessageBoxIcon.Asterisk;
		
		#region Ctor
		public ImportExportMessage()
		{
		}
		#endregion		

        public MessageBoxButtons MessageButtons
        {
            get { return mButtons; }
            set { mButtons = value; }
        }
		public ImportExportMessageTyp Typ
		{
			get { return mTyp; }
			set { mTyp = value; }
		}

		public ImportExportMessageStatus Status
		{
			get { return mStatus; }
			set { mStatus = value; }
		}				

		public MessageBoxIcon ErrorIcon
		{
			get { return mErrorIcon; }
			set { mErrorIcon = value; }
		}

		public MessageBoxIcon SuccessIcon
		{
			get { return mSuccessIcon; }
			set { mSuccessIcon = value; }
		}

		public string Caption
		{
			get { return this.mCaption; }
			set { this.mCaption = value; }
		}

		public string InnerMessage
		{
			get { return this.mInnerMessage; }
			set { this.mInnerMessage = value; }
		}

		public virtual DialogResult Display()
		{
			DialogResult dlgRes = DialogResult.None;

			if (mStatus == ImportExportMessageStatus.Error)
			{
                // CreateMessage is evaluated before the Caption argument, so the caption it
                // assigns is the one shown, replacing any Caption set earlier.
                dlgRes = MsgBox.Show(CreateMessage(), Caption, MessageButtons, ErrorIcon);
			}
			else
			{
                dlgRes = MsgBox.Show(CreateMessage(), Caption, MessageButtons, SuccessIcon);
			}

            return dlgRes;
		}
		
		protected virtual string CreateMessage()
		{	
			if (mStatus == ImportExportMessageStatus.Error)
			{
				return CreateErrorMessage();
			}
			return CreateOkMessage();
		}

		protected virtual string CreateErrorMessage()
		{
			Caption = ResourceManager.GetResourceString("str196ErrorMsg");
			// A null or empty inner message falls back to the one-argument error text that names
			// only Typ.
			if (!string.IsNullOrEmpty(mInnerMessage))
			{
				return ResourceManager.GetResourceString("str197ErrorMsg2Arg", new object[] { Typ.ToString(), mInnerMessage });
			}
			return ResourceManager.GetResourceString("str198ErrorMsg1Arg", new object[] { Typ.ToString() });
		}

		protected virtual string CreateOkMessage()
		{
			Caption = ResourceManager.GetResourceString("str199SuccessMsg");
			return ResourceManager.GetResourceString("str200SuccessMsg1Arg", new object[] { Typ.ToString() });			
		}

		public void SetErrorInnerMessage(string message)
		{
			this.Status = ImportExportMessageStatus.Error;			
			this.InnerMessage = message;
		}

		public void SetError()
		{
			Status = ImportExportMessageStatus.Error;			
		}
	}
}
