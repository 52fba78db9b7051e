/*
 * Shows a splash form whose progress runs from 0 to 100 percent, then runs the welcome form as the
 * main window; if startup throws, the process ends silently.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                // 將可視化風格啟用
                Application.EnableVisualStyles();
                // 設定文字渲染方式
                Application.SetCompatibleTextRenderingDefault(false);

                // 顯示 SplashForm 並顯示進度條
                using (var splash = new SplashForm())
                {
                    splash.Show();
                    // No message loop runs yet, so the splash must be repainted by hand.
                    splash.Refresh();

                    // i is 0, 20, 40, 60, 80 and 100: six updates, about 1.8 seconds.
                    for (int i = 0; i <= 100; i += 20)
                    {
                        System.Threading.Thread.Sleep(300); // 模擬工作進度
                        splash.UpdateProgress(i, $"Loading... {i}%");
                    }

                    splash.Close();
                }

                // 顯示主程式
                var mainClass = new MainClass();
                // Blocks until frmWelcome closes.
                Application.Run(new frmWelcome());
            }
            catch (System.Exception)
            {

            }
        }
    }
}
