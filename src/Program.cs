/*
 * Entry point: it turns off the automatic Windows Forms synchronization context before any form is
 * created, enables visual styles, then runs Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace SitemapCreator
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Mono では UI スレッドの同期コンテキストがあると、サービスの同期呼び出しが自分の応答を待ってタイムアウトする
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
