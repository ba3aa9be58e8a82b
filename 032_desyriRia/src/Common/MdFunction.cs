/*
 * Groups one function's options for lookup by bit code or by name; the constructor also sets each
 * option's Function to this instance, which is how MdAccessControl finds the mask slot for an
 * option.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace de.syriRia.Common {
    public class MdFunction : IEnumerable<MdOption> {
        
        private Dictionary<int, MdOption> mOptionsByCode = new Dictionary<int, MdOption>();
        private Dictionary<string, MdOption> mOptionsByName = new Dictionary<string, MdOption>();
        private short mCode;
        public short Code { get { return mCode; } }

        private string mName;
        public string Name { get { return mName; } }

        /// <summary>
        /// Returns null for an unknown code instead of throwing, which MdAccessControl.CanAccess
        /// relies on.
        /// </summary>
        public MdOption this[int index] {
            get {
                if (mOptionsByCode.ContainsKey(index)) {
                    return mOptionsByCode[index];
                }
                return null;
            }
        }

        public MdOption this[String name] {
            get {
                if (mOptionsByName.ContainsKey(name)) {
                    return mOptionsByName[name];
                }
                return null;
            }
        }

        /// <summary>
        /// Matches by name only, so another function's "Core" option resolves to this function's
        /// own "Core".
        /// </summary>
        public MdOption this[MdOption option] {
            get {
                if (mOptionsByName.ContainsKey(option.Name)) {
                    return mOptionsByName[option.Name];
                }
                return null;
            }
        }

        public MdFunction(short code, String name, params MdOption[] options) {
            mCode = code;
            mName = name;
            foreach (MdOption opt in options) {
                // A repeated code or name within one function throws ArgumentException.
                mOptionsByCode.Add(opt.Code, opt);
                mOptionsByName.Add(opt.Name, opt);
                opt.Function = this;
            }
        }

        public IEnumerator<MdOption> GetEnumerator() {
            foreach (MdOption opt in mOptionsByCode.Values) {
                yield return opt;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public override string ToString() {
            return String.Format("{0}[{1}]", Name, Code.ToString());
        }

    }

}
