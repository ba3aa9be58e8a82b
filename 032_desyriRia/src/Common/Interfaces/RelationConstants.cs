namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Defines the relation between columns in <see cref="ColumnCondition"/>s
    /// </summary>
    public enum RelationConstants
    {
        /// <summary> No relation defined </summary>
        Undefined = 0,
        /// <summary> </summary>
        Equal = 0x1,
        /// <summary> </summary>
        Less = 0x2,
        /// <summary> </summary>
        LessOrEqual = Less | Equal,
        /// <summary> </summary>
        Greater = 0x04,
        /// <summary> </summary>
        GreaterOrEqual = Greater | Equal,
        /// <summary> </summary>
        NotEqual = 0x8,
        /// <summary> </summary>
        Like = 0x10,
        /// <summary> </summary>
        NotLike = 0x20,
        /// <summary> </summary>
        Not = 0x40,
        /// <summary> </summary>
        Sorted = 0x100,
        /// <summary> </summary>
        SortedLess = Less | Sorted,
        /// <summary> </summary>
        SortedLessOrEqual = Equal | SortedLess,
        /// <summary> </summary>
        SortedGreater = Greater | Sorted,
        /// <summary> </summary>
        SortedGreaterOrEqual = Equal | SortedGreater,

        /// <summary> </summary>
        Null = 0x0800,
        /// <summary> </summary>
        EqualOrNull = Equal | Null,
        /// <summary> </summary>
        LessOrNull = Less | Null,
        /// <summary> </summary>
        LessOrEqualOrNull = LessOrEqual | Null,
        /// <summary> </summary>
        GreaterOrNull = Greater | Null,
        /// <summary> </summary>
        GreaterOrEqualOrNull = GreaterOrEqual | Null,
        /// <summary> </summary>
        NotEqualOrNull = NotEqual | Null,

        /// <summary> </summary>
        NotNull = Not + Null
    };
}
