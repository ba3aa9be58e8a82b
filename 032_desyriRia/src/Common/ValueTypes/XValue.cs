using System;
using System.Collections.Generic;

namespace de.syriRia.Common.ValueTypes
{
    ///<summary>
    ///Represents a <see cref="T:System.ValueType"/> value with undefined <see cref="P:de.syriRia.Common.ValueTypes.NValue`1.Value"/>, defined <see cref="P:de.syriRia.Common.ValueTypes.NValue`1.Value"/> or state of <b>DBNull</b>.
    ///</summary>
    ///<typeparam name="T">The type the <see cref="T:de.syriRia.Common.ValueTypes.NValue`1"/> holds a value of.</typeparam>
    ///<remarks>
    ///<see cref="T:de.syriRia.Common.ValueTypes.NValue`1"/> provides a mechanismn of handling and memorizing the value of a <see cref="T:System.ValueType"/> and the harmonization of any inquiry from data-bases concerning the value's state.
    ///The <see cref="T:de.syriRia.Common.ValueTypes.NValue`1"/> struct itsself can never be <b>DBNull</b>.
    ///It is intended to be persisted in a database, see also <seealso cref="T:de.syriRia.Common.ValueTypes.NVALUE"/>.
    ///</remarks>
    [Serializable]
    public struct NValue<T> : IDBNull, IDBValue where T : struct
    {
        /// <summary>
        /// mHasValue tells a never-assigned holder apart from one holding a value or DBNull.
        /// mOriginal only means something while mIsDirty is true.
        /// </summary>
        private bool mIsDirty;
        private bool mIsFromDB;
        private bool mHasValue;
        private XValue<T> mOriginal;
        private XValue<T> mValue;

        // System.Nullable<T>
        public T Value
        {
            get
            {
                // A current value equal to a null T? reads as default(T). So a DBNull or unset int
                // holder reads as 0; use IsDBNull or HasValue to tell these apart.
                if (mValue == default(T?)) return default(T);
                return (T)mValue;
            }
            set
            {
                // Assignment goes through Current so that change tracking also covers plain Value
                // assignments.
                Current = new XValue<T>(value);
            }
        }

        public XValue<T> Original
        {
            get
            {
                // While clean, Original is the current value itself; mOriginal is read only while
                // dirty.
                if (IsDirty) return mOriginal;
                else return mValue;
            }
        }

        public XValue<T> Current
        {
            get
            {
                return mValue;
            }
            set
            {
                // Changes are tracked only after Unmemorize(true) has flagged the holder as in
                // sync with the database. The first differing assignment saves the prior value in
                // mOriginal. Assigning back a value equal to mOriginal clears the change. Example:
                // loaded 5, set 7 gives dirty with Original 5; setting 5 again makes it clean.
                if (mIsFromDB)
                {
                    if (!mIsDirty)
                    {
                        // A holder never assigned has nothing to remember, so its first assignment
                        // does not make it dirty. Once dirty, a further different value keeps the
                        // first original.
                        if (HasValue && XValue.Compare<T>(value, mValue) != 0)
                        {
                            mIsDirty = true;
                            mOriginal = mValue;
                        }
                    }
                    else if (XValue.Compare<T>(value, mOriginal) == 0)
                    {
                        // Reached only while dirty, when the new value equals the remembered
                        // original, so the change is undone.
                        mIsDirty = false;
                        mOriginal = default(T);
                    }
                }
                // Every assignment, including a null or DBNull value, leaves HasValue true.
                mValue = value;
                mHasValue = true;
            }
        }

        public bool IsDirty
        {
            get
            {
                return mIsDirty;
            }
        }

        public bool IsFromDB
        {
            get
            {
                return mIsFromDB;
            }
        }

        public bool IsDBNull
        {
            get
            {
                return mValue.IsDBNull;
            }
        }
        public void SetDBNull()
        {
            // Goes through the Current setter, so clearing a loaded value to DBNull is tracked
            // like any other assignment.
            Current = default(T?);
        }

        public bool HasValue
        {
            get
            {
                return mHasValue;
            }
        }

        public void Unmemorize(bool inSyncWithDB)
        {
            // Call this after loading or saving. It drops the remembered original, and
            // inSyncWithDB decides whether later assignments are tracked. The current value and
            // HasValue are kept.
            mIsDirty = false;
            mOriginal = default(T);
            mIsFromDB = inSyncWithDB;
        }

        public T GetValueOrDefault()
        {
            return GetValueOrDefault(default);
        }

        public T GetValueOrDefault(T defValue)
        {
            // defValue is returned whenever the current value is null, which covers both DBNull
            // and never-assigned holders.
            if (mValue == default(T?)) return defValue;
            else return (T)mValue;
        }

        /// <summary>
        /// Constructors mark the value as present but leave IsFromDB false, so no change is tracked
        /// until Unmemorize(true).
        /// </summary>
        public NValue(T value)
        {
            // A struct constructor must assign every field before use; assigning default does that
            // in one step.
            this = default;
            mHasValue = true;
            mValue = value;
        }
        public NValue(XValue<T> value)
        {
            this = default(NValue<T>);
            mHasValue = true;
            mValue = value;
        }
        public NValue(T? value)
        {
            this = default(NValue<T>);
            mHasValue = true;
            mValue = value;
        }

        public NValue(ValueType value)
        {
            this = default;
            this = default(NValue<T>);
            mHasValue = true;
            if (value == null) return;
            // Types are matched exactly, not converted. A boxed int passed to NValue<long> leaves
            // the value at its default.
            if (value.GetType() == typeof(T)) mValue = (T)value;
            else if (value.GetType() == typeof(T?)) mValue = (T?)value;
            else if (value.GetType() == typeof(XValue<T>)) mValue = (XValue<T>)value;
            else if (value.GetType() == typeof(NValue<T>)) mValue = (NValue<T>)value;
        }

        public NValue(object value) // watch out ... DBNull is not NULL
        {
            this = default(NValue<T>);
            mHasValue = true;
            if (value == null)
                return;
            // DBNull.Value is a non-null object, so it passes the null check above and is handed
            // to XValue<T>. Only a plain null returns with the value left at its default.
            if (value is System.DBNull) mValue = new XValue<T>(value);
            if (value.GetType() == typeof(T)) mValue = (T)value;
            else if (value.GetType() == typeof(T?)) mValue = (T?)value;
            else if (value.GetType() == typeof(XValue<T>)) mValue = (XValue<T>)value;
            else if (value.GetType() == typeof(NValue<T>)) mValue = (NValue<T>)value;
        }

        public static implicit operator NValue<T>(XValue<T> value)
        {
            // Built through Current on a fresh holder whose IsFromDB is false, so the result is
            // never dirty.
            return new NValue<T> { Current = value };
        }

        public static implicit operator XValue<T>(NValue<T> value)
        {
            // Only the current value crosses over; the dirty state, the original and IsFromDB are
            // lost.
            return value.Current;
        }


        //  T   <-->    NValue<T>
        public static implicit operator NValue<T>(T value)
        {
            return new NValue<T>(value);
        }

        public static implicit operator T(NValue<T> value)
        {
            // Unset or DBNull holders convert to default(T), as Value does.
            return value.Value;
        }


        //  T?  <-->    NValue<T>
        public static implicit operator T?(NValue<T> value)
        {
            // Only a never-assigned holder converts to null. An assigned one goes through Value,
            // so DBNull converts to default(T).
            if (!value.mHasValue) return null;
            else return value.Value;
        }

        public static implicit operator NValue<T>(T? value)
        {
            return new NValue<T>(value);
        }

        public static bool operator ==(NValue<T> a, NValue<T> b)
        {
            // Both sides are compared through Value, so DBNull, unset and default(T) compare
            // equal. An int holder with DBNull equals one holding 0.
            return XValue.Compare<T>(a.Value, b.Value) == 0;
        }
        public static bool operator !=(NValue<T> a, NValue<T> b)
        {
            return !(a == b);
        }

        public static bool operator ==(NValue<T> a, T b)
        {
            return Comparer<T>.Default.Compare((T)(XValue<T>)a, b) == 0;
        }

        public static bool operator !=(NValue<T> a, T b)
        {
            return !(a == b);
        }

        public static bool operator ==(T a, NValue<T> b)
        {
            return (b == a);
        }
        public static bool operator !=(T a, NValue<T> b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Hash and Equals look at the current value only, not at the dirty or database state.
            return mValue.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Only another NValue<T> can be equal; it is compared through its current XValue<T>.
            return (obj is NValue<T> ? mValue.Equals(((NValue<T>)obj).mValue) : false);
        }
        public override string ToString()
        {
            // A dirty holder prints "current <- original", e.g. "7 <- 5"; an unassigned one prints
            // NOVALUE.
            if (HasValue)
            {
                if (IsDirty)
                    return mValue.ToString() + " <- " + mOriginal.ToString();
                else
                    return mValue.ToString();
            }
            return "NOVALUE";
        }
        #region IDBValue Members

        object IDBValue.Value
        {
            get
            {
                return this.Value;
            }
        }

        object IDBValue.ValueOrDBNull
        {
            // Parameter value for a command: a null current value goes out as DBNull.Value,
            // anything else as the boxed T.
            get { return Current != default(T?) ? (object)Value : System.DBNull.Value; }
        }

        object IDBValue.Current
        {
            get
            {
                // Gives null, not DBNull.Value, for a null current value.
                return Current != default(T?) ? (object)Current : null;
            }
        }

        object IDBValue.Original
        {
            get
            {
                return Original != default(T?) ? (object)Original : null;
            }
        }

        void IDBValue.Unmemorize(bool inSyncWithDB)
        {
            Unmemorize(inSyncWithDB);
        }

        #endregion

    }

    ///<summary>
    ///Represents <see cref="T:System.String"/> value with undefined value and DBNull.
    ///</summary>
    ///<see cref="T:de.syriRia.Common.ValueTypes.NValue`1"/>
    ///<remarks>
    ///<para>
    ///<see cref="T:de.syriRia.Common.ValueTypes.NString"/> is a value-type, defining an undefined <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> that is distinct to kind of <b>NULL</b> the database provides.<br/>
    ///The content of <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> can result in a plain <b>NULL</b> or <code>System.DBNull.Value</code> as it reads the value from record.<br/>
    ///The <see cref="T:de.syriRia.Common.ValueTypes.NString"/> struct itsself can never be *DBNull*.<br/>
    ///It is intended to be persisted in a database, see also <seealso cref="T:de.syriRia.Common.ValueTypes.NVALUE"/>.
    ///</para>
    ///<para syriRia-keywords="sql">
    ///The optioin AUTO_COLUMN with SQL-Server may require the 'NOCNT' prefix for SELECT statements like:<br/>
    ///<code>
    ///SET NOCOUNT ON;<br/>
    ///SELECT ..., Cast(&apos;&apos; as nvarchar(1)) AS SaleSign, ...
    ///</code>
    ///</para>
    ///</remarks>
    [Serializable]
    public struct NString : IDBNull, IDBValue
    {
        /// <summary>
        /// mValue null is the DBNull state. Unset is told apart from it only by mHasValue.
        /// </summary>
        private bool mIsDirty;
        private bool mIsFromDB;
        private bool mHasValue;
        private string mOriginal;
        private string mValue;

        ///<summary>
        ///Obtains or sets the <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> as if not *DBNull*.
        ///</summary>
        ///<remarks>
        ///<para>
        ///<see cref="P:de.syriRia.Common.ValueTypes.NString.Value"/> is never *DBNull*, but if set the <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> may receive *DBNull*. 
        ///The <see cref="T:de.syriRia.Common.ValueTypes.NString"/> struct itsself can never be *DBNull*.
        ///</para>
        ///<para>
        ///On the other hand side the <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> value can result in *DBNull* in read access.
        ///</para>
        ///<note type="caution">
        ///Read access to <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> is preferred in SQL statement supplementation or comparison.
        ///</note>
        ///</remarks>
        public string Value
        {
            get
            {
                // Null, whether DBNull or unset, reads as an empty string, so Value cannot tell ""
                // from DBNull.
                return mValue ?? "";
            }

            set
            {
                Current = value;
            }
        }

        ///<summary>
        ///Obtains the memorized <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> value that has alterd.
        ///</summary>
        ///<remarks>
        ///May be *DBNull*. This is the value that was replaced with memorization of any change.<br/>
        ///The <see cref="P:de.syriRia.Common.ValueTypes.NString.Original"/> value obtains the <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> <i>after</i> the alteration until the value is <see cref="M:de.syriRia.Common.ValueTypes.NString.Unmemorize(System.Boolean)">unmemorized</see>.
        ///</remarks>
        public string Original
        {
            get
            {
                return IsDirty ? mOriginal : mValue;
            }
        }

        ///<summary>
        ///Obtains or sets the current <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> value.
        ///</summary>
        ///<remarks>
        ///May be *DBNull*. <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> is altered with setting <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/>.
        ///The <see cref="T:de.syriRia.Common.ValueTypes.NString"/> value can never be *DBNull*, but has *DBNull*Š as it is not yet given any value.
        ///</remarks>
        public string Current
        {
            get
            {
                return this.mValue;
            }
            set
            {
                // Tracking follows NValue<T>. String == compares content ordinally, so an equal
                // string built elsewhere does not make the holder dirty, while null and "" count
                // as different.
                if (mIsFromDB)
                {
                    if (!mIsDirty)
                    {
                        if (HasValue && value != mValue)
                        {
                            mOriginal = mValue;
                            mIsDirty = true;
                        }
                    }
                    else
                        if (value == mOriginal)
                    {
                        // Returning to the remembered original, including back to null, undoes the
                        // change.
                        mIsDirty = false;
                        mOriginal = null;
                    }
                }
                mValue = value;
                mHasValue = true;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> value has been altered after <see cref="P:de.syriRia.Common.ValueTypes.NString.IsFromDB"/> has been set.
        ///<seealso cref="M:de.syriRia.Common.ValueTypes.NString.Unmemorize(System.Boolean)"/>
        ///</summary>
        public bool IsDirty
        {
            get
            {
                return mIsDirty;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> value has been memorized as ever read from or written to a database.
        ///<seealso cref="M:de.syriRia.Common.ValueTypes.NString.Unmemorize(System.Boolean)"/>
        ///</summary>
        public bool IsFromDB
        {
            get
            {
                return mIsFromDB;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> value is *DBNull*.
        ///</summary>
        public bool IsDBNull
        {
            get
            {
                // Null is the only DBNull state; "" is a regular value.
                return mValue == null;
            }
        }
        public void SetDBNull()
        {
            Current = null;
        }

        ///<summary>
        ///Determines, whether a value has ever been set in <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/>.
        ///</summary>
        /// <remarks>
        /// If <see cref="P:de.syriRia.Common.ValueTypes.NString.HasValue"/> is <b>false</b>, any direct access to <see cref="P:de.syriRia.Common.ValueTypes.NString.Current"/> results in a *NOVALUE* (in the string representation via <see cref="P:de.syriRia.Common.ValueTypes.NString.Value"/> it appears as empty <see cref="T:System.String"/>).
        /// </remarks>
        public bool HasValue
        {
            get
            {
                return mHasValue;
            }
        }

        ///<summary>
        ///Causes the state of <see cref="P:de.syriRia.Common.ValueTypes.NString.IsDirty"/>, <see cref="P:de.syriRia.Common.ValueTypes.NString.Original"/> value and synchronization to be unmemorized.
        ///</summary>
        public void Unmemorize(bool inSyncWithDB)
        {
            mIsDirty = false;
            mOriginal = null;
            mIsFromDB = inSyncWithDB;
        }

        public NString(string value)
        {
            this = default;
            // Constructing from any argument, null included, sets HasValue; IsFromDB stays false.
            mHasValue = true;
            this.mValue = value;
        }

        public NString(ValueType value)
        {
            this = default;
            mHasValue = true;
            if (value == null)
            {
                this.mValue = null;
                return;
            }
            // A non-null value type is stored as its ToString() text in the current culture, so
            // 1.5 can become "1,5".
            this.mValue = value.ToString();
        }

        public NString(object value)
        {
            this = default;
            mHasValue = true;
            if (value == null)
            {
                this.mValue = null;
                return;
            }
            // Only a plain null gives DBNull; a DBNull.Value argument is stored as its text.
            this.mValue = value.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj is NString) return this == (NString)obj;
            return mValue != null && mValue.Equals(obj);
        }

        public override int GetHashCode()
        {
            return mValue != null ? mValue.GetHashCode() : 0;
        }
        public override string ToString()
        {
            if (HasValue)
            {
                if (IsDirty)
                    return (mValue == null ? "DBNULL" : mValue.ToString()) + " <- " + (mOriginal == null ? "DBNULL" : mOriginal.ToString());
                else
                    return mValue != null ? mValue.ToString() : "DBNULL";
            }
            return "NOVALUE";
        }

        public static implicit operator NString(string value)
        {
            return new NString(value);
        }

        public static implicit operator string(NString value)
        {
            // Gives Current, so both DBNull and unset become null.
            return value.Current;
        }

        public static bool operator ==(NString a, NString b)
        {
            // Two DBNull holders are equal, and DBNull never equals a value, not even "". An unset
            // holder counts as DBNull here because its mValue is null.
            if (a.IsDBNull && b.IsDBNull)
                return true;
            return !a.IsDBNull && !b.IsDBNull && a.Value == b.Value;
        }
        public static bool operator !=(NString a, NString b)
        {
            return !(a == b);
        }

        #region IDBValue Members

        object IDBValue.Value
        {
            get
            {
                return this.Value;
            }
        }

        object IDBValue.Current
        {
            get
            {
                return this.Current;
            }
        }

        object IDBValue.Original
        {
            get
            {
                return this.Original;
            }
        }
        object IDBValue.ValueOrDBNull
        {
            // Null goes out as DBNull.Value, otherwise the string.
            get { return Current != null ? (object)Value : System.DBNull.Value; }

        }

        void IDBValue.Unmemorize(bool inSyncWithDB)
        {
            Unmemorize(inSyncWithDB);
        }

        #endregion

    }

    ///<summary>
    ///Represents <see cref="T:System.Array"/> of binary <see cref="T:System.Byte"/> value with undefined value and DBNull.
    ///</summary>
    ///<see cref="T:de.syriRia.Common.ValueTypes.NString"/>
    ///<remarks>
    ///<para>
    ///<see cref="T:de.syriRia.Common.ValueTypes.NBytes"/> is a value-type, defining an undefined <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> that is distinct to kind of <b>NULL</b> the database provides.<br/>
    ///The content of <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> can result in a plain <b>NULL</b> or <code>System.DBNull.Value</code> as it reads the value from record.<br/>
    ///The <see cref="T:de.syriRia.Common.ValueTypes.NBytes"/> struct itsself can never be *DBNull*.<br/>
    ///It is intended to be persisted in a database, see also <seealso cref="T:de.syriRia.Common.ValueTypes.NVALUE"/>.
    ///</para>
    ///</remarks>
    [Serializable]
    public struct NBytes : IDBNull, IDBValue
    {
        private bool mHasValue;
        private bool mIsFromDB;
        private bool mIsDirty;
        private byte[] mOriginal;
        private byte[] mValue;
        /// <summary>
        /// Tag is not serialized, so a deserialized copy has a null Tag.
        /// </summary>
        [NonSerialized]
        private object mTag;

        public object Tag
        {
            // Tag is set only by the copying constructor.
            get { return mTag; }
        }

        ///<summary>
        ///Obtains or sets the <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> as if not *DBNull*.
        ///</summary>
        ///<remarks>
        ///<para>
        ///<see cref="P:de.syriRia.Common.ValueTypes.NBytes.Value"/> is never *DBNull*, but if set the <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> may receive *DBNull*. 
        ///The <see cref="T:de.syriRia.Common.ValueTypes.NBytes"/> struct itsself can never be *DBNull*.
        ///</para>
        ///<para>
        ///On the other hand side the <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> value can result in *DBNull* in read access.
        ///</para>
        ///<note type="caution">
        ///Read access to <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> is preferred in SQL statement supplementation or comparison.
        ///</note>
        ///</remarks>
        public byte[] Value
        {
            get
            {
                // For null a new empty array is returned on every read. A non-null read returns
                // the stored array itself, so changing its bytes bypasses change tracking.
                return mValue != null ? mValue : new byte[0];
            }

            set
            {
                Current = value;
            }
        }

        ///<summary>
        ///Obtains the memorized <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> value that has alterd.
        ///</summary>
        ///<remarks>
        ///May be *DBNull*. This is the value that was replaced with memorization of any change.<br/>
        ///The <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Original"/> value obtains the <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> <i>after</i> the alteration until the value is <see cref="M:de.syriRia.Common.ValueTypes.NBytes.Unmemorize(System.Boolean)">unmemorized</see>.
        ///</remarks>
        public byte[] Original
        {
            get
            {
                return IsDirty ? mOriginal : mValue;
            }
        }

        ///<summary>
        ///Obtains or sets the current <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> value.
        ///</summary>
        ///<remarks>
        ///May be *DBNull*. <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> is altered with setting <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/>.
        ///The <see cref="T:de.syriRia.Common.ValueTypes.NBytes"/> value can never be *DBNull*, but has *DBNull*Š as it is not yet given any value.
        ///</remarks>
        public byte[] Current
        {
            get
            {
                return this.mValue;
            }
            set
            {
                if (mIsFromDB)
                {
                    if (!mIsDirty)
                    {
                        // Arrays are compared by reference. A different array with the same bytes
                        // makes the holder dirty; bytes changed in place do not.
                        if (HasValue && value != mValue)
                        {
                            mOriginal = mValue;
                            mIsDirty = true;
                        }
                    }
                    else
                        if (value == mOriginal)
                    {
                        mIsDirty = false;
                        mOriginal = null;
                    }
                }
                mValue = value;
                mHasValue = true;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> value has been altered after <see cref="P:de.syriRia.Common.ValueTypes.NBytes.IsFromDB"/> has been set.
        ///<seealso cref="M:de.syriRia.Common.ValueTypes.NBytes.Unmemorize(System.Boolean)"/>
        ///</summary>
        public bool IsDirty
        {
            get
            {
                return mIsDirty;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> value has been memorized as ever read from or written to a database.
        ///<seealso cref="M:de.syriRia.Common.ValueTypes.NBytes.Unmemorize(System.Boolean)"/>
        ///</summary>
        public bool IsFromDB
        {
            get
            {
                return mIsFromDB;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> value is *DBNull*.
        ///</summary>
        public bool IsDBNull
        {
            get
            {
                // Null is the only DBNull state; an empty array is a regular value.
                return mValue == null;
            }
        }
        public void SetDBNull()
        {
            Current = null;
        }

        ///<summary>
        ///Determines, whether a value has ever been set in <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/>.
        ///</summary>
        /// <remarks>
        /// If <see cref="P:de.syriRia.Common.ValueTypes.NBytes.HasValue"/> is <b>false</b>, any direct access to <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Current"/> results in a *NOVALUE* (in the string representation via <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Value"/> it appears as empty <see cref="T:System.String"/>).
        /// </remarks>
        public bool HasValue
        {
            get
            {
                return mHasValue;
            }
        }

        ///<summary>
        ///Causes the state of <see cref="P:de.syriRia.Common.ValueTypes.NBytes.IsDirty"/>, <see cref="P:de.syriRia.Common.ValueTypes.NBytes.Original"/> value and synchronization to be unmemorized.
        ///</summary>
        public void Unmemorize(bool inSyncWithDB)
        {
            mIsDirty = false;
            mOriginal = null;
            mIsFromDB = inSyncWithDB;
        }

        public NBytes(byte[] value)
        {
            this = default;
            mHasValue = true;
            this.mValue = value;
        }

        public NBytes(ValueType value)
        {
            this = default;
            // Any value type argument leaves the bytes null, i.e. DBNull, with HasValue true.
            mHasValue = true;
        }

        public NBytes(object value)
        {
            this = default;
            mHasValue = true;
            // Only a byte[] is taken. Any other object, DBNull.Value included, gives null, i.e.
            // DBNull.
            mValue = value != null ? (value is byte[] ? (byte[])value : null) : null;
        }

        public NBytes(NBytes value, object tag)
        {
            // The copy shares the same array and HasValue and carries the given tag. It starts
            // outside tracking: not from the database and not dirty. Every field is assigned here,
            // so no default assignment is needed.
            mHasValue = value.mHasValue;
            mIsFromDB = false;
            mIsDirty = false;
            mOriginal = null;
            mValue = value.mValue;
            mTag = tag;
        }

        public override bool Equals(object obj)
        {
            // ValueType field comparison looks at all fields, including the flags and Tag; the
            // arrays compare by reference.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override string ToString()
        {
            if (HasValue)
            {
                // byte[].ToString() gives the type name, not the contents.
                if (IsDirty)
                    return (mValue == null ? "DBNULL" : mValue.ToString()) + " <- " + (mOriginal == null ? "DBNULL" : mOriginal.ToString());
                else
                    return mValue != null ? mValue.ToString() : "DBNULL";
            }
            return "NOVALUE";
        }

        public static implicit operator NBytes(byte[] value)
        {
            return new NBytes(value);
        }

        public static implicit operator byte[](NBytes value)
        {
            return value.Current;
        }

        public static bool operator ==(NBytes a, NBytes b)
        {
            if (a.IsDBNull && b.IsDBNull)
                return true;
            // Two DBNull holders are equal; otherwise the very same array instance is needed,
            // equal contents are not enough.
            return !a.IsDBNull && !b.IsDBNull && a.mValue == b.mValue;
        }
        public static bool operator !=(NBytes a, NBytes b)
        {
            return !(a == b);
        }

        #region IDBValue Members

        object IDBValue.Value
        {
            get
            {
                return this.Value;
            }
        }

        object IDBValue.Current
        {
            get
            {
                return this.Current;
            }
        }

        object IDBValue.Original
        {
            get
            {
                return this.Original;
            }
        }
        object IDBValue.ValueOrDBNull
        {
            get { return Current != null ? (object)Value : System.DBNull.Value; }

        }

        void IDBValue.Unmemorize(bool inSyncWithDB)
        {
            Unmemorize(inSyncWithDB);
        }

        #endregion

    }

    ///<summary>
    ///Represents class-type value <see cref="T:de.syriRia.Common.ValueTypes.NString"/> has been created for.
    ///</summary>
    ///<see cref="T:de.syriRia.Common.ValueTypes.NString"/>
    ///<remarks>
    ///<para>
    ///<see cref="T:de.syriRia.Common.ValueTypes.NBulkData"/> is a value-type, defining an undefined <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> that is distinct to kind of <b>NULL</b> the database provides.<br/>
    ///The content of <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> can result in a plain <b>NULL</b> or <code>System.DBNull.Value</code> as it reads the value from record.<br/>
    ///The <see cref="T:de.syriRia.Common.ValueTypes.NBulkData"/> struct itsself can never be *DBNull*, but represented by <see cref="T:de.syriRia.Common.ValueTypes.BulkData"/>.Null.<br/>
    ///It is intended to be persisted in a database, see also <seealso cref="T:de.syriRia.Common.ValueTypes.NVALUE"/>.
    ///</para>
    ///</remarks>
    [Serializable]
    public struct NBulkData : IDBNull, IDBValue
    {
        /// <summary>
        /// DBNull is the BulkData.DBNull object; a null reference is a separate state.
        /// </summary>
        private bool mHasValue;
        private bool mIsFromDB;
        private bool mIsDirty;
        private BulkData mOriginal;
        private BulkData mValue;

        ///<summary>
        ///Obtains or sets the <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> as if not *DBNull*.
        ///</summary>
        ///<remarks>
        ///<para>
        ///<see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Value"/> is never *DBNull*, but if set the <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> may receive *DBNull*. 
        ///The <see cref="T:de.syriRia.Common.ValueTypes.NBulkData"/> struct itsself can never be *DBNull*.
        ///</para>
        ///<para>
        ///On the other hand side the <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> value can result in *DBNull* in read access.
        ///</para>
        ///<note type="caution">
        ///Read access to <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> is preferred in SQL statement supplementation or comparison.
        ///</note>
        ///</remarks>
        public BulkData Value
        {
            get
            {
                // Returns the stored reference as is, null included; there is no empty fallback as
                // in NString or NBytes.
                return this.mValue;
            }
            set
            {
                Current = value;
            }
        }

        ///<summary>
        ///Obtains the memorized <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> value that has alterd.
        ///</summary>
        ///<remarks>
        ///May be *DBNull*. This is the value that was replaced with memorization of any change.<br/>
        ///The <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Original"/> value obtains the <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> <i>after</i> the alteration until the value is <see cref="M:de.syriRia.Common.ValueTypes.NBulkData.Unmemorize(System.Boolean)">unmemorized</see>.
        ///</remarks>
        public BulkData Original
        {
            get
            {
                return IsDirty ? mOriginal : mValue;
            }
        }

        ///<summary>
        ///Obtains or sets the current <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> value.
        ///</summary>
        ///<remarks>
        ///May be *DBNull*. <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> is altered with setting <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/>.
        ///The <see cref="T:de.syriRia.Common.ValueTypes.NBulkData"/> value can never be *DBNull*, but has *DBNull*Š as it is not yet given any value.
        ///</remarks>
        public BulkData Current
        {
            get
            {
                return this.mValue;
            }
            set
            {
                if (mIsFromDB)
                {
                    if (!mIsDirty)
                    {
                        // Reference comparison: a different BulkData instance makes the holder
                        // dirty even if its contents match.
                        if (HasValue && !ReferenceEquals(value, mValue))
                        {
                            mOriginal = mValue;
                            mIsDirty = true;
                        }
                    }
                    else
                        if (ReferenceEquals(value, mOriginal))
                    {
                        mIsDirty = false;
                        mOriginal = null;
                    }
                }
                mValue = value;
                mHasValue = true;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> value has been altered after <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.IsFromDB"/> has been set.
        ///<seealso cref="M:de.syriRia.Common.ValueTypes.NBulkData.Unmemorize(System.Boolean)"/>
        ///</summary>
        public bool IsDirty
        {
            get
            {
                return mIsDirty;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> value has been memorized as ever read from or written to a database.
        ///<seealso cref="M:de.syriRia.Common.ValueTypes.NBulkData.Unmemorize(System.Boolean)"/>
        ///</summary>
        public bool IsFromDB
        {
            get
            {
                return mIsFromDB;
            }
        }

        ///<summary>
        ///Determines, whether the <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> value is *DBNull*.
        ///</summary>
        public bool IsDBNull
        {
            get
            {
                return BulkData.IsDBNull(Current);
            }
        }
        public void SetDBNull()
        {
            // DBNull is stored as the BulkData.DBNull object, not as null.
            Current = BulkData.DBNull;
        }

        ///<summary>
        ///Determines, whether a value has ever been set in <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/>.
        ///</summary>
        /// <remarks>
        /// If <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.HasValue"/> is <b>false</b>, any direct access to <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Current"/> results in a *NOVALUE* (in the string representation via <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Value"/> it appears as empty <see cref="T:System.String"/>).
        /// </remarks>
        public bool HasValue
        {
            get
            {
                return mHasValue;
            }
        }

        ///<summary>
        ///Causes the state of <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.IsDirty"/>, <see cref="P:de.syriRia.Common.ValueTypes.NBulkData.Original"/> value and synchronization to be unmemorized.
        ///</summary>
        public void Unmemorize(bool inSyncWithDB)
        {
            mIsDirty = false;
            mOriginal = null;
            mIsFromDB = inSyncWithDB;
        }

        public NBulkData(BulkData value)
        {
            this = default;
            mHasValue = true;
            this.mValue = value;
        }

        public NBulkData(object value)
        {
            this = default;
            mHasValue = true;
            if (value == null)
            {
                this.mValue = null;
                return;
            }
            // Only BulkData and DBNull.Value are taken, the latter as BulkData.DBNull. Anything
            // else, byte[] included, becomes null.
            if (value is BulkData)
            {
                this.mValue = (BulkData)value;
                return;
            }
            if (value == System.DBNull.Value)
            {
                this.mValue = BulkData.DBNull;
                return;
            }
            this.mValue = null;
        }


        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override string ToString()
        {
            if (HasValue)
            {
                if (IsDirty)
                    return (BulkData.IsDBNull(mValue) ? "DBNULL" : mValue.ToString()) + " <- " + mOriginal.ToString();
                else
                    return !BulkData.IsDBNull(mValue) ? mValue.ToString() : "DBNULL";
            }
            return "NOVALUE";
        }

        public static implicit operator NBulkData(BulkData value)
        {
            return new NBulkData(value);
        }

        public static implicit operator BulkData(NBulkData value)
        {
            // Null, or a BulkData without a value that is not DBNull, converts to null. DBNull and
            // instances holding a value pass through.
            return (value.Current == null || (!value.Current.HasValue && !BulkData.IsDBNull(value.Current))) ? null : value.Current;
        }

        public static bool operator ==(NBulkData a, NBulkData b)
        {
            if (a.IsDBNull && b.IsDBNull)
                return true;
            // Two DBNull holders are equal; otherwise the very same BulkData instance is needed.
            return !a.IsDBNull && !b.IsDBNull && ReferenceEquals(a.mValue, b.mValue);
        }
        public static bool operator !=(NBulkData a, NBulkData b)
        {
            return !(a == b);
        }

        #region IDBValue Members

        object IDBValue.Value
        {
            get
            {
                return (byte[])this.Value;
            }
        }

        object IDBValue.Current
        {
            get
            {
                return (byte[])this.Current;
            }
        }

        object IDBValue.Original
        {
            get
            {
                return (byte[])this.Original;
            }
        }
        object IDBValue.ValueOrDBNull
        {
            get { return !BulkData.IsNull(Current) ? (object)Value : System.DBNull.Value; }

        }

        void IDBValue.Unmemorize(bool inSyncWithDB)
        {
            Unmemorize(inSyncWithDB);
        }

        #endregion

    }
}
