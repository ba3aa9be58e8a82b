namespace de.syriRia.Diagnostics
{
    /// <summary>
    /// Summary description for VerboseCategoryType.
    /// </summary>
    public enum VerboseCategoryType
    {
        Undefined,
        Default,
        /// <summary>
        /// Session covers code that runs per session; DerivedSession covers code of one user or
        /// module within it.
        /// </summary>
        Session,// session based code...
        DerivedSession, // session related code of one user/module
    }
}
