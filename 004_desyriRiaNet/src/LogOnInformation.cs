using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using System.Runtime.Serialization;

using de.syriRia.Common;
using static de.syriRia.Common.Utility;
using de.syriRia.Diagnostics;


namespace de.syriRia.Net
{
	[Serializable()]
	public class LogOnInformation : System.Runtime.Serialization.ISerializable
	{
		public enum StartUpMessageConstant
		{
			OK,
			Expiring,
			Expired,
			Demo,
			DemoExpired,
			InvalidProductKey,
		}


		/// <summary>
		/// The RSA public key for the server.  This key is
		/// used to encrypt the authentication requests.
		/// </summary>
		protected RSAParameters		mRsaPublicKey;
		protected string			mDisplayName;
		protected string			mKey;
		protected string			mProduct;

		protected int				mAutoLogOnId;
		/// <summary>
		/// Stays OK unless the server sets a start-up warning.
		/// </summary>
		StartUpMessageConstant		mStartUpMessage = StartUpMessageConstant.OK;
		/// <summary>
		/// Held as object, so anything stored here must serialize along with the rest of the
		/// instance.
		/// </summary>
		object						mStartUpMessageExtraData;



		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="rsaPublicKey">The RSA public key for the server.</param>
		public LogOnInformation(string product, string key, string displayName, RSAParameters rsaPublicKey, int autoLogOnId)
		{
			mProduct = product;
			mKey = key;
			mDisplayName = displayName;
			mRsaPublicKey = rsaPublicKey;
			mAutoLogOnId = autoLogOnId;
		}

		public StartUpMessageConstant StartUpMessage
		{
			get
			{
				return mStartUpMessage;
			}
			set
			{
				mStartUpMessage = value;
			} //end-set
		} // end-property

		public object StartUpMessageExtraData
		{
			get
			{
				return mStartUpMessageExtraData;
			} //end-get
			set
			{
				mStartUpMessageExtraData = value;
			}
		}// end-property

		/// <summary>
		/// The RSA public key for the server.  This key is
		/// used to encrypt the authentication requests.
		/// </summary>
		public RSAParameters RsaPublicKey
		{
			get
			{
				return mRsaPublicKey;
			} //end-get
		}	// end-property

		/// <summary>
		/// A user friednly name for the specification of
		/// communities for which log-ons exist in the specific
		/// authentication assembly.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return mDisplayName;
			} //end-get
		}	// end-property

		/// <summary>
		/// An identifying identifier for the community
		/// for which a log-on record must be specified.
		/// </summary>
		public string Key
		{
			get
			{
				return mKey;
			} //end-get
		} // end-property

		public string Product
		{
			get
			{
				return mProduct;
			} //end-get
		} // end-property

		public string GetKey()
		{
			// For example, product "A" and key "B" give "A#B". An empty product, as used for
			// domain-state entries, gives "#B".
			return mProduct + "#" + mKey;
		} // end-method

		public int AutoLogOnId
		{
			get
			{
				return mAutoLogOnId;
			}
		} // end-property

		/// <summary>
		/// After this, AutoLogOnId reads 0, the same value passed for entries that have no auto
		/// log-on.
		/// </summary>
		public void ResetAutoLogonId()
		{
			mAutoLogOnId = 0;
		}


		#region ISerializable Members

		/// <summary>
		/// Deserialization constructor that ISerializable requires. Fields are filled through
		/// Utility.SetObjectData, not here.
		/// </summary>
		private LogOnInformation(SerializationInfo info, StreamingContext context)
		{
			// Programmieranleitung 11.12: Objekt von Hand in einer Objektserialisierung initialisieren
			Utility.SetObjectData(this, info, context);
		}

		/// <summary>
		/// Writes through Utility.GetObjectData, so both directions go through the same helper and
		/// must stay in step.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Programmieranleitung 11.11: Objekt von Hand in einer Objektserialisierung behandeln
			Utility.GetObjectData(this, info, context);
		}
		#endregion
	}
}
