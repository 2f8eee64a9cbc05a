/*
 * Sets up visual styles and DevExpress skins, parses the command line, then runs the main form.
 * "-o" followed by a path sets the file the form opens; "-reg" runs a registration and exits
 * without showing any form.
 */
using System;
using System.Windows.Forms;

namespace CANProtocolFenrolia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");
            Form1 mainForm = new Form1();
            try
            {
                string file = "";

                if (args.GetLength(0) > 0)
                {
                    // i runs from 1 to the length and reads args[i - 1], so args[i] is the token
                    // after the current one; for {"-o", "a.ccp"}, i = 1 gives file "a.ccp", and
                    // the i < length test skips a trailing "-o".
                    for (int i = 1; i <= args.GetLength(0); i++)
                    {
                        string tempStr = args[i - 1];
                        // Lowering makes "-O" and "-REG" match too; the value after "-o" keeps its
                        // case.
                        tempStr = tempStr.ToLower();

                        if (tempStr == "-o" && i < args.GetLength(0))		// 打开文件               
                        {
                            file = args[i];
                        }
                        else if (tempStr == "-reg")  //注册表单元文件
                        {
                            RegCCPFile reg = new RegCCPFile();
                            reg.Register();
                            return;         
                        }                        
                    }
                    
                    // A later "-o" overwrites an earlier one; with no match the form gets an empty
                    // path.
                    mainForm.FilePath = file;
                }
            }
            catch (Exception e)
            {
                string msg = "程序启动失败！错误原因：" + e.Message;
                MessageBox.Show(msg, "应用程序错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            // Reached after a caught exception as well, so the form still starts once the message
            // is closed.
            Application.Run(mainForm);
        }
    }
}
