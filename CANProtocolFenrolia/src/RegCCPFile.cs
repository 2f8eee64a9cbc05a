/*
 * Registers the ".ccp" file extension with the Windows shell under HKEY_CLASSES_ROOT.
 * Double-clicking such a file then starts the running executable with "-o" and the file path, and
 * the file shows the icon "file.ico" from the startup folder. Both keys are deleted and rebuilt on
 * each call.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace CANProtocolFenrolia
{
    class RegCCPFile
    {
        public RegCCPFile()
        {
        }

        public void Register()
        {
            // Passes the full path of the running executable, so the shell launches this same
            // program.
            SaveReg(Application.ExecutablePath, ".ccp");
        }

        private void SaveReg(string _FilePathString, string p_FileTypeName)
        {
            RegistryKey classesRoot = Registry.ClassesRoot.OpenSubKey("", true);
            RegistryKey theReg = classesRoot.OpenSubKey(p_FileTypeName, true);
            if (theReg != null)      //如果存在这样的项则删除
            {
                classesRoot.DeleteSubKey(p_FileTypeName, true);
            }
            classesRoot.CreateSubKey(p_FileTypeName); //创建项
            theReg = classesRoot.OpenSubKey(p_FileTypeName, true);
            // The extension key's default value names the ProgID key built below, which is where
            // the shell looks for the open command and the icon.
            theReg.SetValue("", "CANProtocolFenrolia");//设置默认值

            theReg = classesRoot.OpenSubKey("CANProtocolFenrolia", true);
            if (theReg != null)      //如果存在这样的项则删除
            {
                // Removing the whole tree clears any older shell\open\command and DefaultIcon
                // entries before they are recreated.
                classesRoot.DeleteSubKeyTree("CANProtocolFenrolia");
            }
            classesRoot.CreateSubKey("CANProtocolFenrolia"); //创建项
            theReg = classesRoot.OpenSubKey("CANProtocolFenrolia", true);
            theReg.CreateSubKey("shell");
            theReg = theReg.OpenSubKey("shell", true);
            theReg.CreateSubKey("open");
            theReg = theReg.OpenSubKey("open", true);
            theReg.CreateSubKey("command");
            theReg = theReg.OpenSubKey("command", true);

            string res = "";
            // Example: for C:\App\x.exe the value is "C:\App\x.exe" -o "%1"; the quotes keep paths
            // with spaces together, and the shell replaces %1 with the clicked file.
            res = "\"" + _FilePathString + "\" -o \"%1\"";
            theReg.SetValue("", res); //双击启动方式

            theReg = classesRoot.OpenSubKey("CANProtocolFenrolia", true);
            theReg.CreateSubKey("DefaultIcon");
            theReg = theReg.OpenSubKey("DefaultIcon", true);
            res = Application.StartupPath + "\\file.ico";
            theReg.SetValue("", res);//文件图标
        }
    }
}
