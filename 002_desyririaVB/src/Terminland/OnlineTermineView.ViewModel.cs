/*
 * View model for the online appointment list: it holds the filtered appointments, the filter
 * choices, the sort state, and the sync and protocol texts. It exposes four commands, for
 * confirming, cancelling, refreshing the list and refreshing the protocol. It decides nothing
 * itself. Each command asks outside handlers through a Kann… event whether it may run, and raises
 * a matching event when it does, so the owning code supplies all the logic. Init must run before
 * the commands are used, because it creates them. Assigning TermineGefiltert subscribes to each
 * item's PropertyChanged and applies the current sort again.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace de.syriria.VB.Terminland
{
  /// <summary>
  /// ViewModel für OnlineTermine
  /// </summary>
  public class OnlineTermineViewModel :INotifyPropertyChanged
  {

    //---------------------------------------------------------------------
    // Felder
    //---------------------------------------------------------------------

    #region Felder

    private ObservableCollection<TerminlandTerminItem> mTermineGefiltert;
    private ObservableCollection<FilterItem> mFilterEinträge;
    private FilterItem mFilter;
    /// <summary>
    /// The header of the sort column; ListenEinträgeSortieren takes the path of its
    /// DisplayMemberBinding as the property to sort by.
    /// </summary>
    private GridViewColumnHeader mSortierSpalte;
    private ListSortDirection mSortierRichtung;
    private string mLetzterErfolgreicherSync;
    private int mAnzahlZuBestätigenderTermine;
    private string mProtokollText;
    private bool mAlleAusgewählt;
    private string mStatus;
    private ImageSource mLogo;
    private string mOnlineTermineAnbieter;

    private ICommand mCmdTerminBestätigen;
    private ICommand mCmdTerminStornieren;
    private ICommand mCmdAktualisieren;
    private ICommand mCmdProtokollAktualisieren;

    #endregion

    //---------------------------------------------------------------------
    // Events
    //---------------------------------------------------------------------

    #region Events

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Query events: CanExecute returns whatever KannAusführen holds after all handlers have run on
    /// the args.
    /// </summary>
    public event EventHandler<KannAusführenEventArgs> KannAusgewählteTermineStorniertWerden;

    public event EventHandler<KannAusführenEventArgs> KannAusgewählteTermineBestätigtWerden;

    public event EventHandler<AusgewählteTerminlandTermineEventArgs> AusgewählteTermineBestätigen;

    public event EventHandler<AusgewählteTerminlandTermineEventArgs> AusgewählteTermineStornieren;

    public event EventHandler<KannAusführenEventArgs> KannListeAktualisiertWerden;
    
    public event EventHandler ListeAktualisieren;

    public event EventHandler<KannAusführenEventArgs> KannProtokollAktualisiertWerden;

    public event EventHandler ProtokollAktualisieren;

    /// <summary>
    /// Raised by SortierungAnwenden after the sort descriptions have been replaced.
    /// </summary>
    public event EventHandler SortierAnzeigeSetzen;
    
    #endregion

    //---------------------------------------------------------------------
    // Konstruktor
    //---------------------------------------------------------------------

    #region Konstruktor

    public OnlineTermineViewModel()
    {
    }

    /// <summary>
    /// Initialisiert die Objekte im ViewModel.
    /// </summary>
    public void Init()
    {
      
      // The commands are created here and not in the constructor. Three setters raise
      // PropertyChanged, so bindings made earlier pick up the new commands, but the
      // CmdProtokollAktualisieren setter raises nothing.
      CmdTerminBestätigen = new CommandHandlerObjects.CommandHandler(KannTermineBestätigtWerdenPrädikat, AusgewählteTermineBestätigenAktion);
      CmdTerminStornieren = new CommandHandlerObjects.CommandHandler(KannTerminStorniertWerdenPrädikat, AusgewählteTermineStornierenAktion);
      CmdAktualisieren = new CommandHandlerObjects.CommandHandler(KannListeAktualisiertWerdenPrädikat, ListeAktualisierenAktion);
      CmdProtokollAktualisieren = new CommandHandlerObjects.CommandHandler(KannProtokollAktualisiertWerdenPrädikat, ProtokollAktualisierenAktion);
      
    }

    #endregion


    //---------------------------------------------------------------------
    // öffentliche Properties
    //---------------------------------------------------------------------

    #region öffentliche Properties

    public ObservableCollection<TerminlandTerminItem> TermineGefiltert
    {
      get { return mTermineGefiltert; }
      set
      {
        // Only items present at this assignment get the handler; items added to the collection
        // later do not, and a null value throws in the loop.
        mTermineGefiltert = value;
        //damit beim Item-Wechsel neue Propertychanged-Events verbunden werden können
        foreach (TerminlandTerminItem item in mTermineGefiltert)
          item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
        // The sort is applied before PropertyChanged, so the default view of the new collection
        // already has its sort description when bindings refresh.
        SortierungAnwenden();
        OnPropertyChanged("TermineGefiltert");
      }
    }

    /// <summary>
    /// Raising TermineGefiltert again on an IstAusgewählt change makes bindings re-evaluate the
    /// list; changes to any other item property are ignored.
    /// </summary>
    private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      //wenn das IstAusgewählt-Feld geändert wurde, muss die GetListe erneut gebunden werden.
      if (e.PropertyName == "IstAusgewählt")
        OnPropertyChanged("TermineGefiltert");
    }

    public ObservableCollection<FilterItem> FilterEinträge
    {
      get { return mFilterEinträge; }
      set
      {
        mFilterEinträge = value;
        OnPropertyChanged("FilterEinträge");
      }
    }

    public FilterItem Filter
    {
      get { return mFilter; }
      set
      {
        mFilter = value;
        OnPropertyChanged("Filter");
      }
    }
    /// <summary>
    /// Aktuelle Sortierspalte
    /// </summary>
    public GridViewColumnHeader SortierSpalte
    {
      get { return mSortierSpalte; }
      set
      {
        mSortierSpalte = value;
        OnPropertyChanged("SortierSpalte");
      }
    }

    /// <summary>
    /// Aktuelle Sortierrichtung
    /// </summary>
    public ListSortDirection SortierRichtung
    {
      get { return mSortierRichtung; }
      set
      {
        mSortierRichtung = value;
        OnPropertyChanged("SortierRichtung");
      }
    }

    public string LetzterErfolgreicherSync
    {
      get { return mLetzterErfolgreicherSync; }
      set
      {
        mLetzterErfolgreicherSync = value;
        OnPropertyChanged("LetzterErfolgreicherSync");
      }
    }

    public int AnzahlZuBestätigenderTermine
    {
      get { return mAnzahlZuBestätigenderTermine; }
      set
      {
        mAnzahlZuBestätigenderTermine = value;
        OnPropertyChanged("AnzahlZuBestätigenderTermine");
      }
    }

    public string ProtokollText
    {
      get { return mProtokollText; }
      set
      {
        mProtokollText = value;
        OnPropertyChanged("ProtokollText");
      }
    }

    public bool AlleAusgewaehlt
    {
      get { return mAlleAusgewählt; }
      set
      {
        mAlleAusgewählt = value;
        OnPropertyChanged("AlleAusgewaehlt");
      }
    }

    public string Status
    {
      get { return mStatus; }
      set
      {
        mStatus = value;
        OnPropertyChanged("Status");
      }
    }

    public ImageSource Logo
    {
      get { return mLogo; }
      set
      {
        mLogo = value;
        OnPropertyChanged("Logo");
      }
    }

    /// <summary>
    /// This setter raises no PropertyChanged, so a binding sees the value only if it reads it after
    /// the value was set.
    /// </summary>
    public string OnlineTermineAnbieter
    {
      get { return mOnlineTermineAnbieter; }
      set { mOnlineTermineAnbieter = value; }
    }

    public ICommand CmdTerminBestätigen
    {
      get { return mCmdTerminBestätigen; }
      set
      {
        mCmdTerminBestätigen = value;
        OnPropertyChanged("CmdTerminBestätigen");
      }
    }

    public ICommand CmdTerminStornieren
    {
      get { return mCmdTerminStornieren;}
      set
      {
        mCmdTerminStornieren = value;
        OnPropertyChanged("CmdTerminStornieren");
      }
    }

    public ICommand CmdAktualisieren
    {
      get { return mCmdAktualisieren; }
      set
      {
        mCmdAktualisieren = value;
        OnPropertyChanged("CmdAktualisieren");
      }
    }

    public ICommand CmdProtokollAktualisieren
    {
      get { return mCmdProtokollAktualisieren; }
      set
      {
        mCmdProtokollAktualisieren = value;
      }
    }

    /// <summary>
    /// Sorts the default view, then raises SortierAnzeigeSetzen; the TermineGefiltert setter also
    /// calls this.
    /// </summary>
    public void SortierungAnwenden()
    {
      ListenEinträgeSortieren();
      OnSortierAnzeigeSetzen();
    }

    public void ZustandDerCommandsAktualisieren()
    {
      // Raises CommandManager.RequerySuggested, so each CommandHandler reruns its predicate and
      // the Kann… events fire again, even without any user input.
      CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Sortiert die angezeigten Einträge.
    /// </summary>
    private void ListenEinträgeSortieren()
    {
      // With no sort column chosen, nothing happens and any sort already on the view stays.
      if (SortierSpalte != null)
      {
        string sort = string.Empty;
        // A column whose DisplayMemberBinding is missing or not a Binding leaves sort as an empty
        // string.
        Binding b = SortierSpalte.Column.DisplayMemberBinding as Binding;
        if (b != null)
          sort = b.Path.Path;

        // The default view is shared by every control bound directly to this collection, so they
        // all get the same order; clearing first keeps exactly one sort key.
        System.ComponentModel.ICollectionView dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(TermineGefiltert);
        dataView.SortDescriptions.Clear();
        dataView.SortDescriptions.Add(new System.ComponentModel.SortDescription(sort, SortierRichtung));
      }
    }
    
    #endregion

    //---------------------------------------------------------------------
    // Methoden (private)
    //---------------------------------------------------------------------
    #region Methoden (private)

    private bool KannTerminStorniertWerdenPrädikat(object parameter)
    {
      return OnKannTerminStorniertWerden();
    }

    private bool KannListeAktualisiertWerdenPrädikat(object parameter)
    {
      return OnKannListeAktualisiertWerden();
    }
    private bool KannProtokollAktualisiertWerdenPrädikat(object parameter)
    {
      return OnKannProtokollAktualisiertWerden();
    }

    private bool KannTermineBestätigtWerdenPrädikat(object parameter)
    {
      return OnKannAusgewählteTermineBestätigtWerden();
    }
    
    private void ListeAktualisierenAktion(object parameter)
    {
      OnListeAktualisieren();
    }

    private void AusgewählteTermineBestätigenAktion(object parameter)
    {
      OnAusgewählteTermineBestätigen();
    }

    private void AusgewählteTermineStornierenAktion(object parameter)
    {
      OnAusgewählteTermineStornieren();
    }
    private void ProtokollAktualisierenAktion(object parameter)
    {
      OnProtokollAktualisieren();
    }
    #endregion
    //---------------------------------------------------------------------
    // Event-OnHandler
    //---------------------------------------------------------------------
    #region Event-OnHandler

    protected void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool OnKannListeAktualisiertWerden()
    {
      // The args carry the current filtered list so handlers can decide from it; the result is
      // read back only after every handler has run.
      KannAusführenEventArgs e = new KannAusführenEventArgs(TermineGefiltert);
      if (KannListeAktualisiertWerden != null)
        KannListeAktualisiertWerden(this, e);
      return e.KannAusführen;
    }

    protected void OnListeAktualisieren()
    {
      if (ListeAktualisieren != null)
        ListeAktualisieren(this, EventArgs.Empty);
    }

    protected bool OnKannAusgewählteTermineBestätigtWerden()
    {
      KannAusführenEventArgs e = new KannAusführenEventArgs(TermineGefiltert);
      if (KannAusgewählteTermineBestätigtWerden != null)
        KannAusgewählteTermineBestätigtWerden(this, e);
      return e.KannAusführen;
    }

    protected bool OnKannTerminStorniertWerden()
    {
      KannAusführenEventArgs e = new KannAusführenEventArgs(TermineGefiltert);
      if (KannAusgewählteTermineStorniertWerden != null)
        KannAusgewählteTermineStorniertWerden(this, e);
      return e.KannAusführen;
    }

    protected void OnAusgewählteTermineBestätigen()
    {
      // The whole filtered collection goes to the handlers, so they pick out from it the entries
      // to confirm.
      if (AusgewählteTermineBestätigen != null)
        AusgewählteTermineBestätigen(this, new AusgewählteTerminlandTermineEventArgs(TermineGefiltert));
    }

    protected void OnAusgewählteTermineStornieren()
    {
      if (AusgewählteTermineStornieren != null)
        AusgewählteTermineStornieren(this, new AusgewählteTerminlandTermineEventArgs(TermineGefiltert));
    }
    protected bool OnKannProtokollAktualisiertWerden()
    {
      // The protocol check passes null instead of a list, so its handlers have no appointments to
      // look at.
      KannAusführenEventArgs e = new KannAusführenEventArgs(null);
      if (KannProtokollAktualisiertWerden != null)
        KannProtokollAktualisiertWerden(this, e);
      return e.KannAusführen;
    }

    protected void OnProtokollAktualisieren()
    {
      if (ProtokollAktualisieren != null)
        ProtokollAktualisieren(this, EventArgs.Empty);
    }

    /// <summary>
    /// Called only from SortierungAnwenden, after the view's sort descriptions have changed.
    /// </summary>
    protected void OnSortierAnzeigeSetzen()
    {
      if (SortierAnzeigeSetzen != null)
        SortierAnzeigeSetzen(this, EventArgs.Empty);
    }
    #endregion    
  }

}
