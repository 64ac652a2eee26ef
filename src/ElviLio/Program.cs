/*
 * Starts the program's Windows Forms window. A named system mutex guards it, so a second running
 * copy shows a stop message and exits instead.
 */
using System;
using System.Windows.Forms;

namespace ElviLio
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 多重起動チェック用のMutexを生成します。
            var appName = "ElviLio"; // 同じアプリは同じアプリ名を使用してください（アプリ内でユニークな任意の文字列）
            bool createdNew;
            // Asking for initial ownership gives this thread the mutex only when this call creates
            // it. createdNew is false if another process already holds the name.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, appName, out createdNew);
            if (!createdNew)
            {
                // 既に起動されているので、メッセージを表示して終了します。
                MessageBox.Show("二重起動されました。\r\n\r\nこのプログラムを終了します。"
                    , appName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Only closed, because this thread never owned it.
                mutex.Close();
            }
            else
            {
                try
                {
                    // 一つ目の起動処理
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Form1());
                }
                finally
                {
                    // アプリケーションを終了する前に、Mutex.ReleaseMutexメソッドを呼び出して
                    // Mutexを開放しクローズしてください。
                    mutex.ReleaseMutex();
                    mutex.Close();
                }
            }
        }
    }
}
