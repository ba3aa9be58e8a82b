/*
 * Collects exceptions from a process into three lazily created lists, errors, warnings and
 * details, and renders them as text. Join merges another state, skipping any exception whose
 * message already appears in the target list. Its variants can demote errors to warnings or fold
 * everything into details. Failed looks only at errors, while Suspect is true when any list has
 * entries. ToString prints all three groups under headings with inner exceptions indented, and
 * Message leaves out the headings and the details.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace de.syriRia.Common.IO {
	/// <summary>
	/// StorageState provides error and warning information for processes.
	/// </summary>
	[Serializable]
	public class StorageState : System.Runtime.Serialization.ISerializable {

		private List<Exception> mErrors;
		private List<Exception> mWarnings;
		private List<Exception> mDetailes;
		private const int TabSize = 4;

		public List<Exception> Errors {
			get {
				if(mErrors == null) {
					mErrors = new List<Exception>();
				}
				return mErrors;
			}
		}

		public List<Exception> Warnings {
			get {
				if(mWarnings == null) {
					mWarnings = new List<Exception>();
				}
				return mWarnings;
			}
		}

		public List<Exception> Details {
			get {
				if(mDetailes == null) {
					mDetailes = new List<Exception>();
				}
				return mDetailes;
			}
		}

		public StorageState() {
		}

		public static StorageState Error(Exception ex) {
			StorageState state = new StorageState();
			state.Errors.Add(ex);
			return state;
		}

		public static StorageState Warning(Exception ex) {
			StorageState state = new StorageState();
			state.Warnings.Add(ex);
			return state;
		}

		/// <summary>
		/// Details are kept, so Suspect can remain true after a reset.
		/// </summary>
		public void Reset() {
			Warnings.Clear();
			Errors.Clear();
		}

		void Join(List<Exception> source, List<Exception> dest) {
			foreach(var x in source) {
				// Duplicates are judged by Message text alone. Because dest grows during the loop,
				// repeated messages within source are also added only once.
				if(dest.Find(delegate(Exception e) {
					return e.Message == x.Message;
				}) == null) {
					dest.Add(x);
				}
			}
		}

		public void Join(StorageState state) {
			Join(state.Errors, this.Errors);
			Join(state.Warnings, this.Warnings);
			Join(state.Details, this.Details);
		}

		public void JoinAsDetails(StorageState state) {
			Join(state.Errors, this.Details);
			Join(state.Warnings, this.Details);
			Join(state.Details, this.Details);
		}

		public void Join(StorageState state, bool errorsAsWarnings) {
			if(errorsAsWarnings)
				Join(state.Errors, this.Warnings);
			else
				Join(state.Errors, this.Errors);

			Join(state.Warnings, this.Warnings);
			Join(state.Details, this.Details);
		}

		/// <summary>
		/// Indicates that errors occurred
		/// </summary>
		public Boolean Failed {
			get { return Errors.Count > 0; }
		}

		/// <summary>
		/// Indicates that something maybe is not as expected
		/// </summary>
		public Boolean Suspect {
			get { return Warnings.Count + Errors.Count + Details.Count > 0; }
		}

		#region ToString, Message

		private String ToString(Exception ex, int level) {
			// Example: level 2 gives eight spaces, applied to the first line and after every line
			// break of the message.
			string _tab = level > 0 ? new string(' ', level * StorageState.TabSize) : "";
			var _eol = "\r\n" + _tab;

			// Converting \r\n to \n first stops Windows line ends from receiving the indent twice.
			string msg = _tab + ex.Message.Replace("\r\n", "\n").Replace("\n", _eol);
			if(ex.InnerException != null) {
				// Each nested inner exception goes one level deeper, so the chain reads as a
				// staircase.
				msg += "\r\n" + this.ToString(ex.InnerException, level + 1);
			}

			return msg;
		}

		private string ToString(Boolean intern) {
			var sb = new StringBuilder();

			if(Errors.Count > 0) {

				if(intern)
					sb.Append("Errors:\r\n");

				foreach(var x in Errors) {
					sb.Append("  - ").Append(this.ToString(x, 0)).Append("\r\n");
				}
			}

			if(Warnings.Count > 0) {
				if(intern)
					sb.Append("Warnings:\r\n");

				foreach(var x in Warnings) {
					sb.Append("  - ").Append(this.ToString(x, 0)).Append("\r\n");
				}
			}

			if(Details.Count > 0) {

				// Only the headed form includes details, so Message never shows them.
				if(intern) {
					sb.Append("Details:\r\n");
					foreach(var x in Details) {
						sb.Append("  - ").Append(this.ToString(x, 0)).Append("\r\n");
					}
				}
			}

			return sb.ToString();
		}

		public override String ToString() {
			return this.ToString(true);
		}

		public String Message {
			get { return ToString(false); }
		}

		#endregion

		#region SeverityLevel enum
		public enum SeverityLevel {
			Zero,
			Warning,
			Error
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Both serialization directions are delegated to Common.Utility.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
			Common.Utility.GetObjectData(this, info, context);
		}

		protected StorageState(SerializationInfo info, StreamingContext context) {
			Common.Utility.SetObjectData(this, info, context);
		}

		#endregion

	}
}
