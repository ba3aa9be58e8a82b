/*
 * Describes one plugin command: the group it belongs to, a code, a display name and the request
 * object it carries. Only Name can change after construction; serialization in both directions is
 * passed to Utility.GetObjectData and Utility.SetObjectData.
 */
using System;
using System.Runtime.Serialization;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.PlugIn
{
	[Serializable]
	public class PluginCommand : ISerializable
	{

		private PluginCommandGroup mGroup;
		public PluginCommandGroup Group
		{
			get { return mGroup; }
			private set { mGroup = value; }
		}

		private string mCode;
		public string Code
		{
			get { return mCode; }
			private set { mCode = value; }
		}

		private string mName;
		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		private IPluginCommandRequest mRequest;
		public IPluginCommandRequest Request
		{
			get { return mRequest; }
			private set { mRequest = value; }
		}

		public PluginCommand(PluginCommandGroup group, string code, string name, IPluginCommandRequest request)
		{
			Group = group;
			Code = code;
			Name = name;
			Request = request;
		}

		/// <summary>
		/// The ISerializable pattern needs this constructor for deserialization;
		/// Utility.SetObjectData fills the object from info.
		/// </summary>
		protected PluginCommand(SerializationInfo info, StreamingContext context)
		{
			Utility.SetObjectData(this, info, context);
		}

        public override string ToString()
        {
            // Produces text such as "img.rotate[RotateRequest]": group code, command code and the
            // request's runtime type name. Group and Request must be non-null.
            return Group.Code + "." + Code + "[" + Request.GetType().Name + "]";
        }

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Utility.GetObjectData(this, info, context);
		}

		#endregion

	}
}
