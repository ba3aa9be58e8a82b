using System.Security.Principal;

namespace IxleNex
{
    /// <summary>
    /// アカウント関連のAPI
    /// </summary>
    class AccountAPI
    {
        // 参考: http://msdn.microsoft.com/en-us/library/windows/desktop/aa379649.aspx
        // 参考: http://msdn.microsoft.com/en-us/library/windows/desktop/aa379650.aspx
        
        /// <summary>
        /// NT 機関の SID プレフィックス
        /// </summary>
        private const string SECURITY_NT_AUTHORITY = "S-1-5";

        /// <summary>
        /// ビルドインローカルシステムアカウントのSID
        /// </summary>
        public const string SECURITY_LOCAL_SYSTEM_RID = "S-1-5-18";

        /// <summary>
        /// SIDからアカウント名を取得
        /// </summary>
        /// <param name="sid">SID</param>
        /// <returns>アカウント名</returns>
        public static string GetAccountName(string sid)
        { 
            // .NET Frameworkで取得
            return GetAccountNameNET(sid);
        }

        /// <summary>
        /// SIDからアカウント名を取得(.NET Framework)
        /// </summary>
        /// <param name="sid">SID</param>
        /// <returns>アカウント名</returns>
        private static string GetAccountNameNET(string sid)
        {
            // 処理結果
            return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).ToString();
        }
    }
}
