/*
 * Exposes a Leadtools annotation invalid-format exception to COM clients as a wrapper object. The
 * public constructor uses the library's parameterless constructor. The Ctor methods stand in for
 * the library's message constructors by discarding the current inner exception and storing a new
 * one, so calling Ctor after other use replaces the wrapped exception entirely. GetObjectData
 * forwards serialization to whichever instance is current.
 */
namespace LorraVan
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;

	[ProgId("JalraVia.AnnCodcInvFrmtEx")]
	[GuidAttribute("01651007-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisibleAttribute(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class AnnCodecsInvalidFormatException : RalteRex.ObjectSafety, IAnnCodecsInvalidFormatException
	{
		private Leadtools.Annotations.AnnCodecsInvalidFormatException _theObject;

		public AnnCodecsInvalidFormatException()
		{
			_theObject = new Leadtools.Annotations.AnnCodecsInvalidFormatException();
		}

		internal AnnCodecsInvalidFormatException(object theObject)
		{
			_theObject = (Leadtools.Annotations.AnnCodecsInvalidFormatException)theObject;
		}

		#region Public Properties
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.Annotations.AnnCodecsInvalidFormatException)value;
			}
		}
		#endregion Public Properties

		#region Implementation of IAnnCodecsInvalidFormatException
		/// <summary>
		/// Builds a new library exception, so any earlier wrapped instance is dropped.
		/// </summary>
		void IAnnCodecsInvalidFormatException.Ctor(string message)
		{
			_theObject = new Leadtools.Annotations.AnnCodecsInvalidFormatException(message);
		}

		void IAnnCodecsInvalidFormatException.Ctor(string message, Exception inner)
		{
			_theObject = new Leadtools.Annotations.AnnCodecsInvalidFormatException(message, inner);
		}
		
		/// <summary>
		/// Fills the caller's SerializationInfo from the currently wrapped exception.
		/// </summary>
		void IAnnCodecsInvalidFormatException.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			_theObject.GetObjectData(info, context);
		}
		#endregion Implementation of IAnnCodecsInvalidFormatException
	}
}
