/*
 * Base UserControl that implements ISettingsView over flags that subclasses set through protected
 * setters. BeginEdit loads content once through the overridable UpdateContent and then enters
 * editing mode. While editing, a real change of HasChanged raises Changed. The Can flags report
 * true only when a settings provider is attached. The explicit interface members forward to the
 * public ones, so overrides take effect either way.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common
{
	public class CtlSettingsViewBase : UserControl, ISettingsView
	{
		#region Member

		private bool mIsEditing;
		private bool mHasChanged;
		private bool mCanSave;
		private bool mCanDiscard;
		private bool mCanDelete;

		private ISettingsProvider mSettings;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		public CtlSettingsViewBase()
		{
			InitializeComponent();
		}
		#endregion

		#region Events

		public event EventHandler Changed;

		#endregion

		#region Events raisen

		protected virtual void OnChanged(EventArgs e)
		{
			if( Changed != null )
			{
				Changed( this, e );
			}
		}
		#endregion

		#region Virtuelle Methoden

		/// <summary>
		/// Override to fill the view from Settings. BeginEdit calls it before IsEditing is set, so
		/// HasChanged changes made here raise no Changed event.
		/// </summary>
		protected virtual void UpdateContent()
		{
		}
		#endregion

		#region Eigenschaften
		protected bool IsEditing
		{
			get { return mIsEditing; }
			private set { mIsEditing = value; }
		}
		#endregion

		#region ISettingsView Member

		public bool HasChanged 
		{
			get
			{
				return mHasChanged;
			}
			protected set
			{
				// For example, going from false to true while editing raises Changed once, and a
				// second true is ignored.
				if( mHasChanged != value )
				{
					mHasChanged = value;
					if( IsEditing )
					{
						OnChanged( new EventArgs() );
					}
				}
			}
		}

		public virtual void BeginEdit()
		{
			// A second BeginEdit without EndEdit neither reloads content nor raises anything.
			if( ! IsEditing )
			{
				UpdateContent();
				IsEditing = true;
			}
		}

		public virtual void EndEdit()
		{
			// Leaves HasChanged as it is, so a pending change still shows after editing ends.
			IsEditing = false;
		}

		public bool CanSave 
		{
			get
			{
				// With a null Settings, CanSave is false even if a subclass set the flag to true.
				return Settings != null && mCanSave;
			}
			protected set
			{
				mCanSave = value;
			}
		}

		public bool CanDiscard 
		{
			get
			{
				return Settings != null && mCanDiscard;
			}
			protected set
			{
				mCanDiscard = value;
			}
		}

		public bool CanDelete
		{
			get
			{
				return Settings != null && mCanDelete;
			}
			protected set
			{
				mCanDelete = value;
			}
		}

		public ISettingsProvider Settings 
		{
			get
			{
				return mSettings;
			}
			set
			{
				mSettings = value;
			}
		}
		bool ISettingsView.HasChanged
		{
			get { return HasChanged; }
		}
		void ISettingsView.BeginEdit()
		{
			BeginEdit();
		}
		void ISettingsView.EndEdit()
		{
			EndEdit();
		}
		bool ISettingsView.CanSave
		{
			get { return CanSave; }
		}
		bool ISettingsView.CanDiscard
		{
			get { return CanDiscard; }
		}
		bool ISettingsView.CanDelete
		{
			get { return CanDelete; }
		}
		ISettingsProvider ISettingsView.Settings
		{
			get { return Settings; }
			set { Settings = value; }
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlSettingsViewBase));
			this.SuspendLayout();
			// 
			// CtlSettingsViewBase
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CtlSettingsViewBase";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
