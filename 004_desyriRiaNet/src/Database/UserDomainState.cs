/*
 * Per-user view of a shared domain state: it adds the user id, the client workstation id and the
 * internal product id, and uses them to pick the product settings and to build user settings
 * bindings. A binding it creates equals another binding only when base equality holds and both
 * resolve to the same domain key, whether the other came from a user or from a domain state.
 */
using de.syriRia.Common;
using de.syriRia.Common.Database;
using de.syriRia.Common.Interfaces;
using de.syriRia.Settings;
using System;

namespace de.syriRia.Net.Database
{
    public class UserDomainState : IUserDomainState, ISettingsBindingCreator
    {
        private int mBenutzerId;
        private int mInternesProduktId;
        private int mClientArbeitsstationId;
        private IDomainState mDomainState;

        public UserDomainState(IDomainState domainState, int benutzerId,
            int internesProduktId, int clientArbeitsstationId)
        {
            this.mDomainState = domainState;

            this.mBenutzerId = benutzerId;
            this.mInternesProduktId = internesProduktId;
            this.mClientArbeitsstationId = clientArbeitsstationId;
        }

        public IDomainState DomainState
        {
            get { return this.mDomainState; }
        }

        public int BenutzerId
        {
            get { return this.mBenutzerId; }
        }

        public int ClientArbeitsstationId
        {
            get { return this.mClientArbeitsstationId; }
        }

        public int InternesProduktId
        {
            get { return this.mInternesProduktId; }
        }

        #region Produktspezifische Settings

        public IProductDomainSettings ProductDomainSettings
        {
            get
            {
                // Looks up the domain's product list by this user's internal product id, so users
                // of different products in one domain get different entries.
                return this.mDomainState.ProductDomainSettingsList[this.InternesProduktId];
            }
        }

        #endregion Produktspezifische Settings

        #region ISettingsBindingCreator Member

        public ISettingsBinding CreateSettingsBinding()
        {
            // Delegates with device id 0.
            return this.CreateSettingsBinding(0);
        }

        public ISettingsBinding CreateSettingsBinding(int geraetId)
        {
            // Unlike DomainState, the default binding uses the client workstation and the real
            // user id.
            return new UserDomainStateSettingsBinding(ClientArbeitsstationId, BenutzerId, geraetId, this);
        }

        public ISettingsBinding CreateSettingsBinding(int arbeitsstationId, int benutzerId, int geraetId, string name)
        {
            // Name is assigned through ISettingsBindingSetter, so the binding must implement that
            // interface or the cast throws InvalidCastException.
            ISettingsBinding ret = new UserDomainStateSettingsBinding(arbeitsstationId, benutzerId, geraetId, this);
            ((ISettingsBindingSetter)ret).Name = name;
            return ret;
        }

        /// <summary>
        /// Keeps the creating UserDomainState; its own domain key is reached through
        /// UserDomainState.DomainState.
        /// </summary>
        private class UserDomainStateSettingsBinding : SettingsBinding, IUserDomainStateSettingsBinding
        {
            public UserDomainStateSettingsBinding(int arbeitsstationId, int benutzerId, int geraetId, IUserDomainState userDomainState)
                : base(arbeitsstationId, benutzerId, geraetId)
            {
                this.UserDomainState = userDomainState;
            }

            public IUserDomainState UserDomainState { get; private set; }

            public override bool Equals(object obj)
            {
                if (base.Equals(obj) == false)
                    return false;

                string domainKey = null;
                IDomainStateSettingsBinding domainState = obj as IDomainStateSettingsBinding;

                // A domain binding supplies its key directly; otherwise the key comes from another
                // user binding, and it stays null when neither applies.
                if (domainState == null || domainState.DomainState == null)
                {
                    IUserDomainStateSettingsBinding userDomainState = obj as IUserDomainStateSettingsBinding;
                    if (userDomainState != null && userDomainState.UserDomainState != null)
                    {
                        domainKey = userDomainState.UserDomainState.DomainState.Domain.Key;
                    }
                }
                else
                {
                    domainKey = domainState.DomainState.Domain.Key;
                }

                if (domainKey != this.UserDomainState.DomainState.Domain.Key)
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                // Keeps the base hash code; because Equals only adds the domain-key condition to
                // base equality, equal bindings still hash alike as long as the base equality and
                // hash agree.
                return base.GetHashCode();
            }
        }

        #endregion ISettingsBindingCreator Member
    }
}
