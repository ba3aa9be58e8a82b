/*
 * Loads the server settings from the program's base directory, connects to the MVZ server and
 * fills a practice selection dialog, which it then shows modally in admin-tool-only mode. Init
 * must succeed before Start shows the dialog. The dialog, connection and settings are kept in
 * fields so that server notifications can later rebuild the practice list through the same
 * InitMVZSplash routine.
 */
using System;
using System.Windows.Forms;

using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.MVZAdministrationClasses;


namespace MVZAdministration
{
    public class Starter
    {
        frmPraxisAuswahl mMvzSplash;
        CommunicationWrapper mCW;
        MEDorganizerServerIni mServerIni;

        public void Start()
        {
            // The dialog is shown only when Init returns true; on failure Init has already shown a
            // warning box, so nothing else appears.
            if(Init())
            {
                mMvzSplash.IsMVZAdminToolOnly = true;
                mMvzSplash.ShowDialog();
            }
            
        }


        /// <summary>
        /// Returns false when Load yields null or the connection attempt leaves IsConnected false,
        /// and true once the dialog has been filled.
        /// </summary>
        bool Init()
        {

            mMvzSplash = new frmPraxisAuswahl();
            mMvzSplash.Reset();
            mMvzSplash.AppPath = System.AppDomain.CurrentDomain.BaseDirectory;

            mServerIni = MEDorganizerServerIni.Load(mMvzSplash.AppPath);
            if (mServerIni == null) 
            {
                MessageBox.Show(string.Format("Die Server.ini Datei konnte nicht gelesen werden.\r\n\r\nVerzeichnis: {0}",mMvzSplash.AppPath), "MVZAdministration", MessageBoxButtons.OK, MessageBoxIcon.Warning);   
                return false;
            }


            mCW = new CommunicationWrapper();
            // The handler is attached before connecting, so later server notifications reload the
            // practice list on this same connection.
            mCW.ServerRequest += new CommunicationWrapper.OnServerRequestHandler(cw_ServerRequest);
            mCW.Connect(mServerIni.Server, mServerIni.IPAdresse, mServerIni.Port);

            if (!mCW.IsConnected)
            {
                MessageBox.Show(string.Format("Keine Verbindung zum MVZ-Server möglich.\r\n\r\nServer: {0}\r\nIP: {1}\r\nPort: {2}", mServerIni.Server, mServerIni.IPAdresse, mServerIni.Port), 
                    "MVZAdministration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            InitMVZSplash();

            return true;
               
        }

        void InitMVZSplash()
        {
            // Reset runs at the start of every fill, including those triggered by server
            // notifications.
            mMvzSplash.Reset();
            mMvzSplash.MVZServer = mServerIni.Server;
            mMvzSplash.MvzIP = mServerIni.IPAdresse;
            mMvzSplash.MVZPort = mServerIni.Port;
            mMvzSplash.AdminMode = true;


            Exception oError;

            int iPraxisnummer = 0;
            ServerResponse oNummer = mCW.SendAndReceive(out oError, new string[] { "GIBPRAXISNUMMER" });
            // When the request fails or the text does not parse, iPraxisnummer stays 0.
            if (oError == null) int.TryParse(oNummer.Items[0], out iPraxisnummer);
            ServerResponse oAntwort = mCW.SendAndReceive(out oError, new string[] { "PraxisName", "", "-1" });
            if (oError != null) return; // no practices: the list stays empty
            ServerResponse oMVZ = mCW.SendAndReceive(out oError, new string[] { "GibMVZPraxen" });
            if (oError != null) return;

            ixdaLor.claaTerminvergabe objtermin = new ixdaLor.claaTerminvergabe();

            // Each practice XML item is matched against every MVZ entry by comparing MvzLfdNummer
            // with MVZNummer; a practice is added once for each matching entry.
            for (int i =0; i < oAntwort.Items.Length;i++)
            {
                ixdaLor.clPraxisNeu oPraxis = new ixdaLor.clPraxisNeu();
                object obj = oPraxis;
                string strAntwort = oAntwort.Items[i];
                objtermin.WandleXMLStringInObject(ref strAntwort, ref obj);
                oPraxis = (ixdaLor.clPraxisNeu)obj;

               
                // The MVZ list is read from index 1, so its first item is never converted into an
                // MVZPraxis.
                for(int j =1; j < oMVZ.Items.Length;j++)
                {
                    MVZPraxis oMVZItem = new MVZPraxis();
                    obj = oMVZItem;
                    strAntwort = oMVZ.Items[j];
                    objtermin.WandleXMLStringInObject(ref strAntwort, ref obj);
                    oMVZItem = (MVZPraxis)obj;

                    // The user name is always passed empty to AddPraxis.
                    string strMVZUser = "";
                    

                    if (oPraxis.MvzLfdNummer == oMVZItem.MVZNummer)
                    {
                        
                        mMvzSplash.AddPraxis(oPraxis.PraxisId, oPraxis.MvzLfdNummer, oMVZItem.Guid, oPraxis.PraxisName, strMVZUser, oMVZItem.ToXML(),true);
                    }
                    
                }
                
            }

        }

        void cw_ServerRequest(object sender, ServerToClientEventArgs args)
        {
            // Only the online list and MVZ practice refresh notifications reload the practices; all
            // other actions are ignored.
            if (args.Action == EnmServerToClientAction.RefreshMvzPraxenOnline || args.Action == EnmServerToClientAction.RefreshMvzPraxen)
            {
                // The list is rebuilt first, and only then are RefreshPraxen and
                // RefreshPraxisOnline called, the latter with the notification's Data.
                InitMVZSplash();
                mMvzSplash.RefreshPraxen();
                mMvzSplash.RefreshPraxisOnline(args.Data);
            }
        }

       
        
    }
}
