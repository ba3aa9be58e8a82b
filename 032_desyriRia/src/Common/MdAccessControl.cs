/*
 * Records which options of the known functions are granted, as one short bit mask per function,
 * and answers access checks against those masks. AddOptions and RemoveOption set and clear an
 * option's bits in its function's mask; CanAccess resolves function and option codes through
 * KnownOptions and requires all of the option's bits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace de.syriRia.Common {

    [Serializable()]
    public class MdAccessControl : IAccessControl, ISerializable {
               
        private bool mIsDemoMode;
        private DateTime mDemoExpiration;

        private short[] mOptions;
        /// <summary>
        /// Function code 1 maps to slot 0; code 0 or a code beyond the array length throws
        /// IndexOutOfRangeException.
        /// </summary>
        private short this[short code] {
            get { return mOptions[code - 1]; }
            set { mOptions[code - 1] = value; }
        }

        public DateTime DemoExpiration {
            get { return mDemoExpiration; }
            set { mDemoExpiration = value; }
        }

        public MdAccessControl() {
            mOptions = new short[KnownOptions.FunctionsByCode.Count];
        }

        /// <summary>
        /// Adding Base.Scan (2) then Base.Video (4) turns slot 1 from 0 to 2 to 6; each option must
        /// already have its Function set.
        /// </summary>
        public void AddOptions(params MdOption[] options) {
            foreach (MdOption opt in options) {
                short fn = opt.Function.Code;
                this[fn] = (short)(this[fn] | opt.Code);
            }
        }

        public void AddOptions(IEnumerable<MdOption> options) {
            foreach (MdOption opt in options) {
                AddOptions(opt);
            }
        }

        /// <summary>
        /// Clears only this option's bits, so 6 &amp; ~2 leaves 4; a null option or one without a
        /// function is ignored.
        /// </summary>
        public void RemoveOption(MdOption option) {
            if (option != null && option.Function != null) {
                short fn = option.Function.Code;
                this[fn] = (short)(this[fn] & ~option.Code);
            }
        }

        /// <summary>
        /// Here opt is the option's code within the function; unknown codes give false instead of
        /// throwing, and with mask 6 Video (4) passes while Core (1) fails.
        /// </summary>
        public bool CanAccess(int code, int opt) {
            bool access = false;
            MdFunction fn = GetFunction(code);
            if (fn != null) {
                MdOption option = fn[opt];
                if (option != null) {
                    access = ((this[fn.Code] & option.Code) == option.Code);
                }
            }
            return access;
        }

        public bool CanAccess(MdOption option) {
            return option.Function != null && CanAccess(option.Function.Code, option.Code);
        }

        public override String ToString() {
            StringBuilder list = new StringBuilder();
            string delim = "";
            // Output follows the dictionary's enumeration order, e.g. "Base.Scan, Base.Video", and
            // is empty when nothing is granted.
            foreach (MdFunction fn in KnownOptions.FunctionsByName.Values) {
                foreach (MdOption opt in fn) {
                    if (CanAccess(opt)) {
                        list.Append(delim).Append(fn.Name).Append(".").Append(opt.Name);
                        delim = ", ";
                    }
                }
            }
            return list.ToString();
        }

        public bool IsDemoMode {
            get {
                return mIsDemoMode;
            }
            set {
                mIsDemoMode = value;
            }
        }

        public short[] Options {
            get {
                if (mOptions == null) {
                    mOptions = new short[KnownOptions.FunctionsByCode.Count];
                }
                return mOptions;
            }
            set {
                mOptions = value;
            }
        }

        private MdFunction GetFunction(String name) {
            MdFunction fn = null;
            if (KnownOptions.FunctionsByName.ContainsKey(name)) {
                fn = KnownOptions.FunctionsByName[name];
            }
            return fn;
        }

        /// <summary>
        /// The length check keeps CanAccess from indexing past an Options array shorter than the
        /// registry, such as one assigned through the setter.
        /// </summary>
        private MdFunction GetFunction(int code) {
            MdFunction fn = null;
            if (KnownOptions.FunctionsByCode.ContainsKey(code) && code <= mOptions.Length) {
                fn = KnownOptions.FunctionsByCode[code];
            }
            return fn;
        }

        #region Serialization

        /// <summary>
        /// This runs instead of the parameterless constructor, so mOptions holds only what
        /// Utility.SetObjectData assigns; the Options getter recreates it if it is null.
        /// </summary>
        public MdAccessControl(SerializationInfo info, StreamingContext context) {
            Utility.SetObjectData(this, info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            Utility.GetObjectData(this, info, context);
        }

        #endregion

    }

}
