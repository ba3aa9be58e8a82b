/*
 * Gives COM clients two setup helpers: a file-open dialog that returns the chosen path, and the
 * localized name of the local SYSTEM account, which AccountAPI resolves by translating its SID.
 */
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;

namespace IxleNex
{
    #region プラグイン
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SetupHelper
    {
        /// <summary>
        /// ファイルを開くダイアログを表示
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="filter">フィルタ</param>
        /// <param name="multiSelect">複数ファイルの選択の可否</param>
        /// <param name="checkFileExists">存在確認の可否</param>
        /// <returns>指定ファイル</returns>
        public string GetFileOpenDialog(string title, string filter, bool multiSelect, bool checkFileExists)
        {
            // Stays empty when the dialog is cancelled or fails, so callers get "" rather than
            // null.
            string file = "";
            
            // Any exception from creating or showing the dialog is swallowed, leaving the empty
            // result.
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Title = title;
                    ofd.Filter = filter;
                    ofd.Multiselect = multiSelect;
                    ofd.CheckFileExists = checkFileExists;

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // When multiSelect is true, FileName holds only the first selected file.
                        file = ofd.FileName;
                    }
                }
            }
            catch
            {}

            return file;
        }

        /// <summary>
        /// ローカルSYSTEMアカウント名を取得
        /// </summary>
        /// <returns>ローカルSYSTEMアカウント名</returns>
        public string GetLocalSystemAccountName()
        {
            // Unlike the dialog, a failed SID translation here is not caught and reaches the
            // caller.
            return AccountAPI.GetAccountName(AccountAPI.SECURITY_LOCAL_SYSTEM_RID);
        }
    }
    #endregion
}
