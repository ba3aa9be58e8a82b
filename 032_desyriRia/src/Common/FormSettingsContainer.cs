/*
 * Saves and restores the settings of the IUserSettingsProvider controls on a form as one binary
 * stream, which the settings manager stores under this container's tag. Save walks the control
 * tree depth-first and writes each provider as its tag, then its settings, then its provider
 * descendants, closed by an empty Guid. Load first collects providers keyed by their chain of
 * ancestor tags, then reads the records back in the same nesting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common
{
	public class FormSettingsContainer : UserSettingsContainer
	{
		/// <summary>
		/// Becomes a MemoryStream on first use by Save, while Load replaces it with the manager's
		/// stream; both public calls close it and reset it to null when they finish.
		/// </summary>
		private Stream mStream;
		private Form mForm;
		private BinaryFormatter mFormatter;
		private Dictionary<string, IUserSettingsProvider> mProviders;

		public System.IO.Stream Stream
		{
			get
			{
				if (this.mStream == null)
				{
					this.mStream = new MemoryStream();
				}
				return this.mStream;
			}
			private set { this.mStream = value; }
		}

		public Form Form
		{
			get { return this.mForm; }
			set { this.mForm = value; }
		}

		public BinaryFormatter Formatter
		{
			get
			{
				if (this.mFormatter == null)
				{
					this.mFormatter = new BinaryFormatter();
					// The binder is set only once, here, so every Deserialize call in Load goes
					// through it.
					this.mFormatter.Binder = new V1toV2Binder();
				}
				return this.mFormatter;
			}
		}

		public FormSettingsContainer(Guid tag, IUserSettingsManager manager, Form form)
			: base(tag, manager)
		{
			this.Form = form;
		}

		#region save
		/// <summary>
		/// A control that is not a provider writes nothing itself, so its provider descendants are
		/// written at the level of its nearest provider ancestor. A tag that cannot be serialized
		/// returns false and stops the whole walk.
		/// </summary>
		private bool Save(Control control)
		{
			bool lSaved = false;

			if (control is IUserSettingsProvider)
			{
				try
				{
					this.Formatter.Serialize(this.Stream, ((IUserSettingsProvider)control).SettingsTag);
				}
				catch (SerializationException ex)
				{
					Verboser.WriteLineError(ex);
					return false;
				}
				((IUserSettingsProvider)control).SaveSettings(this.Formatter, this.Stream);
				lSaved = true;
			}
	
			foreach (Control c in control.Controls)
			{
				if (c is IUserSettingsProvider || c.Controls.Count > 0)
				{
					if (!this.Save(c))
					{
						return false;
					}
				}
			}
			// This empty Guid ends the list of child records that Load reads for this provider.
			if (lSaved)
			{
				this.Formatter.Serialize(this.Stream, Guid.Empty);
			}
			return true;
		}
		#endregion

		#region load
		/// <summary>
		/// Reads records at one nesting level until it meets an empty Guid or the end of the
		/// stream. Example: provider A with child B gives keys "A" and "AB"; Load("A") reads B,
		/// Load("AB") stops at B's empty Guid, Load("A") stops at A's, then Load("") goes on. An
		/// unknown key returns false.
		/// </summary>
		private bool Load(string path)
		{
			Guid lGuid = Guid.Empty;
			if (this.Stream.Position == this.Stream.Length)
			{
				return true;
			}

			try
			{
				lGuid = (Guid)this.Formatter.Deserialize(this.Stream);
			}
			catch (SerializationException ex)
			{
				Verboser.WriteLineError(ex);
				return false;
			}

			if (lGuid == Guid.Empty)
			{
				return true;
			}

			string lPath = path + lGuid.ToString();
			IUserSettingsProvider lProvider = null;
			if (this.Providers.TryGetValue(lPath, out lProvider))
			{
				if (!lProvider.LoadSettings(this.Formatter, this.Stream))
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			if (!this.Load(lPath))
			{
				return false;
			}
			return this.Load(path);
		}

		public Dictionary<string, IUserSettingsProvider> Providers
		{
			get
			{
				if (this.mProviders == null)
				{
					this.mProviders = new Dictionary<string, IUserSettingsProvider>();
				}
				return this.mProviders;
			}
		}

		/// <summary>
		/// Keys repeat the chain of ancestor provider tags that Save nests by, so equal tags under
		/// different parents stay distinct. Entries are only overwritten, never removed.
		/// </summary>
		private void CollectProviders(Control control, string path)
		{
			if (control is IUserSettingsProvider)
			{
				path += ((IUserSettingsProvider)control).SettingsTag.ToString();
				this.Providers[path] = control as IUserSettingsProvider;
			}
			foreach (Control c in control.Controls)
			{
				if (c is IUserSettingsProvider || c.Controls.Count > 0)
				{
					this.CollectProviders(c, path);
				}
			}
		}
		#endregion

		#region IUserSettingsContainer Members

		public override bool Load()
		{
			bool lLoaded = true;
			System.IO.Stream lStream = new MemoryStream();
			try
			{
				this.Stream = this.Manger.QuerySettings(this.Tag);
				if (this.Stream == null) 
				{ 
					return false; 
				}
				this.CollectProviders(this.Form, "");
				if (!this.Load(""))
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				lLoaded = false;
			}
			finally
			{
				if (this.Stream != null)
				{
					this.Stream.Close();
					this.Stream = null;
				}
			}
			return lLoaded;
		}

		public override bool Save()
		{
			bool lLoaded = true;
			try
			{
				if (!this.Save(this.Form))
				{
					return false;
				}
				this.Manger.StoreSettings(this.Tag, this.Stream);
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				lLoaded = false;
			}
			finally
			{
				if (this.Stream != null)
				{
					this.Stream.Close();
					this.Stream = null;
				}
			}
			return lLoaded;
		}
		#endregion
	}
}
