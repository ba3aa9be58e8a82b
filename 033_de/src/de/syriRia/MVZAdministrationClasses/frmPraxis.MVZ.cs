using de.syriRia.Diagnostics;
using de.syriRia.Net;
using System;
using System.Windows.Forms;

namespace de.syriRia.MVZAdministrationClasses
{
    /// <summary>
    /// Verbindungen zum MVZ-Service und zur hinzuzufügenden Praxis, Hinzufügen und Entfernen einer Praxis im MVZ.
    /// Die Lizenz der Praxis (mProgrammType) wird hier nicht gesetzt: sie kommt aus den Lizenzdaten des Front-Ends,
    /// daher bleibt HasMVZLicense false, solange keine MVZ-Lizenz vorliegt.
    /// </summary>
    public partial class frmPraxis
    {
        /// <summary>
        /// Verbindet mit dem MVZ-Service. Im MVZ-Bearbeitungsmodus werden Praxisinfo, Praxis und Ort der
        /// gewählten Praxis (PraxisToAddXML) geladen; fehlt eines davon, gilt das MVZ als nicht verbunden.
        /// </summary>
        private void ConnectMVZ()
        {
            try
            {
                this.mIsConnectedMVZ = this.mCommunicatorMVZ.Connect(this.mMvzServer, this.mMvzIpAdresse, this.mMvzPort);
                if (this.mIsConnectedMVZ && this.mEditMVZ)
                {
                    string error;
                    Exception ex;
                    this.mMVZinfo = this.mCommunicatorMVZ.GetConnectedPraxisInfo(out error);
                    MVZPraxis mvzPraxis = new MVZPraxis();
                    mvzPraxis.FillFromXML(this.mPraxisToAddXML);
                    this.mMVZPraxis = this.LadePraxis(this.mCommunicatorMVZ, mvzPraxis.MVZNummer, out ex);
                    this.MVZOrt = this.mMVZPraxis == null ? null : this.LadeOrt(this.mMVZPraxis.OrtId);
                    this.mIsConnectedMVZ = this.mMVZinfo != null && this.mMVZPraxis != null && this.MVZOrt != null;
                }
            }
            catch (Exception ex)
            {
                this.mIsConnectedMVZ = false;
                Verboser.WriteLineError("frmPraxis.ConnectMVZ - " + ex.Message);
            }
        }

        /// <summary>
        /// Verbindet mit der Praxis aus Server, IP und Port des Dialogs und lädt ihre Praxisinfo und Praxisdaten.
        /// Gibt false zurück, wenn die Praxis nicht erreichbar ist oder ihre Daten nicht liefert (dann in error).
        /// </summary>
        private bool ConnectPraxisAddtoMvz(out Exception error)
        {
            error = null;
            try
            {
                this.mIsConnectedPraxisAdd = this.mCommunicatorMVZAdd.Connect(this.txtServerADD.Text, this.cmbIPAdd.SelectedItem.ToString(), int.Parse(this.txtPortAdd.Text));
                if (this.mIsConnectedPraxisAdd)
                {
                    string infoError;
                    this.mMvzAddInfo = this.mCommunicatorMVZAdd.GetConnectedPraxisInfo(out infoError);
                    if (this.mMvzAddInfo == null)
                    {
                        error = new Exception(infoError);
                    }
                    else
                    {
                        this.mPraxisToAdd = this.LadePraxis(this.mCommunicatorMVZAdd, -1, out error);
                    }
                    // Eine Praxis mit laufender MVZ-Nummer gehört bereits zu einem MVZ.
                    this.mPraxisToAddBereitsZugeordnet = this.mPraxisToAdd != null && this.mPraxisToAdd.MvzLfdNummer > 0;
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }

            if (error != null && this.mIsConnectedPraxisAdd)
            {
                this.mCommunicatorMVZAdd.Disconnect();
                this.mIsConnectedPraxisAdd = false;
            }
            this.RefreshControls();
            return this.mIsConnectedPraxisAdd;
        }

        /// <summary>
        /// Meldet die verbundene Praxis (MvzAddInfo) beim MVZ-Service an.
        /// </summary>
        private void AddPraxisToMvz()
        {
            try
            {
                AddPraxisResult result = (AddPraxisResult)this.mCommunicatorMVZ.Connector.SendCommand(new AddPraxisRequest(this.mMvzAddInfo));
                if (result.Exception != null)
                {
                    throw result.Exception;
                }
                this.mPraxisAction = EnumPraxisAction.Add;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError("frmPraxis.AddPraxisToMvz - " + ex.Message);
                MessageBox.Show(this, ex.Message, "Hinzufügen einer Praxis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Entfernt die gewählte Praxis (SelectedPraxisGuid) aus dem MVZ.
        /// Antwort des Servers: Erfolg ("True"/"False"), MVZ-Nummer, Fehlertext.
        /// </summary>
        private void DeleteMVZPraxis()
        {
            Exception ex;
            ServerResponse response = this.mCommunicatorMVZ.SendAndReceive(out ex, "DELETEMVZPRAXIS", this.mSelectedPraxisGuid);
            if (ex == null && response.Items[0] == "True")
            {
                this.mPraxisAction = EnumPraxisAction.Delete;
            }
            else
            {
                string text = ex != null ? ex.Message : response.Items[2];
                Verboser.WriteLineError("frmPraxis.DeleteMVZPraxis - " + text);
                MessageBox.Show(this, text, "Entfernen einer Praxis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Lädt die Praxen des Servers und gibt die mit der laufenden MVZ-Nummer zurück (-1: die erste).
        /// </summary>
        private ixdaLor.clPraxisNeu LadePraxis(CommunicationWrapper communicator, int mvzLfdNummer, out Exception error)
        {
            ServerResponse response = communicator.SendAndReceive(out error, "PraxisName", "", "-1");
            if (error != null)
            {
                return null;
            }
            foreach (string item in response.Items)
            {
                ixdaLor.clPraxisNeu praxis = new ixdaLor.clPraxisNeu();
                object obj = praxis;
                string xml = item;
                this.mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref obj);
                praxis = (ixdaLor.clPraxisNeu)obj;
                if (mvzLfdNummer < 0 || praxis.MvzLfdNummer == mvzLfdNummer)
                {
                    return praxis;
                }
            }
            error = new Exception("Die Praxis wurde nicht gefunden.");
            return null;
        }

        /// <summary>
        /// Lädt den Ort mit der Id vom MVZ-Service; null, wenn der Server ihn nicht liefert.
        /// </summary>
        private ixdaLor.clOrt LadeOrt(int ortId)
        {
            Exception ex;
            ServerResponse response = this.mCommunicatorMVZ.SendAndReceive(out ex, "OrtID", ortId.ToString());
            if (ex != null || response.Items.Length == 0)
            {
                return null;
            }
            object ort = new ixdaLor.clOrt();
            string xml = response.Items[0];
            this.mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref ort);
            return (ixdaLor.clOrt)ort;
        }
    }
}
