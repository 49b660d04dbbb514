/*
 * OnDoWork writes every file under Module1.DataFolder(), except .tmp files, into a new zip in the
 * chosen folder, named with the current local time. OnRunWorkerCompleted then shows either the
 * error or the zip's path. Errors pass between the two handlers as a numeric code in the exception
 * message.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;

namespace DalbeNo {
    /// <summary>
    /// ログ・設定ファイルの出力: アプリケーションデータのフォルダ (コア層が書く設定・履歴・ログ) を
    /// 指定フォルダへ zip で書き出す。
    /// </summary>
    public partial class CBratadexZipThread {
        protected void OnDoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker bw = (BackgroundWorker)sender;
            // The argument is an object array whose first element is the destination folder.
            string selectedPath = (string)((object[])e.Argument)[0];
            string dataFolder = Module1.DataFolder();
            string zipPath = Path.Combine(selectedPath, "Bratadex_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip");
            bool cancelled = false;
            try {
                using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create)) {
                    foreach (string file in Directory.GetFiles(dataFolder, "*", SearchOption.AllDirectories)) {
                        if (bw.CancellationPending) {
                            cancelled = true;
                            break;
                        }
                        // Entry names are relative to the data folder with '/' separators; for
                        // example, data folder C:\d and file C:\d\log\a.txt give "log/a.txt".
                        string name = file.Substring(dataFolder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                        // 書き込み中の一時ファイルは入れない
                        if (name.EndsWith(".tmp")) {
                            continue;
                        }
                        // Sharing read, write and delete lets files that are still open elsewhere
                        // be read.
                        using (FileStream src = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                        using (Stream dst = zip.CreateEntry(name).Open()) {
                            src.CopyTo(dst);
                        }
                    }
                }
            }
            catch (Exception) {
                // The partial zip is removed, and a failure to remove it is ignored so the error
                // still surfaces as ERR_FILE.
                try { File.Delete(zipPath); } catch (Exception) { }
                throw new Exception(Module1.ERR_FILE.ToString());
            }
            if (cancelled) {
                // Deleted here, after the using block has closed the archive.
                File.Delete(zipPath);
                e.Cancel = true;
                return;
            }
            e.Result = zipPath;
        }

        protected void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (null != e.Error) {
                // The message must be a number, like the ERR_FILE text thrown by OnDoWork.
                VELRINIX.VELRINIXCommon.displayError(Convert.ToInt32(e.Error.Message));
            }
            else if (!e.Cancelled) {
                // 出力したファイル
                VELRINIX.VELRINIXCommon.displayInfo((string)e.Result);
            }
        }
    }
}
