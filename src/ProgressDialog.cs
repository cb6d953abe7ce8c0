using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DcwsSampleCalcArea
{
    /// <summary>
    /// 処理中ダイアログ
    /// </summary>
    public partial class ProgressDialog : Form
    {
        /// <summary>
        /// 別スレッドで実行する処理
        /// </summary>
        private readonly Action action_;

        /// <summary>
        /// 処理中ダイアログを初期化します。
        /// </summary>
        /// <param name="action">別スレッドで実行する処理</param>
        /// <param name="caption">ダイアログの表題</param>
        private ProgressDialog(Action action, string caption)
        {
            this.InitializeComponent();
            this.action_ = action;
            this.Text = caption;
        }

        /// <summary>
        /// 処理中ダイアログをモーダルで表示し、その間に指定の処理を別スレッドで実行します。
        /// 処理が終わるとダイアログを閉じて戻ります。
        /// </summary>
        /// <param name="action">別スレッドで実行する処理</param>
        /// <param name="caption">ダイアログの表題</param>
        public static void Run(Action action, string caption)
        {
            using (var dialog = new ProgressDialog(action, caption))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// ダイアログが表示された時のイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            // Once the action has ended, however it ended, the dialog is closed on the UI thread.
            Task.Run(this.action_).ContinueWith(task => this.Close(), TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
