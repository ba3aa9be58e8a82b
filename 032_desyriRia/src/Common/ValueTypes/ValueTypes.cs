using System;
using System.Collections;
using System.Collections.Generic;

namespace de.syriRia.Common.ValueTypes
{
    /// <summary>
    /// Helper class to simplify handling DBValues
    /// </summary>
    public static class DBValue
    {
        /// <summary>
        /// Extracts the underlying system type from DBValues
        /// </summary>
        /// <param name="dbValueType">The database value type, may be a DBValue generic type</param>
        /// <returns>For DBValue<T> this returns type T, otherwise the original type</returns>
        public static System.Type GetUnderlyingType(System.Type dbValueType)
        {
            //DBCompat
            if (dbValueType == typeof(NString))
                return typeof(string);
            if (dbValueType == typeof(NBytes))
                return typeof(byte[]);
            if (dbValueType == typeof(NBulkData))
                return typeof(BulkData);

            // The generic definition check comes after IsGenericType, because
            // GetGenericTypeDefinition throws for non-generic types.
            if (dbValueType.IsGenericType && dbValueType.GetGenericTypeDefinition() == typeof(NValue<>))
                return NValue.GetUnderlyingType(dbValueType);
            if (dbValueType.IsGenericType && dbValueType.GetGenericTypeDefinition() == typeof(XValue<>))
                return XValue.GetUnderlyingType(dbValueType);
            // Types that are not wrappers come back unchanged, so calling this with int returns
            // int.
            return dbValueType;
        }

        /// <summary>
        /// Creates a DB value (XValue) for an arbitrary system type. Can handle non-nullable primitives, 
        /// so you can just pass in the result of an IDataReader without checking for DBNULL.Value
        /// </summary>
        /// <param name="value">The value from the data reader (could be DBNULL.Value)</param>
        /// <param name="columnType">The type that the XValue<> generic type wraps (i.e. not XValue<>)</param>
        /// <returns>An instance of the type for the given value and column type</returns>
        public static object CreateObject(object value, System.Type columnType)
        {
            //if the column type is a value type, we use the normal XValue type for it.
            if (columnType.IsValueType)
                return XValue.Create(value, columnType);

            // Strings and byte arrays are returned bare rather than wrapped, and DBNull becomes a
            // plain null.
            if (columnType == typeof(String))
            {
                if (value is DBNull)
                    return null;
                return (String)value;
            }
            if (columnType == typeof(byte[]))
            {
                if (value is DBNull)
                    return null;
                return (byte[])value;
            }
            // Only value types, string and byte[] are accepted here; any other reference type
            // throws.
            throw new ArgumentException(ResourceManager.GetResourceString("strValueTypesColumnNotSupported", columnType.Name), "columnType");
        }

        /// <summary>
        /// For any column type, returns the appropriate DB value type
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="columnType">The type the Value is an instance of</param>
        /// <returns>An DB value instance</returns>
        public static object CreateNObject(object value, System.Type columnType)
        {
            //if the value type is a value type, we use the normal NValue type for it.
            if (columnType.IsValueType)
                return NValue.Create(value, columnType);

            //DBCompat
            if (columnType == typeof(string))
            {
                // Reference columns get their own N wrapper types, and DBNull becomes a wrapper
                // holding null (BulkData.DBNull for BulkData).
                if (value is DBNull)
                    return new NString((string)null);
                return new NString((string)value);
            }
            if (columnType == typeof(byte[]))
            {
                if (value is DBNull)
                    return new NBytes((byte[])null);
                return new NBytes((byte[])value);
            }
            if (columnType == typeof(BulkData))
            {
                if (value is DBNull)
                    return new NBulkData(BulkData.DBNull);
                return new NBulkData((BulkData)value);
            }
            // Any reference type other than string, byte[] and BulkData is rejected.
            throw new ArgumentException(ResourceManager.GetResourceString("strValueTypesColumnNotSupported", columnType.Name), "columnType");
        }

        /// <summary>
        /// Creates an empty NDBValue for the givien column type
        /// </summary>
        /// <param name="columnType">The type of the database column</param>
        /// <returns>An empty NDBValue for the given system type</returns>
        public static object CreateNObject(System.Type columnType)
        {
            // Value types get an empty NValue<columnType>; reference columns get their N wrapper
            // with no value.
            if (columnType.IsValueType)
                return NValue.Create(columnType);

            //DBCompat
            if (columnType == typeof(string))
                return new NString();
            if (columnType == typeof(byte[]))
                return new NBytes();
            if (columnType == typeof(BulkData))
                return new NBulkData();
            throw new ArgumentException(ResourceManager.GetResourceString("strValueTypesColumnNotSupported", columnType.Name), "columnType");
        }
    }

    /// <summary>
    /// Helper class to simplify handling DBValues
    /// </summary>
    public static class XValue
    {
        /// <summary>
        /// Compares an XValue. DBValue.DBNull operates as -infinity, i.e. all values are greater than DBNull
        /// </summary>
        public static int Compare<T>(XValue<T> left, XValue<T> right) where T : struct
        {
            // DBNull sorts below every value. Compare(DBNull, 5) gives -1, Compare(5, DBNull)
            // gives 1, and two DBNulls give 0.
            if (!left.IsDBNull)
            {
                // left and right pass to the comparer through the implicit conversion to T; this
                // branch runs only when both hold values.
                if (!right.IsDBNull)
                    return Comparer<T>.Default.Compare(left, right);
                return 1;
            }
            else
            {
                if (!right.IsDBNull)
                    return -1;
                return 0;
            }
        }

        /// <summary>
        /// Checks for equality. It is the same as ==
        /// </summary>
        public static bool Equals<T>(XValue<T> left, XValue<T> right) where T : struct
        {
            // The null literal reaches this operator through Nullable<T> and the conversion to
            // XValue<T>, so in practice this tests whether a wrapper is DBNull.
            if (left == null)
                return (right == null);
            if (right == null)
                return false;
            // Both sides are known to hold values here; they convert implicitly to T for the
            // comparer.
            return EqualityComparer<T>.Default.Equals(left, right);
        }

        /// <summary>
        /// Extracts the underlying system type from DBValues
        /// </summary>
        /// <param name="dbValueType">The database value type, may be a DBValue generic type</param>
        /// <returns>For DBValue<T> this returns type T, otherwise null</returns>
        public static System.Type GetUnderlyingType(System.Type dbValueType)
        {
            if (dbValueType == null) throw new ArgumentNullException("dbValueType");

            System.Type rval = null;
            // An open generic definition such as XValue<> itself has no type argument, so it gives
            // null just like a non-XValue type.
            if (dbValueType.IsGenericType && !dbValueType.IsGenericTypeDefinition)
            {
                System.Type ot = dbValueType.GetGenericTypeDefinition();
                // Only XValue<> is unwrapped here; NValue<> and other generic types give null.
                if (ot == typeof(XValue<>))
                    rval = dbValueType.GetGenericArguments()[0];
            }
            return rval;
        }

        /// <summary>
        /// Creates an object of type XValue<columnType>
        /// </summary>
        public static System.ValueType Create(object value, System.Type columnType)
        {
            System.Type otype = typeof(XValue<>);
            System.Type gtype = otype.MakeGenericType(columnType);
            // Activator picks the constructor by the runtime type of value, so a boxed T, a
            // Nullable<T>, an XValue<T> or DBNull.Value each reach a matching constructor.
            return (System.ValueType)System.Activator.CreateInstance(gtype, new object[] { value });
        }

        /// <summary>
        /// Creates an object of type XValue<columnType>
        /// </summary>
        public static System.ValueType Create(System.Type columnType)
        {
            System.Type otype = typeof(XValue<>);
            System.Type gtype = otype.MakeGenericType(columnType);
            // The parameterless struct instance has its not-DBNull flag false, so the result is
            // DBNull.
            return (System.ValueType)System.Activator.CreateInstance(gtype);
        }
    }

    /// <summary>
    /// Defines a value type that can be null or DBNull. For use as database values. 
    /// NullableValueTypes and XValue are equal except that XValue also supports DBNull
    /// </summary>
    /// <typeparam name="T">May be any value type, including other nullable types</typeparam>
    [Serializable]
    public struct XValue<T> : IComparable, IXValue where T : struct
    {
        /// <summary>
        /// Value that is DBNull
        /// </summary>
        public static XValue<T> DBNull = new XValue<T>();

        /// <summary>
        /// Gets the nullable value. The value may be valid or DBNULL or null(NoValue)
        /// </summary>
        public T Value
        {
            get
            {
                return mValue;
            }
            private set
            {
                mValue = value;
                mIsNotDBNull = true;
            }
        }

        T mValue;
        bool mIsNotDBNull;

        /// <summary>
        /// Is it DBNULL or has a value
        /// </summary>
        public bool IsDBNull { get { return !mIsNotDBNull; } }

        /// <summary>
        /// Creates an instance with a given value
        /// </summary>
        /// <param name="value">The value to set</param>
        public XValue(T value)
        {
            mIsNotDBNull = true;
            mValue = value;
        }

        /// <summary>
        /// Returns the contained value if it is not DBNull, otherwise default(zeroinit)
        /// </summary>
        public T GetValueOrDefault()
        {
            // For DBNull this gives default(T); for XValue<int> that is 0.
            return GetValueOrDefault(default(T));
        }

        /// <summary>
        /// Return the contained value if HasValue or the default value
        /// </summary>
        public T GetValueOrDefault(T defValue)
        {
            // Only a non-DBNull wrapper returns its stored value; otherwise the caller's fallback
            // is used.
            if (!IsDBNull)
                return mValue;
            return defValue;
        }

        /// <summary>
        /// Returns whether this contains a value. If it is null or Novalue it returns false.
        /// This basically returns the negative of IsDBNull
        /// </summary>
        public bool HasValue { get { return !IsDBNull; } }

        /// <summary>
        /// Initializes a new instance from the specified nullable value.
        /// </summary>
        /// <param name="value">A value type.</param>
        public XValue(Nullable<T> value)
        {
            // An empty Nullable<T> becomes DBNull with mValue zeroed, so a DBNull wrapper never
            // carries a stale value.
            mIsNotDBNull = value.HasValue;
            if (value.HasValue)
                mValue = value.Value; //this prevents DBValue from ever containing null
            else
                mValue = default(T);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="value">Instance to copy</param>
        public XValue(XValue<T> value)
        {
            // Both fields are copied, so the copy keeps DBNull or the value exactly as the source
            // has it.
            this.mIsNotDBNull = value.mIsNotDBNull;
            this.mValue = value.mValue;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="value">Instance to copy (ValueType instead of IDBValue because IDBValue is not a valuetype)</param>
        public XValue(System.ValueType value)
        {
            // Start as DBNull, so an argument of any type not matched below leaves the wrapper as
            // DBNull.
            mIsNotDBNull = false;
            mValue = default(T);
            if (value == null)
            {
                mIsNotDBNull = false;
                mValue = default(T);
            }
            else if (value is T)
            {
                mIsNotDBNull = true;
                mValue = (T)value;
            }
            else if (value is XValue<T>)
            {
                mIsNotDBNull = ((XValue<T>)value).mIsNotDBNull;
                mValue = ((XValue<T>)value).mValue;
            }
            else if (value is Nullable<T>)
            {
                mIsNotDBNull = ((Nullable<T>)value).HasValue;
                mValue = (value == null) ? default(T) : (T)value;
            }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="value">Instance to copy</param>
        public XValue(object value)
        {
            mIsNotDBNull = false;
            mValue = default(T);
            // A DBNull.Value from an IDataReader maps to DBNull here. Any value of an unrecognised
            // type, for example a long for XValue<int>, also falls through to DBNull without an
            // exception.
            if (value == null || value is System.DBNull)
            {
                mIsNotDBNull = false;
                mValue = default(T);
            }
            else if (value is T)
            {
                mIsNotDBNull = true;
                mValue = (T)value;
            }
            else if (value is XValue<T>)
            {
                mIsNotDBNull = ((XValue<T>)value).mIsNotDBNull;
                mValue = ((XValue<T>)value).mValue;
            }
            else if (value is Nullable<T>)
            {
                mIsNotDBNull = ((Nullable<T>)value).HasValue;
                mValue = (value == null) ? default(T) : (T)value;
            }
        }

        /// <summary>
        /// Returns true if equal
        /// </summary>
        public override bool Equals(object obj)
        {
            // A DBNull equals another DBNull wrapper of any IXValue type, or null, but nothing
            // else.
            if (IsDBNull)
            {
                if (obj is IXValue)
                    return ((IXValue)obj).IsDBNull;
                return (obj == null);
            }
            if (obj == null)
                return false;

            // The other wrapper's Value arrives boxed, so wrappers of a different T compare
            // unequal through T.Equals(object).
            if (obj is IXValue)
                return mValue.Equals(((IXValue)obj).Value);
            return mValue.Equals(obj);

        }

        /// <summary>
        /// Gets the hashcode
        /// </summary>
        public override int GetHashCode()
        {
            // All DBNull instances share the hash 0, which keeps hashing consistent with Equals
            // treating them as equal.
            if (this.IsDBNull)
                return 0;
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Returns a string representation
        /// </summary>
        public override string ToString()
        {
            if (!HasValue)
                return "NOVALUE";
            if (IsDBNull)
                return "DBNULL";
            return mValue.ToString();
        }


        #region Implicit Conversions

        /// <summary>
        /// Convert from T to XValue<T>
        /// </summary>
        public static implicit operator XValue<T>(T value)
        {
            // The private Value setter also sets the not-DBNull flag. That makes the result always
            // hold a value, including for default(T); for example, 0 becomes a non-null
            // XValue<int>.
            return new XValue<T> { Value = value };
        }

        /// <summary>
        /// Convert from XValue<T> to T
        /// </summary>
        public static implicit operator T(XValue<T> value)
        {
            // A DBNull wrapper converts to default(T) here without any error, so the null state is
            // lost. Check IsDBNull first if that matters.
            return value.Value;
        }


        /// <summary>
        /// Convert from Nullable<T> type to XValue<T>
        /// </summary>
        public static implicit operator XValue<T>(Nullable<T> value)
        {
            XValue<T> dbvalue = new XValue<T>();
            if (!value.HasValue)
                dbvalue = DBNull; //implicit conversion actually means direct conversion
            else
                dbvalue.Value = value.Value;
            return dbvalue;
        }

        /// <summary>
        /// Convert from XValue<T> object to Nullable<T> (DBNull becomes null)
        /// </summary>
        public static implicit operator Nullable<T>(XValue<T> value)
        {
            // A DBNull wrapper becomes an empty Nullable<T>, not default(T), so the database null
            // survives the round trip.
            if (value.IsDBNull)
                return null;
            // (T)value goes through the implicit operator to T, which returns the stored value;
            // this branch only runs when the value is not DBNull.
            return new Nullable<T>((T)value);
        }
        #endregion

        /// <summary>
        /// Returns whether both instances are equal. 
        /// ==(value,null)==ValueNull only if value is ValueNull
        /// </summary>
        public static bool operator ==(XValue<T> a, XValue<T> b)
        {
            // Equality is defined through Compare, so two DBNull wrappers are equal and a DBNull
            // never equals a wrapper that holds a value.
            return XValue.Compare<T>(a, b) == 0;
        }

        /// <summary>
        /// Returns whether both instances are different. 
        /// ==(value, null)==ValueNull only if value is ValueNull
        /// </summary>
        public static bool operator !=(XValue<T> a, XValue<T> b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Returns whether both instances are equal. 
        /// </summary>
        public static bool operator ==(XValue<T> a, T b)
        {
            // DBNull never equals a plain T, not even default(T). For example, XValue<int>.DBNull
            // == 0 is false, although converting that DBNull to int gives 0.
            if (a.IsDBNull)
                return false;
            return Comparer<T>.Default.Compare(a.Value, b) == 0;
        }

        /// <summary>
        /// Returns whether both instances are different. 
        /// </summary>
        public static bool operator !=(XValue<T> a, T b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Returns whether both instances are equal. 
        /// </summary>
        public static bool operator ==(T a, XValue<T> b)
        {
            return (b == a);
        }

        /// <summary>
        /// Returns whether both instances are different. 
        /// ==(value, null)==ValueNull only if value is ValueNull
        /// </summary>
        public static bool operator !=(T a, XValue<T> b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Compares two objects of the same type
        /// </summary>
        /// <returns>An integer, that indicates the value relative to comparison of this object and the other</returns>
        public int CompareTo(object obj)
        {
            // Only another XValue<T> can be compared; a boxed T or a wrapper of another T throws.
            if (obj is XValue<T>)
                return XValue.Compare(this, (XValue<T>)obj);
            throw new ArgumentException(ResourceManager.GetResourceString("", obj.GetType().Name, typeof(T).Name));
        }


        /// <summary>
        /// The interface members forward to the public ones, so IXValue callers see the same DBNull
        /// state.
        /// </summary>
        bool IXValue.IsDBNull
        {
            get
            {
                return IsDBNull;
            }
        }


        object IXValue.Value
        {
            get
            {
                // The value is boxed as T; for DBNull this is default(T), so check IsDBNull first.
                return Value;
            }
        }
    }

    /// <summary>
    /// Helper class for working with nullable values
    /// </summary>
    public static class NValue
    {
        /// <summary>
        /// Compares value types. Null is less than anything else
        /// </summary>
        public static int Compare<T>(NValue<T> left, NValue<T> right) where T : struct
        {
            // An NValue without a value sorts below every value, and two empty ones compare as 0.
            if (left.HasValue)
            {
                if (right.HasValue)
                    return Comparer<T>.Default.Compare(left.Current, right.Current);
                return 1;
            }
            else
            {
                if (right.HasValue)
                    return -1;
                return 0;
            }
        }

        /// <summary>
        /// Returns whether both are equal
        /// </summary>
        public static bool Equals<T>(NValue<T> left, NValue<T> right) where T : struct
        {
            // Two empty NValues are equal; an empty one never equals one that holds a value.
            if (left.HasValue)
            {
                if (right.HasValue)
                    return EqualityComparer<T>.Default.Equals(left.Current, right.Current);
                return false;
            }
            if (right.HasValue)
                return false;
            return true;
        }

        /// <summary>
        /// Returns the underlying generic type, or null if dValueType is no Nullable generic type instance
        /// </summary>
        public static System.Type GetUnderlyingType(System.Type dbValueType)
        {
            if (dbValueType == null) throw new ArgumentNullException("dbValueType");

            System.Type rval = null;
            // An open generic definition or a non-NValue type gives null.
            if (dbValueType.IsGenericType && !dbValueType.IsGenericTypeDefinition)
            {
                System.Type ot = dbValueType.GetGenericTypeDefinition();
                if (ot == typeof(NValue<>))
                    rval = dbValueType.GetGenericArguments()[0];
            }
            return rval;
        }

        /// <summary>
        /// Creates an object of type NValue<columnType>
        /// </summary>
        public static System.ValueType Create(object value, System.Type columnType)
        {
            System.Type otype = typeof(NValue<>);
            System.Type gtype = otype.MakeGenericType(columnType);
            // A null argument gives Activator no type to choose a constructor by, so null is
            // passed on as DBNull.Value instead.
            if (value == null)
                return (System.ValueType)System.Activator.CreateInstance(gtype, new object[] { DBNull.Value });
            return (System.ValueType)System.Activator.CreateInstance(gtype, new object[] { value });
        }

        /// <summary>
        /// Creates an object of type NValue<columnType>
        /// </summary>
        public static System.ValueType Create(System.Type columnType)
        {
            System.Type otype = typeof(NValue<>);
            System.Type gtype = otype.MakeGenericType(columnType);
            // This uses the parameterless struct instance, which is the empty state of
            // NValue<columnType>.
            return (System.ValueType)System.Activator.CreateInstance(gtype);
        }
    }

}
