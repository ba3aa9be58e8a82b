namespace de.syriRia.Common.ValueTypes
{
    /// <summary>
    /// Summary description for IDBValue.
    /// </summary>
    public interface IDBNull
    {
        /// <summary>
        /// True when the value maps to a database NULL.
        /// </summary>
        bool IsDBNull { get; }
    }

    /// <summary>
    /// Interface provides values to manually updatable column bindings.
    /// </summary>
    public interface IDBValue
    {
        /// <summary>
        /// Dirty means Current differs from Original.
        /// </summary>
        bool IsDirty { get; }
        bool HasValue { get; }
        object Value { get; }
        /// <summary>
        /// Returns DBNull instead of null so the value can be written to a database parameter.
        /// </summary>
        object ValueOrDBNull { get; }

        object Current { get; }

        object Original { get; }

        /// <summary>
        /// inSyncWithDB states whether the current value now matches the database, which decides
        /// whether Original is reset.
        /// </summary>
        void Unmemorize(bool inSyncWithDB);

    }

    /// <summary>
    /// Interface provides values to manually updatable column bindings.
    /// </summary>
    public interface IXValue
    {
        bool IsDBNull { get; }
        object Value { get; }
    }
}
