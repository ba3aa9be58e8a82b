/*
 * Holds per-user settings in ten section objects, such as Calendar, Options and the two printer
 * sections, and stores the whole tree as UserSettings.xml through XmlSerializer. The constructor
 * creates every section, so a fresh instance can be read without null checks. Load and Save move
 * the tree to and from disk with up to three attempts each. Nearly all values are plain strings
 * that are neither parsed nor checked here; the code that reads them converts them.
 * MEDorganizerUserSettingsLoader gives COM clients an instance entry point to the static Load.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace de.syriRia.Settings
{
    /// <summary>
    /// COM does not expose static members, so this instance wrapper forwards to
    /// MEDorganizerUserSettings.Load.
    /// </summary>
    [ComVisible(true)]
    public class MEDorganizerUserSettingsLoader
    {

        public MEDorganizerUserSettings LoadSettings(string subFolder)
        {
            return MEDorganizerUserSettings.Load(subFolder);
        }
    }

    [ComVisible(true)]
    public class MEDorganizerUserSettings
    {
        /// <summary>
        /// One object per section. Each is written as a nested XML element named after its
        /// property.
        /// </summary>
        ZeigeSymbole mZeigeSymbole;
        TerminKaertchen mTerminKaertchen;
        /// <summary>
        /// Calendar here is the settings class declared below in this namespace.
        /// </summary>
        Calendar mCalendar;
        ListPrinter mListPrinter;
        DatePrinter mDatePrinter;
        Options mOptions;
        CardOptions mCardOptions;
        ArztCity_de mArztCity_de;
        PatientenListe mPatientenListe;
        OrteListe mOrteListe;

        /// <summary>
        /// Creating all ten sections here matters in two ways. A new instance saves a complete
        /// tree, and XmlSerializer runs this constructor while loading, so a section missing from a
        /// file keeps its default object instead of becoming null.
        /// </summary>
        public MEDorganizerUserSettings()
        {
            mArztCity_de = new ArztCity_de();
            mCalendar = new Calendar();
            mCardOptions = new CardOptions();
            mDatePrinter = new DatePrinter();
            mListPrinter = new ListPrinter();
            mOptions = new Options();
            mTerminKaertchen = new TerminKaertchen();
            mZeigeSymbole = new ZeigeSymbole();
            mPatientenListe = new PatientenListe();
            mOrteListe = new OrteListe();
        }

        /// <summary>
        /// Each section can be replaced by another instance. Assigning null leaves it null in
        /// memory and makes Save omit its element; a later Load then restores the default object
        /// from the constructor.
        /// </summary>
        public ZeigeSymbole ZeigeSymbole
        {
            get
            {
                return mZeigeSymbole;
            }
            set
            {
                mZeigeSymbole = value;
            }
        }

        public TerminKaertchen TerminKaertchen
        {
            get
            {
                return mTerminKaertchen;
            }
            set
            {
                mTerminKaertchen = value;
            }
        }

        public Calendar Calendar
        {
            get
            {
                return mCalendar;
            }
            set
            {
                mCalendar = value;
            }
        }

        /// <summary>
        /// ListPrinter and DatePrinter are separate objects even though DatePrinter derives from
        /// ListPrinter, so changing one does not affect the other.
        /// </summary>
        public ListPrinter ListPrinter
        {
            get
            {
                return mListPrinter;
            }
            set
            {
                mListPrinter = value;
            }
        }

        public DatePrinter DatePrinter
        {
            get
            {
                return mDatePrinter;
            }
            set
            {
                mDatePrinter = value;
            }
        }

        public Options Options
        {
            get
            {
                return mOptions;
            }
            set
            {
                mOptions = value;
            }
        }

        public CardOptions CardOptions
        {
            get
            {
                return mCardOptions;
            }
            set
            {
                mCardOptions = value;
            }
        }

        public ArztCity_de ArztCity_de
        {
            get
            {
                return mArztCity_de;
            }
            set
            {
                mArztCity_de = value;
            }
        }

        /// <summary>
        /// PatientenListe and OrteListe start with different window sizes, which their constructors
        /// set.
        /// </summary>
        public PatientenListe PatientenListe
        {
            get
            {
                return mPatientenListe;
            }
            set
            {
                mPatientenListe = value;
            }
        }

        public OrteListe OrteListe
        {
            get
            {
                return mOrteListe;
            }
            set
            {
                mOrteListe = value;
            }
        }

        /// <summary>
        /// The file name is fixed, so each folder holds one user settings file.
        /// </summary>
        private static string GetSettingsPath(string folder)
        {
            return Path.Combine(folder, "UserSettings.xml");
        }

        /// <summary>
        /// Returns null when UserSettings.xml is absent, so callers must handle null or create a
        /// new instance. Otherwise it returns the deserialized tree, or after three failures throws
        /// an exception with the path and the last error message.
        /// </summary>
        public static MEDorganizerUserSettings Load(string folder)
        {
            MEDorganizerUserSettings oSettings = null;
            string strMessage = "";
            string strPath = GetSettingsPath(folder);
            if (File.Exists(strPath))
            {
                // Three attempts with 250 ms pauses between them. A file that stays locked longer
                // than that makes Load throw.
                int numberTry = 3;
                int waitTime = 250;
                for (int i = 0; i < numberTry; i++)
                {
                    try
                    {
                        // Without a FileShare argument, FileStream opens with FileShare.Read.
                        // Other readers may open the file at the same time, but a process holding
                        // it for writing makes this open fail and leads to a retry.
                        using (FileStream oFileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                        {
                            XmlSerializer oSer = new XmlSerializer(typeof(MEDorganizerUserSettings));
                            oSettings = (MEDorganizerUserSettings)oSer.Deserialize(oFileStream);
                            // Clears an earlier attempt's error, so that a success on a retry is
                            // not reported as a failure.
                            strMessage = "";
                            break;
                        }
                    }
                    catch (Exception oEx)
                    {
                        // Each failure waits 250 ms, including the last one, so three failures
                        // take about 750 ms before the exception.
                        strMessage = oEx.Message;
                        System.Threading.Thread.Sleep(waitTime);
                    }
                }
            }
            if (strMessage != "") { throw new Exception(string.Format("Die Settings konnten {0} nicht geladen werden: {1}", strPath, strMessage)); }
            return oSettings;
        }

        /// <summary>
        /// Writes the whole tree and replaces any existing file through FileMode.Create. A failure
        /// partway through serialization can leave a partial file, which the next attempt
        /// overwrites from the start.
        /// </summary>
        public void Save(string folder)
        {
            string strPath = GetSettingsPath(folder);
            string strMessage = "";
            int numberTry = 3;
            int waitTime = 250;
            for (int i = 0; i < numberTry; i++)
            {
                try
                {
                    using (FileStream oFileStream = new FileStream(strPath, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer oSer = new XmlSerializer(typeof(MEDorganizerUserSettings));
                        oSer.Serialize(oFileStream, this);
                    }
                    strMessage = "";
                    break;
                }
                catch (Exception oEx)
                {
                    strMessage = oEx.Message;
                    System.Threading.Thread.Sleep(waitTime);
                }
            }
            // After three failures the last error message is thrown with the path. The settings in
            // memory stay as they were.
            if (strMessage != "") { throw new Exception(string.Format("Die Settings konnten {0} nicht abgespeichert werden: {1}", strPath, strMessage)); }
        }
    }

    /// <summary>
    /// Four strings that start empty, not null. XmlSerializer writes empty strings as empty
    /// elements but leaves null strings out, so these four appear in a saved file unless set to
    /// null, while unset values in the other sections do not appear.
    /// </summary>
    [ComVisible(true)]
    public class ZeigeSymbole
    {
        string mInfos = "";
        string mMPSCHICHT = "";
        string mSerientermine = "";
        string mTDCPNichtAktiv = "";

        public string Infos
        {
            get
            {
                return mInfos;
            }
            set
            {
                mInfos = value;
            }
        }

        public string MPSCHICHT
        {
            get
            {
                return mMPSCHICHT;
            }
            set
            {
                mMPSCHICHT = value;
            }
        }

        public string Serientermine
        {
            get
            {
                return mSerientermine;
            }
            set
            {
                mSerientermine = value;
            }
        }

        public string TDCPNichtAktiv
        {
            get
            {
                return mTDCPNichtAktiv;
            }
            set
            {
                mTDCPNichtAktiv = value;
            }
        }
    }

    /// <summary>
    /// Left and Top are kept as strings with no numeric check: "abc" is stored and saved as given.
    /// </summary>
    [ComVisible(true)]
    public class TerminKaertchen
    {
        string mLeft;
        string mTop;

        public string Left
        {
            get
            {
                return mLeft;
            }
            set
            {
                mLeft = value;
            }
        }

        public string Top
        {
            get
            {
                return mTop;
            }
            set
            {
                mTop = value;
            }
        }
    }

    /// <summary>
    /// Thirty-seven calendar values, all strings, with no defaults. Each stays null, and is left
    /// out of the saved XML, until it is set or loaded.
    /// </summary>
    [ComVisible(true)]
    public class Calendar
    {
        string mStartTime;
        string mEndTime;
        string mFirstDayOfWeek;
        string mFirstWeekOfYear;
        string mShowWeekNumbers;
        string mInterval;
        string mColorEnabled;
        string mColorBuffer;
        string mColorClosed;
        string mColorBufferUseStandard;
        string mColorClosedUseStandard;
        string mShowHourLines;
        string mMaxVisibleColumns;
        string mTextColorStandard;
        /// <summary>
        /// Several text colours have a matching UseStandard string. Each pair is stored separately,
        /// and nothing in this class links or checks the two values.
        /// </summary>
        string mTextColorPrivat;
        string mTextColorPrivatUseStandard;
        string mTextColorRisiko;
        string mTextColorRisikoUseStandard;
        string mTextColorInternetUseStandard;
        string mTextColorInternet;
        string mTextColorVIP;
        string mTextColorVIPUseStandard;
        string mTextColorNeu;
        string mTextColorNeuUseStandard;
        string mTextColorFrei1UseStandard;
        string mTextColorFrei2UseStandard;
        string mTextColorFrei1;
        string mTextColorFrei2;
        string mColorFerien;
        string mColorFeiertage;
        string mColorSonstige;
        string mZeigeFerien;
        string mZeigeFeiertage;
        string mZeigeSonstige;
        string mFontSize;
        /// <summary>
        /// The refresh times are strings as well; any conversion to a number happens in the code
        /// that reads them.
        /// </summary>
        string mRefreshTimeKalender;
        string mRefreshTimeWZ;

        /// <summary>
        /// Start and end time are not compared here, so an EndTime before StartTime is stored as
        /// given.
        /// </summary>
        public string StartTime
        {
            get
            {
                return mStartTime;
            }
            set
            {
                mStartTime = value;
            }
        }

        public string EndTime
        {
            get
            {
                return mEndTime;
            }
            set
            {
                mEndTime = value;
            }
        }

        public string FirstDayOfWeek
        {
            get
            {
                return mFirstDayOfWeek;
            }
            set
            {
                mFirstDayOfWeek = value;
            }
        }

        public string FirstWeekOfYear
        {
            get
            {
                return mFirstWeekOfYear;
            }
            set
            {
                mFirstWeekOfYear = value;
            }
        }

        public string ShowWeekNumbers
        {
            get
            {
                return mShowWeekNumbers;
            }
            set
            {
                mShowWeekNumbers = value;
            }
        }

        public string Interval
        {
            get
            {
                return mInterval;
            }
            set
            {
                mInterval = value;
            }
        }

        public string ColorEnabled
        {
            get
            {
                return mColorEnabled;
            }
            set
            {
                mColorEnabled = value;
            }
        }

        public string ColorBuffer
        {
            get
            {
                return mColorBuffer;
            }
            set
            {
                mColorBuffer = value;
            }
        }

        public string ColorClosed
        {
            get
            {
                return mColorClosed;
            }
            set
            {
                mColorClosed = value;
            }
        }

        public string ColorBufferUseStandard
        {
            get
            {
                return mColorBufferUseStandard;
            }
            set
            {
                mColorBufferUseStandard = value;
            }
        }

        public string ColorClosedUseStandard
        {
            get
            {
                return mColorClosedUseStandard;
            }
            set
            {
                mColorClosedUseStandard = value;
            }
        }

        public string ShowHourLines
        {
            get
            {
                return mShowHourLines;
            }
            set
            {
                mShowHourLines = value;
            }
        }

        public string MaxVisibleColumns
        {
            get
            {
                return mMaxVisibleColumns;
            }
            set
            {
                mMaxVisibleColumns = value;
            }
        }

        public string TextColorStandard
        {
            get
            {
                return mTextColorStandard;
            }
            set
            {
                mTextColorStandard = value;
            }
        }

        public string TextColorPrivat
        {
            get
            {
                return mTextColorPrivat;
            }
            set
            {
                mTextColorPrivat = value;
            }
        }

        public string TextColorPrivatUseStandard
        {
            get
            {
                return mTextColorPrivatUseStandard;
            }
            set
            {
                mTextColorPrivatUseStandard = value;
            }
        }

        public string TextColorRisiko
        {
            get
            {
                return mTextColorRisiko;
            }
            set
            {
                mTextColorRisiko = value;
            }
        }

        public string TextColorRisikoUseStandard
        {
            get
            {
                return mTextColorRisikoUseStandard;
            }
            set
            {
                mTextColorRisikoUseStandard = value;
            }
        }

        public string TextColorInternetUseStandard
        {
            get
            {
                return mTextColorInternetUseStandard;
            }
            set
            {
                mTextColorInternetUseStandard = value;
            }
        }

        public string TextColorInternet
        {
            get
            {
                return mTextColorInternet;
            }
            set
            {
                mTextColorInternet = value;
            }
        }

        public string TextColorVIP
        {
            get
            {
                return mTextColorVIP;
            }
            set
            {
                mTextColorVIP = value;
            }
        }

        public string TextColorVIPUseStandard
        {
            get
            {
                return mTextColorVIPUseStandard;
            }
            set
            {
                mTextColorVIPUseStandard = value;
            }
        }

        public string TextColorNeu
        {
            get
            {
                return mTextColorNeu;
            }
            set
            {
                mTextColorNeu = value;
            }
        }

        public string TextColorNeuUseStandard
        {
            get
            {
                return mTextColorNeuUseStandard;
            }
            set
            {
                mTextColorNeuUseStandard = value;
            }
        }

        public string TextColorFrei1UseStandard
        {
            get
            {
                return mTextColorFrei1UseStandard;
            }
            set
            {
                mTextColorFrei1UseStandard = value;
            }
        }

        public string TextColorFrei2UseStandard
        {
            get
            {
                return mTextColorFrei2UseStandard;
            }
            set
            {
                mTextColorFrei2UseStandard = value;
            }
        }

        public string TextColorFrei1
        {
            get
            {
                return mTextColorFrei1;
            }
            set
            {
                mTextColorFrei1 = value;
            }
        }

        public string TextColorFrei2
        {
            get
            {
                return mTextColorFrei2;
            }
            set
            {
                mTextColorFrei2 = value;
            }
        }

        public string ColorFerien
        {
            get
            {
                return mColorFerien;
            }
            set
            {
                mColorFerien = value;
            }
        }

        public string ColorFeiertage
        {
            get
            {
                return mColorFeiertage;
            }
            set
            {
                mColorFeiertage = value;
            }
        }

        public string ColorSonstige
        {
            get
            {
                return mColorSonstige;
            }
            set
            {
                mColorSonstige = value;
            }
        }

        public string ZeigeFerien
        {
            get
            {
                return mZeigeFerien;
            }
            set
            {
                mZeigeFerien = value;
            }
        }

        public string ZeigeFeiertage
        {
            get
            {
                return mZeigeFeiertage;
            }
            set
            {
                mZeigeFeiertage = value;
            }
        }

        public string ZeigeSonstige
        {
            get
            {
                return mZeigeSonstige;
            }
            set
            {
                mZeigeSonstige = value;
            }
        }

        public string FontSize
        {
            get
            {
                return mFontSize;
            }
            set
            {
                mFontSize = value;
            }
        }

        public string RefreshTimeKalender
        {
            get
            {
                return mRefreshTimeKalender;
            }
            set
            {
                mRefreshTimeKalender = value;
            }
        }

        public string RefreshTimeWZ
        {
            get
            {
                return mRefreshTimeWZ;
            }
            set
            {
                mRefreshTimeWZ = value;
            }
        }
    }

    /// <summary>
    /// Printer setup kept as strings: margins, printer name, orientation, paper bin and size,
    /// copies, duplex and print quality. DatePrinter reuses all of these.
    /// </summary>
    [ComVisible(true)]
    public class ListPrinter
    {
        /// <summary>
        /// The four margins are independent strings with no unit or range check.
        /// </summary>
        string mLeftBorder;
        string mRightBorder;
        string mTopBorder;
        string mBottomBorder;
        string mName;
        string mOrientation;
        string mPaperBin;
        string mPaperSize;
        string mCopies;
        string mDuplex;
        string mPrintQuality;
        string myVar;

        public string LeftBorder
        {
            get
            {
                return mLeftBorder;
            }
            set
            {
                mLeftBorder = value;
            }
        }

        public string RightBorder
        {
            get
            {
                return mRightBorder;
            }
            set
            {
                mRightBorder = value;
            }
        }

        public string TopBorder
        {
            get
            {
                return mTopBorder;
            }
            set
            {
                mTopBorder = value;
            }
        }

        public string BottomBorder
        {
            get
            {
                return mBottomBorder;
            }
            set
            {
                mBottomBorder = value;
            }
        }

        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        public string Orientation
        {
            get
            {
                return mOrientation;
            }
            set
            {
                mOrientation = value;
            }
        }

        public string PaperBin
        {
            get
            {
                return mPaperBin;
            }
            set
            {
                mPaperBin = value;
            }
        }

        public string PaperSize
        {
            get
            {
                return mPaperSize;
            }
            set
            {
                mPaperSize = value;
            }
        }

        public string Copies
        {
            get
            {
                return mCopies;
            }
            set
            {
                mCopies = value;
            }
        }

        public string Duplex
        {
            get
            {
                return mDuplex;
            }
            set
            {
                mDuplex = value;
            }
        }

        public string PrintQuality
        {
            get
            {
                return mPrintQuality;
            }
            set
            {
                mPrintQuality = value;
            }
        }

        public string MyProperty
        {
            get
            {
                return myVar;
            }
            set
            {
                myVar = value;
            }
        }
    }

    /// <summary>
    /// Inherits every ListPrinter value and adds FontSize. XmlSerializer writes the inherited
    /// values into the same DatePrinter element.
    /// </summary>
    [ComVisible(true)]
    public class DatePrinter : ListPrinter
    {
        string mFontSize;

        public string FontSize
        {
            get
            {
                return mFontSize;
            }
            set
            {
                mFontSize = value;
            }
        }
    }

    /// <summary>
    /// Twelve option strings, all null until set. Values that look like flags or numbers are not
    /// converted here.
    /// </summary>
    [ComVisible(true)]
    public class Options
    {
        string mAutoPrint;
        string mDoPrintStamp;
        string mPrintPN;
        string mPrintPA;
        string mPrintTN;
        /// <summary>
        /// The four OnlineTermin values are separate strings, and this class sets no relation
        /// between them.
        /// </summary>
        string mOnlineTerminModus;
        string mOnlineTerminManuell;
        string mOnlineTerminZeitDifferenz;
        string mOnlineTerminBelegungWochen;
        string mUseSmallIcons;
        string mZeigeKaertchen;
        string mZeigeTerminTooltips;

        public string AutoPrint
        {
            get
            {
                return mAutoPrint;
            }
            set
            {
                mAutoPrint = value;
            }
        }

        public string DoPrintStamp
        {
            get
            {
                return mDoPrintStamp;
            }
            set
            {
                mDoPrintStamp = value;
            }
        }

        public string PrintPN
        {
            get
            {
                return mPrintPN;
            }
            set
            {
                mPrintPN = value;
            }
        }

        public string PrintPA
        {
            get
            {
                return mPrintPA;
            }
            set
            {
                mPrintPA = value;
            }
        }

        public string PrintTN
        {
            get
            {
                return mPrintTN;
            }
            set
            {
                mPrintTN = value;
            }
        }

        public string OnlineTerminModus
        {
            get
            {
                return mOnlineTerminModus;
            }
            set
            {
                mOnlineTerminModus = value;
            }
        }

        public string OnlineTerminManuell
        {
            get
            {
                return mOnlineTerminManuell;
            }
            set
            {
                mOnlineTerminManuell = value;
            }
        }

        public string OnlineTerminZeitDifferenz
        {
            get
            {
                return mOnlineTerminZeitDifferenz;
            }
            set
            {
                mOnlineTerminZeitDifferenz = value;
            }
        }

        public string OnlineTerminBelegungWochen
        {
            get
            {
                return mOnlineTerminBelegungWochen;
            }
            set
            {
                mOnlineTerminBelegungWochen = value;
            }
        }

        public string UseSmallIcons
        {
            get
            {
                return mUseSmallIcons;
            }
            set
            {
                mUseSmallIcons = value;
            }
        }

        public string ZeigeKaertchen
        {
            get
            {
                return mZeigeKaertchen;
            }
            set
            {
                mZeigeKaertchen = value;
            }
        }

        public string ZeigeTerminTooltips
        {
            get
            {
                return mZeigeTerminTooltips;
            }
            set
            {
                mZeigeTerminTooltips = value;
            }
        }
    }

    /// <summary>
    /// Four card reader strings. CardPortNum and CardTimeOut are not parsed, so any text is kept.
    /// </summary>
    [ComVisible(true)]
    public class CardOptions
    {
        string mUseCard;
        string mCardReaderType;
        string mCardPortNum;
        string mCardTimeOut;

        public string UseCard
        {
            get
            {
                return mUseCard;
            }
            set
            {
                mUseCard = value;
            }
        }

        public string CardReaderType
        {
            get
            {
                return mCardReaderType;
            }
            set
            {
                mCardReaderType = value;
            }
        }

        public string CardPortNum
        {
            get
            {
                return mCardPortNum;
            }
            set
            {
                mCardPortNum = value;
            }
        }

        public string CardTimeOut
        {
            get
            {
                return mCardTimeOut;
            }
            set
            {
                mCardTimeOut = value;
            }
        }
    }

    /// <summary>
    /// Seven strings, all null until set, each written into UserSettings.xml as given.
    /// </summary>
    [ComVisible(true)]
    public class ArztCity_de
    {
        string mUpPath;
        string mDownPath;
        string mIsActive;
        string mUserName;
        string mUserPW;
        string mDayInterval;
        string mSyncAtStart;

        public string UpPath
        {
            get
            {
                return mUpPath;
            }
            set
            {
                mUpPath = value;
            }
        }

        public string DownPath
        {
            get
            {
                return mDownPath;
            }
            set
            {
                mDownPath = value;
            }
        }

        public string IsActive
        {
            get
            {
                return mIsActive;
            }
            set
            {
                mIsActive = value;
            }
        }

        public string UserName
        {
            get
            {
                return mUserName;
            }
            set
            {
                mUserName = value;
            }
        }

        public string UserPW
        {
            get
            {
                return mUserPW;
            }
            set
            {
                mUserPW = value;
            }
        }

        public string DayInterval
        {
            get
            {
                return mDayInterval;
            }
            set
            {
                mDayInterval = value;
            }
        }

        public string SyncAtStart
        {
            get
            {
                return mSyncAtStart;
            }
            set
            {
                mSyncAtStart = value;
            }
        }

    }

    /// <summary>
    /// Window geometry for a list. Width and Height start at "700" and "446", while Left and Top
    /// start as null, so a saved file keeps the size even when no position was ever set.
    /// </summary>
    [ComVisible(true)]
    public class PatientenListe
    {
        string mLeft;
        string mTop;
        /// <summary>
        /// These defaults are what a fresh instance saves. A loaded file replaces them only for the
        /// elements it contains.
        /// </summary>
        string mWidth = "700";
        string mHeight = "446";
        /// <summary>
        /// Kept as a list but exposed only as an array through ColumnWidths.
        /// </summary>
        List<string> mColumnWidths;

        public string Height
        {
            get
            {
                return mHeight;
            }
            set
            {
                mHeight = value;
            }
        }

        public string Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                mWidth = value;
            }
        }

        public string Top
        {
            get
            {
                return mTop;
            }
            set
            {
                mTop = value;
            }
        }

        public string Left
        {
            get
            {
                return mLeft;
            }
            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// The getter returns a new array each time, so changing one of its elements leaves the
        /// settings unchanged; assign a whole array to change the widths. The setter copies the
        /// given array, and a null value throws ArgumentNullException from the List constructor.
        /// XmlSerializer needs this setter to fill the array while loading.
        /// </summary>
        public string[] ColumnWidths
        {
            get
            {
                // A null list is first created empty, so an unset instance returns an empty array.
                if (mColumnWidths == null) { mColumnWidths = new List<string>(); }
                return mColumnWidths.ToArray();
            }
            set
            {
                mColumnWidths = new List<string>(value);
            }
        }
    }

    /// <summary>
    /// Same fields and properties as PatientenListe, with a smaller default size.
    /// </summary>
    [ComVisible(true)]
    public class OrteListe : PatientenListe
    {
        /// <summary>
        /// The base constructor first sets 700 by 446, then this one changes it to 480 by 350.
        /// Values loaded from XML replace either default.
        /// </summary>
        public OrteListe() : base()
        {
            Width = "480";
            Height = "350";
        }
    }
}
