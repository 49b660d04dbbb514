using System.Windows.Forms;


using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Media;



namespace DalbeNo {
    ///////////////////////////////////////////////////////////////////////////

    public partial class CBratadexZipThread {
        private BackgroundWorker m_bw;

        public CBratadexZipThread() {
            this.m_bw = new BackgroundWorker();
            // Notify the worker thread that we need progress change updates.
            this.m_bw.WorkerReportsProgress = true;
            // Notify the worker thread that we need to support cancellation.
            this.m_bw.WorkerSupportsCancellation = true;

            // Setup the work.
            this.m_bw.DoWork += new DoWorkEventHandler(this.OnDoWork);
            // Setup the UI update "callback".
            this.m_bw.ProgressChanged += new ProgressChangedEventHandler(this.OnProgressChanged);
            // Setup the completion "callback".
            this.m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnRunWorkerCompleted);
        }

        public bool Run(IWin32Window wndOwner) {
            FolderBrowserDialog fbDlg;
            using (fbDlg = new FolderBrowserDialog()) {
                if (!this.m_bw.IsBusy) {
                    fbDlg.Description = "ログ・設定ファイルの出力先フォルダを指定してください。";
                    if (fbDlg.ShowDialog(wndOwner) != DialogResult.OK) {
                        return false;
                    }
                    string selectedPath = fbDlg.SelectedPath;
                    // … and start the work.
                    this.m_bw.RunWorkerAsync(new object[] { selectedPath });
                }
                else {
                    return false;
                }
            }

            return true;
        }

        public bool IsBusy() {
            return this.m_bw.IsBusy;
        }

        public void Cancel() {
            this.m_bw.CancelAsync();
        }

        protected void OnProgressChanged(object sender, ProgressChangedEventArgs e) {
        }
    }

    /////////////////////////////////////////////////////////////////////////

    public partial class CBratadexPcSleep {
        ApplicationContext m_ac;

        public CBratadexPcSleep() {
        }

        public void SetApplicationContext(ApplicationContext ac) {
            m_ac = ac;
        }

        public bool Create(ApplicationContext ac) {
            if (ac == null) {
                return false;
            }

#if true
            m_ac = ac;
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
#endif
            return true;
        }
    }
}
