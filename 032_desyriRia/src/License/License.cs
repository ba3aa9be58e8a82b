/*
 * Checks a hardware dongle through RainbowSuperPro and keeps an RSA-encrypted license file holding
 * the date and type of the last good check. That file gives a grace period of under one day when
 * the dongle stops answering. The constructor loads that file and starts a 90-second heartbeat
 * timer. Check picks the contact server, finds the unit, takes a sub-license, optionally verifies
 * a challenge, reads type, multi-monitoring flag and expiry days into LicenseInfoEx, then rewrites
 * the file. On a failed Check the dongle object is released and nulled and the timer is swapped to
 * a 5-minute DoRevive callback, which builds a fresh dongle object and calls Check again.
 * mLicenseInfo, mRainbowSuperPro and mKeepAlive are shared by Check and both timer callbacks, and
 * file access is serialized on the static mSync.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Text;
using de.syriRia.Diagnostics;
using de.syriRia.Common;
using de.syriRia.License.Rainbow;

namespace de.syriRia.License
{
    public class License : IDisposable
    {
        /// <summary>
        /// Static, so every License instance shares one lock around reading and writing the license
        /// file and the RSA key container.
        /// </summary>
        public static object mSync = new Object();

        /// <summary>
        /// Pairs a challenge sent to the dongle with the exact bytes the dongle must return for it.
        /// </summary>
        struct QueryResponse
        {
            public byte[] Query;
            public byte[] Response;

            public QueryResponse( byte[] query, byte[] response )
            {
                Query = query;
                Response = response;
            }
        }

        /// <summary>
        /// Holds the timer whose callback is switched between DoKeepAlive every 90 s and DoRevive
        /// every 300 s; Dispose stops it and sets it to null.
        /// </summary>
        private Timer mKeepAlive;

        private LicenseInfoEx mLicenseInfo = new LicenseInfoEx();

        /// <summary>
        /// Set to null after a failed check or in Dispose; DoKeepAlive does nothing while it is
        /// null, and DoRevive creates a new one.
        /// </summary>
        private RainbowSuperPro mRainbowSuperPro = new RainbowSuperPro();

        /// <summary>
        /// Empty by default, so the challenge step in Check runs only when at least two pairs are
        /// present.
        /// </summary>
        private QueryResponse[] mQueryResponse = new QueryResponse[0];

        public License()
        {
            // First heartbeat after 90 s, then every 90 s; loading the last access date here lets
            // the grace test work before the first Check.
            mKeepAlive = new Timer( new TimerCallback( DoKeepAlive ), null, 90000, 90000 );
            GetLastAccessDate();
        }

        public LicenseInfoEx LicenseInfo
        {
            get
            {
                return this.mLicenseInfo;
            }
        }


        /// <summary>
        /// Getter trims trailing NULs because GetContactServer decodes its whole fixed 64-byte
        /// buffer; the setter maps null or empty to the local-server name and writes only when the
        /// value changes.
        /// </summary>
        private string ContactServer
        {
            get
            {
                string contactServer;
                this.mRainbowSuperPro.GetContactServer( out contactServer );
                return contactServer.Trim( '\0' );                
            }
            set
            {
                if ( value == null || value == "" )
                {
                    value = "RNBO_SPN_LOCAL";
                }

                try
                {
                    // Reading the current server also goes through ThrowIf, so a failing read
                    // lands in the same catch as a failing write.
                    if ( this.ContactServer != value )
                    {
                        this.mRainbowSuperPro.SetContactServer( value );
                    }
                }
                catch ( SuperProException exc )
                {
                    // Code 72 is INVALID OPERATION in the result table: the packet is
                    // re-formatted, re-initialized and switched back to TCP, then the write is
                    // retried once; any other SuperProException code is swallowed here.
                    if ( exc.Code == 72 )
                    {
                        this.mRainbowSuperPro.Reset();
                        this.mRainbowSuperPro.SetContactServer( value );
                    }
                }
            }
        }

        /// <summary>
        /// Throws on any failure after releasing the dongle and switching to the revive timer, so
        /// callers must catch; HasDongle and DongleLost are updated whether it succeeds or fails.
        /// </summary>
        public void Check( string contactServer )
        {
            Verboser.WriteLineVerbose( "Begin Checking Dongle" );

            bool hasDongle = false;

            try
            {
                // Refreshes LastDongleDate from the file first, so the one-day grace test in the
                // catch uses the latest saved date.
                this.GetLastAccessDate();

                this.ContactServer = contactServer;
                // Each call throws SuperProException on a nonzero result, so reaching the next
                // line means a unit was found and a sub-license was granted.
                this.mRainbowSuperPro.FindFirstUnit( 11755 );
                this.mRainbowSuperPro.GetSubLicense( 12 );
                hasDongle = true;


                if ( mQueryResponse.Length > 1 )
                {
                    Random rand = new Random();
                    // Random.Next(max) returns 0 to max-1, so with three pairs n is 0 or 1.
                    int n = rand.Next( mQueryResponse.Length - 1 );
                    byte[] queryResult;
                    this.mRainbowSuperPro.Query( 8, this.mQueryResponse[n].Query, out queryResult );

                    // Stops at the first differing byte; a reply shorter than the expected
                    // response also counts as a mismatch, and Query sizes the reply to the query
                    // length.
                    for ( int i = 0; i < this.mQueryResponse[n].Response.Length && hasDongle; ++i )
                    {
                        hasDongle = i < queryResult.Length && queryResult[i] == this.mQueryResponse[n].Response[i];
                    }

                    if ( !hasDongle )
                        throw new Exception( ResourceManager.GetResourceString( "strLicenseKeyMismatch" ) );
                }

                // Word 13 holds the license type and bit 0 of word 14 the multi-monitoring flag;
                // IsTimeLimited and IsMaxMoreTimeLimited below test the type that was just read.
                ushort val;
                this.mRainbowSuperPro.Read( 13, out val );
                this.mLicenseInfo.Type = val;
                this.mRainbowSuperPro.Read( 14, out val );
                this.mLicenseInfo.AllowMultiMonitoring = ( val & 1 ) == 1;

                if ( this.mLicenseInfo.IsTimeLimited )
                {
                    // Expiry days come from word 15 only for the two time-limited types; other
                    // types keep the previous ExpireDateDays value.
                    this.mRainbowSuperPro.Read( 15, out val );
                    this.mLicenseInfo.ExpireDateDays = val;
                }

                if ( this.mLicenseInfo.IsMaxMoreTimeLimited )
                {
                    this.mRainbowSuperPro.Read( 15, out val );
                    this.mLicenseInfo.ExpireDateDays = val;
                }

                this.mLicenseInfo.HasDongle = true;
                // Writes today's date and the type to the file and updates LastDongleDate, which
                // restarts the grace period.
                SetLastAccessDate();
            }
            catch ( Exception exc )
            {
                // Releases the license and drops the dongle object, which makes DoKeepAlive return
                // at once until DoRevive creates a new one.
                if ( this.mRainbowSuperPro != null )
                {
                    Verboser.WriteLineVerbose( "mRainbowSuperPro.ReleaseLicense( 0 )" );
                    try
                    {
                        this.mRainbowSuperPro.ReleaseLicense( 0 );
                    }
                    catch ( Exception exc1 )
                    {
                        Verboser.WriteLineVerbose( exc1.ToString(), EventLogEntryType.FailureAudit );
                    }
                    finally
                    {
                        Verboser.WriteLineVerbose( "mRainbowSuperPro = null" );
                        this.mRainbowSuperPro = null;
                    }
                }

                this.mKeepAlive.Dispose();
                // Replaces the heartbeat with a revive attempt every 5 minutes, first run after 5
                // minutes.
                this.mKeepAlive = new Timer( new TimerCallback( DoRevive ), null, 300000, 300000 );

                // Grace test: a date loaded from the file is at midnight, so a date from the day
                // before at midnight, checked at 09:00, gives 1.375 days and HasDongle becomes
                // false.
                this.mLicenseInfo.HasDongle = ( DateTime.Now - this.mLicenseInfo.LastDongleDate ).TotalDays < 1;
                Verboser.WriteLineError( "Check(): " + exc.ToString(), EventLogEntryType.FailureAudit );

                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            finally
            {
                // DongleLost means no usable dongle now even though a successful check was
                // recorded at some point.
                this.mLicenseInfo.DongleLost = !this.mLicenseInfo.HasDongle && this.mLicenseInfo.LastDongleDate != DateTime.MinValue;
                Verboser.WriteLineVerbose( "End Checking Dongle: " + this.mLicenseInfo.ToString() );
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The lock is taken on the dongle object referenced at entry
        /// and is held until the block ends, even if a nested Check sets the field to null.
        /// </summary>
        private void DoKeepAlive( object state )
        {
            Verboser.WriteLineVerbose( "Begin Dongle Heartbeat: " + this.mLicenseInfo.ToString() );

            if ( this.mRainbowSuperPro != null)
            {
                lock ( this.mRainbowSuperPro )
                {
                    bool oldVal = this.mLicenseInfo.HasDongle;

                    try
                    {
                        // Without a dongle last time a full Check is needed; otherwise a single
                        // read of word 12 serves as the heartbeat and refreshes the file date.
                        if ( !oldVal )
                        {
                            Verboser.WriteLineVerbose( "checking" );
                            this.Check( this.ContactServer );
                        }
                        else
                        {
                            Verboser.WriteLineVerbose( "reading" );
                            ushort val;
                            this.mRainbowSuperPro.Read( 12, out val );
                            SetLastAccessDate();
                        }
                    }
                    catch ( Exception exc )
                    {
                        // When the failure came from Check, its catch has already nulled the
                        // dongle and moved the timer to DoRevive, so the release below is skipped
                        // in that case.
                        this.mLicenseInfo.DongleLost = this.DoesLicFileExists();
                        this.mLicenseInfo.HasDongle = ( DateTime.Now - this.mLicenseInfo.LastDongleDate ).TotalDays < 1;

                        // Only within the one-day grace window is the dongle released and the
                        // timer switched to DoRevive; outside it the timer stays on the heartbeat.
                        if ( this.mLicenseInfo.HasDongle )
                        {
                            if ( this.mRainbowSuperPro != null )
                            {
                                Verboser.WriteLineVerbose( "mRainbowSuperPro.ReleaseLicense( 0 )" );
                                try
                                {
                                    this.mRainbowSuperPro.ReleaseLicense( 0 );
                                }
                                catch ( Exception exc1 )
                                {
                                    Verboser.WriteLineVerbose( exc1.ToString(), EventLogEntryType.FailureAudit );
                                }
                                finally
                                {
                                    Verboser.WriteLineVerbose( "mRainbowSuperPro = null" );
                                    this.mRainbowSuperPro = null;
                                }
                            }

                            this.mKeepAlive.Dispose();
                            this.mKeepAlive = new Timer( new TimerCallback( DoRevive ), null, 300000, 300000 );
                        }

                        // Logged only on a transition from having a dongle, since a failing Check
                        // has already logged its own error.
                        if (oldVal)
                            Verboser.WriteLineError( "DoKeepAlive(): " + exc.ToString(), EventLogEntryType.FailureAudit );

                    }
                    finally
                    {
                        Verboser.WriteLineVerbose( "End Dongle Heartbeat: " + this.mLicenseInfo.ToString() );
                    }
                }
            }
        }

        /// <summary>
        /// Runs every 5 minutes after a failure. A successful Check switches back to the 90-second
        /// heartbeat, and a failed Check has already swapped this timer for a new 5-minute
        /// DoRevive.
        /// </summary>
        private void DoRevive( object state )
        {
            Verboser.WriteLineVerbose( "Begin Dongle Defibrillation: " + this.mLicenseInfo.ToString() );

            this.mRainbowSuperPro = new RainbowSuperPro();

            try
            {
                Verboser.WriteLineVerbose( "checking" );
                // A fresh dongle object starts from Reset, so the contact server is written again
                // through the ContactServer setter.
                Check( this.ContactServer );

                //seccess
                this.mKeepAlive.Dispose();
                this.mKeepAlive = new Timer( new TimerCallback( DoKeepAlive ), null, 90000, 90000 );
            }
            catch
            {
                this.mLicenseInfo.DongleLost = this.DoesLicFileExists();
                this.mLicenseInfo.HasDongle = ( DateTime.Now - this.mLicenseInfo.LastDongleDate ).TotalDays < 1;

                // A failed Check has already nulled the dongle, so this release runs only if that
                // field is not null.
                if ( this.mLicenseInfo.HasDongle )
                {
                    if ( this.mRainbowSuperPro != null )
                    {
                        Verboser.WriteLineVerbose( "mRainbowSuperPro.ReleaseLicense( 0 )" );
                        try
                        {
                            this.mRainbowSuperPro.ReleaseLicense( 0 );
                        }
                        catch ( Exception exc )
                        {
                            Verboser.WriteLineVerbose( exc.ToString(), EventLogEntryType.FailureAudit );
                        }
                        finally
                        {
                            Verboser.WriteLineVerbose( "mRainbowSuperPro = null" );
                            this.mRainbowSuperPro = null;
                        }
                    }
                }
                else
                {
                    //still no success
                    this.mKeepAlive.Dispose();
                    // Outside the grace window the timer goes back to the 90-second DoKeepAlive
                    // callback.
                    this.mKeepAlive = new Timer( new TimerCallback( DoKeepAlive ), null, 90000, 90000 );
                }
            }
            finally
            {
                Verboser.WriteLineVerbose( "End Dongle Defibrillation: " + this.mLicenseInfo.ToString() );
            }
        }


        /// <summary>
        /// Writes the encrypted date-and-type record under the shared lock; errors are logged and
        /// not rethrown, so a failed write leaves LastDongleDate unchanged.
        /// </summary>
        private void SetLastAccessDate()
        {
            lock ( mSync )
            {
                RSACryptoServiceProvider RSA = null;

                try
                {
                    // True for any stored date earlier than the current moment, so only a date in
                    // the future blocks the write.
                    if ( this.mLicenseInfo.LastDongleDate == DateTime.MinValue || this.mLicenseInfo.LastDongleDate < DateTime.Now )
                    {
                        // A time-limited license whose ExpireDate is not after today does not
                        // refresh the file, so its grace period is not extended; ExpireDate itself
                        // depends on DongleLost and LastDongleDate.
                        if ( this.mLicenseInfo.IsTimeLimited && !( this.mLicenseInfo.ExpireDate > DateTime.Now.Date ) )
                            return;

                        Verboser.WriteLineVerbose( "Inside SetLastAccessDate()" );

                        // Eight date digits followed by the type as lowercase hex padded to four
                        // digits, so type 10 gives "000a" and the record is 12 characters.
                        String license = DateTime.Now.ToString( "yyyyMMdd" ) + Convert.ToString( (int)this.mLicenseInfo.Type, 16 ).PadLeft( 4, '0' );

                        CspParameters cspParams = new CspParameters();
                        // A named container keeps the RSA key pair in the key store, so
                        // GetLastAccessDate can decrypt with the same key in a later run.
                        cspParams.KeyContainerName = "XPRO!Key!Container";
                        RSA = new RSACryptoServiceProvider( cspParams );

                        // The false argument selects PKCS#1 v1.5 padding; decryption must use the
                        // same setting and the same code page 1252.
                        byte[] cipherBytes = RSA.Encrypt( Encoding.GetEncoding( 1252 ).GetBytes( license ), false );
                        // FileMode.Create truncates an existing file, so the file always holds a
                        // single record.
                        FileStream outFile = new FileStream( Path.Combine( Utility.GetFolderPath(), "syriRia.lic" ), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite );
                        BinaryWriter outBinFile = new BinaryWriter( outFile );
                        outBinFile.Write( cipherBytes );
                        outBinFile.Close();

                        // Set only after the file is written, so memory never holds a newer date
                        // than the file.
                        this.mLicenseInfo.LastDongleDate = DateTime.Now;
                    }
                }
                catch ( Exception exc )
                {
                    Verboser.WriteLineError( "SetLastAccessDate(): " + exc.ToString(), EventLogEntryType.FailureAudit );
                }
                finally
                {
                    // Clear releases the provider's resources; the key stays in the named
                    // container.
                    if ( RSA != null )
                        RSA.Clear();
                    RSA = null;
                }
            }
        }

        private bool DoesLicFileExists()
        {
            string filename;
            return this.DoesLicFileExists( out filename );
        }

        /// <summary>
        /// Both overloads look in the same folder, so the file written by SetLastAccessDate is the
        /// one tested here.
        /// </summary>
        private bool DoesLicFileExists( out string filename )
        {
            filename = Path.Combine( Utility.GetFolderPath(), "syriRia.lic" );
            return System.IO.File.Exists( filename );
        }

        /// <summary>
        /// Fills LastDongleDate and LastType from the encrypted file; any read, decrypt or parse
        /// error is logged and the earlier values are kept.
        /// </summary>
        private void GetLastAccessDate()
        {
            RSACryptoServiceProvider RSA = null;

            lock ( mSync )
            {
                try
                {
                    String filename;
                    if ( this.DoesLicFileExists( out filename ) )
                    {
                        // The file's presence alone marks the dongle as seen before, even if
                        // decrypting or parsing fails afterwards.
                        this.mLicenseInfo.DongleLost = true;
                        Verboser.WriteLineVerbose( filename + " exists" );

                        FileStream inFile = new FileStream( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );
                        BinaryReader inBinFile = new BinaryReader( inFile );
                        byte[] cipherBytes = inBinFile.ReadBytes( (int)inFile.Length );
                        inBinFile.Close();

                        CspParameters cspParams = new CspParameters();
                        cspParams.KeyContainerName = "XPRO!Key!Container";
                        RSA = new RSACryptoServiceProvider( cspParams );

                        cipherBytes = RSA.Decrypt( cipherBytes, false );

                        String license = Encoding.GetEncoding( 1252 ).GetString( cipherBytes );

                        // The first eight characters are parsed as year, month and day, so the
                        // date has no time part.
                        this.mLicenseInfo.LastDongleDate = new DateTime( int.Parse( license.Substring( 0, 4 ) ),
                                                                         int.Parse( license.Substring( 4, 2 ) ),
                                                                         int.Parse( license.Substring( 6, 2 ) ) );

                        // Records shorter than 12 characters carry only a date, so LastType keeps
                        // its earlier value.
                        if ( license.Length >= 12 )
                            this.mLicenseInfo.LastType = Convert.ToUInt16( license.Substring( 8, 4 ), 16 );
                    }
                    else
                    {
                        this.mLicenseInfo.DongleLost = false;
                    }
                }
                catch ( Exception exc )
                {
                    Verboser.WriteLineError( "GetLastAccessDate(): " + exc.ToString(), EventLogEntryType.FailureAudit );
                }
                finally
                {
                    if ( RSA != null )
                        RSA.Clear();
                    RSA = null;
                }
            }
        }


        /// <summary>
        /// Timer teardown comes first so no callback can use the dongle after it is released.
        /// </summary>
        public void Dispose()
        {
            Verboser.WriteLineVerbose( "Begin License::Dispose()" );

            if ( this.mKeepAlive != null )
            {
                try
                {
                    Verboser.WriteLineVerbose( "mKeepAlive.Dispose()" );

                    // Change(-1, -1) stops further callbacks, and Dispose(WaitHandle) signals the
                    // handle once callbacks already running have finished, so WaitOne blocks until
                    // then.
                    this.mKeepAlive.Change( -1, -1 );
                    ManualResetEvent waitHandle = new System.Threading.ManualResetEvent( false );
                    this.mKeepAlive.Dispose( waitHandle );
                    waitHandle.WaitOne();
                }
                catch ( Exception exc )
                {
                    Verboser.WriteLineVerbose( exc.ToString(), EventLogEntryType.FailureAudit );
                }
                finally
                {
                    Verboser.WriteLineVerbose( "mKeepAlive = null" );
                    this.mKeepAlive = null;
                }
            }

            if ( this.mRainbowSuperPro != null )
            {
                Verboser.WriteLineVerbose( "mRainbowSuperPro.ReleaseLicense( 0 )" );

                try
                {
                    this.mRainbowSuperPro.ReleaseLicense( 0 );
                }
                catch ( Exception exc )
                {
                    Verboser.WriteLineVerbose( exc.ToString(), EventLogEntryType.FailureAudit );
                }
                finally
                {
                    Verboser.WriteLineVerbose( "mRainbowSuperPro = null" );
                    this.mRainbowSuperPro = null;
                }
            }

            Verboser.WriteLineVerbose( "End License::Dispose()" );
        }
    }
}
