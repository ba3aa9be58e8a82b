/*
 * Presents one Terminland appointment to a bound view. Patient and appointment fields are read
 * from the wrapped TLTerminWrapper on each get, while the selection flag and the two MO name
 * strings are held in the item itself. Only IstAusgewählt raises PropertyChanged. Changes to the
 * wrapper's data, or to MethodenNameMO and BehandlerNameMO, therefore reach the view only when it
 * reads them again.
 */
using de.syriRia.Settings.Terminland;
using System;
using System.ComponentModel;
using de.syriRia.Settings;

namespace de.syriria.VB.Terminland
{
	public class TerminlandTerminItem : INotifyPropertyChanged
	{
		TLTerminWrapper mTLTerminWrapper;
		bool mIstAusgewählt;

		public event PropertyChangedEventHandler PropertyChanged;

		public TerminlandTerminItem(TLTerminWrapper tl)
		{
			this.TLTerminWrapper = tl;
		}

		#region Properties

		public TLTerminWrapper TLTerminWrapper
		{
			get { return mTLTerminWrapper; }
			private set { mTLTerminWrapper = value;  }
		}


		public bool IstAusgewählt
		{
			get { return mIstAusgewählt; }
			set
			{
				// Raises the event on every set, even when the new value equals the old one.
				mIstAusgewählt = value;
				this.OnPropertyChanged("IstAusgewählt");
			}
		}


		public string PatientTitle
		{
			get { return this.TLTerminWrapper.PatientTitle; }
		}

		public string PatientVorname
		{
			get { return this.TLTerminWrapper.PatientVorname; }
		}

		public string PatientName
		{
			get { return this.TLTerminWrapper.PatientName; }
		}

		public DateTime PatientGebDat
		{
			get { return this.TLTerminWrapper.PatientGebDat; }
		}

		public DateTime TerminStart
		{
			get { return this.TLTerminWrapper.TerminStart; }
		}

		public DateTime TerminEnde
		{
			get { return this.TLTerminWrapper.TerminEnde; }
		}

		public TLTerminStatus TerminStatus
		{
			get { return this.TLTerminWrapper.TerminStatus; }
		}

		public DateTime ErstelltAm
		{
			get { return this.TLTerminWrapper.ErstelltAm; }
		}

		public string MethodenNameMO { get; set; }

		public string BehandlerNameMO { get; set; }

		#endregion

		#region private implementations

		protected void OnPropertyChanged(string propertyName)
		{
			// With no subscribers attached, the change is simply not announced.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		

	
	}
}
