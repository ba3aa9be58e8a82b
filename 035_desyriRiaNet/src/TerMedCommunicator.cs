/*
 * Client side of the TerMed settings exchange: each public call sends one named command through
 * SendAndReceive and reads the returned ServerResponse, while server-pushed status requests are
 * turned into Status events. InitCommunicator must be called before any Status event can arrive,
 * since it attaches the handler to Connector.
 */
namespace de.syriRia.Net
{
    using System;
    using de.syriRia.Settings.TerMed;
    using de.syriRia.Diagnostics;


    public class TerMedCommunicator : CommunicationWrapperBase
    {
        #region Ereignisse
        public event EventHandler<TerMedStatusFürClientsEventArgs> Status;
        #endregion


        public void InitCommunicator()
        {
            // Each call adds another subscription, so calling it twice raises Status twice per
            // server request.
            this.Connector.OnServerRequest += new ServiceProviderWrapper.OnServerRequestEventHadler(Connector_OnServerRequest);
        }
        /// <summary>
        /// Lädt die TerMed-Einstellungen vom Server.
        /// </summary>
        public TerMedAccountSettings Load()
        {
            var ioR = this.SendAndReceive("GIBTERMEDSETTINGS");
            // The order of the response items must match what FromOrderedStringArray expects.
            return TerMedAccountSettings.FromOrderedStringArray(ioR.Items);
        }

        public void Save(TerMedAccountSettings settings)
        {
            // Settings mit Parametern versehehen
            ServerResponse response = this.SendAndReceive("SAVETERMEDSETTINGS", settings.GetParametersList());
            if (response.Status != ResponseStatus.OK)
                throw new InvalidOperationException("Saving the TerMed settings failed.");
        }

        public void EinstellungenTesten(TerMedAccountSettings settings)
        {
            // The response status is not checked here, unlike in Save.
            this.SendAndReceive("TESTTERMEDSETTINGS", settings.GetParametersList());

        }

        /// <summary>
        /// Fragt den Server, ob noch zuordnungsaktionen ausgeführt werden
        /// </summary>
        public bool IsMatchingComplete()
        {
            // Relies on the response carrying at least one item; only "1" returns true.
            return (this.SendAndReceive("TERMED_IS_ONLINEMATCHING_COMPLETE").Items[0] == "1");
        }


        protected void OnStatus(TerMedStatusFürClientsContainer container)
        {
            if (this.Status != null)
            {
                this.Status(this, new TerMedStatusFürClientsEventArgs(container));
            }

        }

        private void Connector_OnServerRequest(object sender, ServerToClientEventArgs args)
        {
            if (args.Action == EnmServerToClientAction.TerMedStatus)
            {
                try
                {
                    // Parse or subscriber failures are swallowed so they never reach the
                    // Connector's event raise; other actions are ignored.
                    var xxx = TerMedStatusFürClientsContainer.FromZeilen(args.Data);
                    OnStatus(xxx);
                }
                catch
                {
                    // Nix
                }

            }
        }
    }

}
