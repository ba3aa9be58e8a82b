using System;
using System.Collections.Generic;
using System.Windows.Forms;
using de.syriRia.Net;
using SortOrder = System.Windows.Forms.SortOrder;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Liste der Datenbankobjekte (Patienten oder Orte) mit Suchfeld und Knöpfen.
	/// Holt die Id-Liste in der Sortierung der Sortierspalte, die Objekte seitenweise für die sichtbaren Zeilen
	/// und bei einer Suche die Id des gefundenen Objekts; das ausgewählte Objekt wird beim Lesen von
	/// SelectedObjectXMLStr vollständig geladen.
	/// </summary>
	public class ctlDBObjectList : UserControl
	{
		private Label lblSearch;
		private TextBox txtSearch;
		private ctlListView lvObjects;
		private Button btnAdd0, btnAdd1, btnAdd2, btnMVZ0, btnMVZ1, btnOK, btnCancel;

		private IDBObjectListInfo mInfo;
		private ListGetter mGetter;
		private ColumnKeys mSortColumn;
		private Dictionary<int, object> mObjects = new Dictionary<int, object>();

		public event EventHandler BtnAdd0Pressed;
		public event EventHandler BtnAdd1Pressed;
		public event EventHandler BtnAdd2Pressed;
		public event EventHandler BtnMVZ0Pressed;
		public event EventHandler BtnMVZ1Pressed;
		public event EventHandler BtnOKPressed;
		public event EventHandler BtnCancelPressed;

		#region properties

		public string GetObjectIDListCmd { get; set; }
		public string GetObjectsCmd { get; set; }
		public string LoadObjectCmd { get; set; }
		public string SearchCmd { get; set; }
		public IDBObjectDeserializer DBObjectDeserializer { get; set; }

		public bool ExternalPractice { get; private set; }
		public ZugangsModeConstant ZugangsMode { get; private set; }
		public ButtonMeaningConstants MeaningOffAdd2 { get; private set; }

		public IButtonControl AcceptButton { get { return btnOK; } }
		public IButtonControl CancelButton { get { return btnCancel; } }

		public string TxtBtnAdd0 { set { SetzeText(btnAdd0, value); } }
		public string TxtBtnAdd1 { set { SetzeText(btnAdd1, value); } }
		public string TxtBtnAdd2 { set { SetzeText(btnAdd2, value); } }
		public string TxtBtnMVZ0 { set { SetzeText(btnMVZ0, value); } }
		public string TxtBtnMVZ1 { set { SetzeText(btnMVZ1, value); } }
		public string TxtBtnOK { set { SetzeText(btnOK, value); } }
		public string TxtBtnCancel { set { SetzeText(btnCancel, value); } }
		public string TxtLblSearch { set { lblSearch.Text = value; } }

		public bool EnabledBtnAdd0 { set { btnAdd0.Enabled = value; } }
		public bool EnabledBtnAdd1 { set { btnAdd1.Enabled = value; } }
		public bool EnabledBtnAdd2 { set { btnAdd2.Enabled = value; } }
		public bool EnabledBtnMVZ0 { set { btnMVZ0.Enabled = value; } }
		public bool EnabledBtnMVZ1 { set { btnMVZ1.Enabled = value; } }

		/// <summary>
		/// Suchtext; jede Änderung sucht das erste passende Objekt und wählt es aus.
		/// </summary>
		public string SearchText
		{
			get { return txtSearch.Text; }
			set { txtSearch.Text = value ?? ""; }
		}

		public int ColumnCount { get { return lvObjects.Columns.Count; } }

		/// <summary>
		/// Das ausgewählte Objekt, vom Server geladen (LoadObjectCmd); "" ohne Auswahl.
		/// </summary>
		public string SelectedObjectXMLStr
		{
			get
			{
				if (mGetter == null || lvObjects.SelectedIndices.Count == 0)
				{
					return "";
				}
				return mGetter.LoadObject(mGetter.IDs.IDs[lvObjects.SelectedIndices[0]]);
			}
		}

		#endregion

		public ctlDBObjectList()
		{
			lblSearch = new Label();
			lblSearch.Text = "Suche:";
			lblSearch.SetBounds(0, 4, 60, 16);
			txtSearch = new TextBox();
			txtSearch.SetBounds(64, 0, 200, 20);
			txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
			lvObjects = new ctlListView();
			lvObjects.View = View.Details;
			lvObjects.FullRowSelect = true;
			lvObjects.MultiSelect = false;
			lvObjects.HideSelection = false;
			lvObjects.VirtualMode = true;
			lvObjects.SetBounds(0, 26, 420, 300);
			lvObjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvObjects.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvObjects_RetrieveVirtualItem);
			lvObjects.ColumnClick += new ColumnClickEventHandler(lvObjects_ColumnClick);
			lvObjects.DoubleClick += delegate { Raise(BtnOKPressed); };
			Controls.Add(lblSearch);
			Controls.Add(txtSearch);
			Controls.Add(lvObjects);

			btnAdd0 = NeuerKnopf("", 0, delegate { Raise(BtnAdd0Pressed); });
			btnAdd1 = NeuerKnopf("", 1, delegate { Raise(BtnAdd1Pressed); });
			btnAdd2 = NeuerKnopf("", 2, delegate { Raise(BtnAdd2Pressed); });
			btnMVZ0 = NeuerKnopf("", 3, delegate { Raise(BtnMVZ0Pressed); });
			btnMVZ1 = NeuerKnopf("", 4, delegate { Raise(BtnMVZ1Pressed); });
			btnOK = NeuerKnopf("OK", 6, delegate { Raise(BtnOKPressed); });
			btnCancel = NeuerKnopf("Abbrechen", 7, delegate { Raise(BtnCancelPressed); });
			Size = new System.Drawing.Size(531, 376);
		}

		/// <summary>
		/// Knöpfe rechts neben der Liste, einer je Zeile; ohne Text unsichtbar.
		/// </summary>
		private Button NeuerKnopf(string text, int zeile, EventHandler click)
		{
			Button button = new Button();
			button.SetBounds(430, 26 + zeile * 30, 100, 24);
			button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			button.Click += click;
			SetzeText(button, text);
			Controls.Add(button);
			return button;
		}

		private static void SetzeText(Button button, string text)
		{
			button.Text = text;
			button.Visible = !string.IsNullOrEmpty(text);
		}

		private void Raise(EventHandler handler)
		{
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		#region public

		/// <summary>
		/// Baut die Spalten auf, holt die Id-Liste und sucht den Suchtext. Gibt bei einem Fehler false und den
		/// Fehlertext zurück.
		/// </summary>
		public bool Init(ServiceProviderWrapper connector, IDBObjectListInfo info, string searchText, bool externalPractice, ZugangsModeConstant zugangsMode, out string error)
		{
			error = "";
			mInfo = info;
			ExternalPractice = externalPractice;
			ZugangsMode = zugangsMode;
			MeaningOffAdd2 = info is DBPatientListInfo ? ButtonMeaningConstants.BtnNewPatient : ButtonMeaningConstants.BtnNewOrt;
			try
			{
				mGetter = new ListGetter(connector, this);
				lvObjects.Columns.Clear();
				foreach (DBObjectColumnInfo column in info.ColumnInfos)
				{
					ColumnHeader header = lvObjects.Columns.Add(column.Title, column.DefaultWidth);
					header.Tag = column.Tag;
				}
				mSortColumn = string.IsNullOrEmpty(searchText) ? info.DefaultSortColumn : info.GetSortColumnFromSearchText(searchText);
				LadeListe();
				if (!string.IsNullOrEmpty(mGetter.IDs.Error))
				{
					error = mGetter.IDs.Error;
					return false;
				}
				SearchText = searchText;
				return true;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return false;
			}
		}

		public int GetColumnWidth(int column)
		{
			return column >= 0 && column < lvObjects.Columns.Count ? lvObjects.Columns[column].Width : -1;
		}

		public void SetColumnWidth(int column, int width)
		{
			if (column >= 0 && column < lvObjects.Columns.Count)
			{
				lvObjects.Columns[column].Width = width;
			}
		}

		public void SetSearchBoxFocus()
		{
			txtSearch.Focus();
			txtSearch.SelectAll();
		}

		#endregion

		#region private

		/// <summary>
		/// Holt die Id-Liste in der Sortierspalte neu und leert die geladenen Objekte.
		/// </summary>
		private void LadeListe()
		{
			mObjects.Clear();
			mGetter.SortColumn = mSortColumn;
			lvObjects.VirtualListSize = mGetter.GetTotalCount();
			lvObjects.SetSortColumn(mSortColumn);
		}

		/// <summary>
		/// Leerer Suchtext: Liste in der Standardsortierung, keine Auswahl. Sonst wird nach der Spalte gesucht,
		/// die zum Suchtext passt (Id, Datum, Name), und das gefundene Objekt ausgewählt; ohne Treffer keine Auswahl.
		/// </summary>
		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			if (mGetter == null)
			{
				return;
			}
			string text = txtSearch.Text;
			ColumnKeys sortColumn = text == "" ? mInfo.DefaultSortColumn : mInfo.GetSortColumnFromSearchText(text);
			if (sortColumn != mSortColumn)
			{
				mSortColumn = sortColumn;
				LadeListe();
			}
			lvObjects.SelectedIndices.Clear();
			int index = text == "" ? -1 : mGetter.GetCurrentObjectsSearch(text, mSortColumn);
			if (index >= 0)
			{
				lvObjects.SelectedIndices.Add(index);
				lvObjects.EnsureVisible(index);
			}
		}

		private void lvObjects_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			ColumnKeys column = (ColumnKeys)lvObjects.Columns[e.Column].Tag;
			if (mGetter != null && mInfo.SortColumns.Contains(column) && column != mSortColumn)
			{
				mSortColumn = column;
				LadeListe();
			}
		}

		/// <summary>
		/// Liefert die Zeile; fehlt ihr Objekt, wird die Seite ab dieser Zeile geladen
		/// (sichtbare Zeilen mal MagicNumberForVisibleCount).
		/// </summary>
		private void lvObjects_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			if (!mObjects.ContainsKey(e.ItemIndex))
			{
				LadeSeite(e.ItemIndex, Math.Max(1, lvObjects.VisibleItemsCount) * lvObjects.MagicNumberForVisibleCount);
			}
			object obj;
			mObjects.TryGetValue(e.ItemIndex, out obj);
			string[] texte = new string[lvObjects.Columns.Count];
			for (int i = 0; i < texte.Length; i++)
			{
				texte[i] = mInfo.GetItemText(obj, (ColumnKeys)lvObjects.Columns[i].Tag, false);
			}
			e.Item = new ListViewItem(texte);
		}

		private void LadeSeite(int first, int count)
		{
			count = Math.Min(count, mGetter.IDs.Count - first);
			ServerResponse resp = mGetter.GetCurrentObjects(mSortColumn, first, count);
			Dictionary<int, object> geladen = new Dictionary<int, object>();
			if (resp.IsValid && resp.Items != null)
			{
				foreach (string line in resp.Items)
				{
					int id;
					object obj = DBObjectDeserializer.Deserialize(line, out id);
					geladen[id] = obj;
				}
			}
			for (int i = first; i < first + count; i++)
			{
				object obj;
				geladen.TryGetValue(mGetter.IDs.IDs[i], out obj);
				mObjects[i] = obj;
			}
		}

		#endregion

		/// <summary>
		/// Holt die Daten mit den Befehlen der Liste über einen CommunicatorWrapper.
		/// </summary>
		private class ListGetter : DBObjectGetter
		{
			private readonly CommunicatorWrapper mCommunicator;
			private readonly ctlDBObjectList mListe;

			public ColumnKeys SortColumn { get; set; }
			public DBObjectIDs IDs { get; private set; }

			public ListGetter(ServiceProviderWrapper connector, ctlDBObjectList liste) : base(connector)
			{
				mCommunicator = new CommunicatorWrapper(connector);
				mListe = liste;
			}

			/// <summary>
			/// Holt die Id-Liste in der Sortierspalte.
			/// </summary>
			public override int GetTotalCount()
			{
				IDs = mCommunicator.GetObjectIDList(mListe.GetObjectIDListCmd, SortColumn, SortOrder.Ascending);
				return IDs.Count;
			}

			/// <summary>
			/// Holt die Objekte der Zeilen first bis first + count - 1.
			/// </summary>
			public override ServerResponse GetCurrentObjects(ColumnKeys sortColumn, int first, int count)
			{
				return mCommunicator.GetObjects(mListe.GetObjectsCmd, string.Join(",", IDs.IDs.GetRange(first, count)), sortColumn, SortOrder.Ascending);
			}

			/// <summary>
			/// Holt die Patienten, deren Name und Vorname so beginnen.
			/// </summary>
			public override ServerResponse GetObjectsByNameAndGivenName(string name, string givenName)
			{
				DBObjectIDs ids = mCommunicator.GetPatientIDListNamePrename(name + "," + givenName);
				return mCommunicator.GetObjects(mListe.GetObjectsCmd, string.Join(",", ids.IDs), SortColumn, SortOrder.Ascending);
			}

			/// <summary>
			/// Der Server liefert das erste passende Objekt in der Sortierspalte als Datensatz ("&lt;clPatient/&gt;Id/&gt;...",
			/// leer ohne Treffer); zurück kommt die Zeile seiner Id in der Id-Liste oder -1 ohne Treffer.
			/// </summary>
			public override int GetCurrentObjectsSearch(string searchText, ColumnKeys sortColumn)
			{
				int id;
				string[] felder = mCommunicator.SearchPatient(mListe.SearchCmd, sortColumn, SortOrder.Ascending, searchText).Split(new string[] { "/>" }, StringSplitOptions.None);
				return felder.Length > 1 && int.TryParse(felder[1], out id) ? IDs.IDs.IndexOf(id) : -1;
			}

			public string LoadObject(int id)
			{
				return mCommunicator.LoadObject(mListe.LoadObjectCmd, id);
			}
		}
	}
}
