/*
 * Names a group of plugin commands by code and display name and owns the list of its commands.
 * AddCommand builds each command with this group as its owner; serialization is passed to Utility
 * as in PluginCommand.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.PlugIn
{
	[Serializable]
	public class PluginCommandGroup : ISerializable
	{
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
			private set { mName = value; }
		}

		/// <summary>
		/// Field initializers run for every constructor, including the serialization one, so the
		/// list exists before SetObjectData runs.
		/// </summary>
		private List<PluginCommand> mCommands = new List<PluginCommand>();
		public List<PluginCommand> Commands
		{
			get { return mCommands; }
		}

		public PluginCommandGroup(string code, string name)
		{
			Code = code;
			Name = name;
		}

		protected PluginCommandGroup(SerializationInfo info, StreamingContext context)
		{
			Utility.SetObjectData(this, info, context);
		}

		public void AddCommand(string code, string name, IPluginCommandRequest request)
		{
			// Passing this sets the command's Group back-reference, which PluginCommand.ToString
			// reads.
			Commands.Add(new PluginCommand(this, code, name, request));
		}

        public override string ToString()
        {
            return Name;
        }


        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Utility.GetObjectData(this, info, context);
		}

		#endregion
	}
}
