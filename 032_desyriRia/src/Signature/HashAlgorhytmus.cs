namespace de.syriRia.Signature
{
    /// <summary>
    /// Summary description for HashAlgorhytmus.
    /// </summary>
    public enum HashAlgorhytmus
    {
        SHA1,
        SHA224,
        SHA256,
        SHA384,
        SHA512,
        RIPEMD160,
        MD5
    }
}
