/*
 * Turns on WinForms visual styles and the DevExpress skins before any form exists, then builds and
 * runs the main window, showing a message box and quitting if building it throws.
 */
using System;
using System.Windows.Forms;

namespace CANCustomAnalyse
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

            Form1 form;
            try
            {
                // The file to open, if any, comes from the registry in Form1_Load, not from args.
                form = new Form1();
            }
            catch (Exception e)
            {
                MessageBox.Show("程序启动失败！错误原因：" + e.Message, "应用程序错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Exceptions raised later, inside the message loop, are not caught here.
            Application.Run(form);
        }
    }
}
