/*
 * Identifies whom a set of settings belongs to, by workstation, user and device IDs plus a name.
 * Outside code can set these only through the write-only ISettingsBindingSetter members, which
 * forward to the protected setters. The three-ID constructor leaves Name null. Equality compares
 * all four values against any ISettingsBinding, and Clone makes a memberwise copy.
 */
using System;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Settings {
    [Serializable()]
    public class SettingsBinding : ISettingsBinding, ICloneable, ISettingsBindingSetter {

        #region -- Constructor --

        public SettingsBinding() {
        }

        public SettingsBinding(int arbeitsstationId, int benutzerId, int geraetId) {
            this.GeraetId = geraetId;
            this.BenutzerId = benutzerId;
            this.ArbeitsstationId = arbeitsstationId;
        }

        #endregion

        #region -- ISettingsBinding Properties --
        
        public int GeraetId { get; protected set; }
        public int BenutzerId { get; protected set; }
        public int ArbeitsstationId { get; protected set; }
        public string Name { get; protected set; }

        #endregion

        #region -- override --

        public override bool Equals(object obj) {
            ISettingsBinding other = obj as ISettingsBinding;

            if (other == null)
                return false;

            if (this.ArbeitsstationId != other.ArbeitsstationId)
                return false;

            if (this.BenutzerId != other.BenutzerId)
                return false;

            if (this.GeraetId != other.GeraetId)
                return false;

            // string.Compare treats two null names as equal and orders null before every string,
            // so a null name matches only another null.
            if (string.Compare(this.Name, other.Name) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Combines the three ids. The name is left out so that names equal under string.Compare
        /// always give the same hash code.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                // For example, IDs 1, 2 and 3 give (1*31+2)*31+3 = 1026; any overflow wraps
                // silently inside the unchecked block.
                int hash = this.ArbeitsstationId;
                hash = hash * 31 + this.BenutzerId;
                hash = hash * 31 + this.GeraetId;
                return hash;
            }
        }

        #endregion

        #region -- ICloneable Members --

        public virtual object Clone() {
            return this.MemberwiseClone();
        }

        #endregion

        #region -- ISettingsBindingSetter Members --

        int ISettingsBindingSetter.ArbeitsstationId {
            set { this.ArbeitsstationId = value; }
        }

        int ISettingsBindingSetter.BenutzerId {
            set { this.BenutzerId = value; }
        }

        int ISettingsBindingSetter.GeraetId {
            set { this.GeraetId = value; }
        }

        string ISettingsBindingSetter.Name {
            set { this.Name = value; }
        }
        #endregion
    }
}
