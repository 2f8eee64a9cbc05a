/*
 * Registers the running executable as the handler for .ccp files by writing file-association keys
 * under HKEY_CLASSES_ROOT. Register passes the executable path to SaveReg. SaveReg recreates the
 * extension key, then a program class key holding an open command and a default icon.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace CANProtocolFenrolia
{
    class RegCCPFile
    {
        public RegCCPFile()
        {
        }

        public void Register()
        {
            SaveReg(Application.ExecutablePath, ".ccp");//(文件所在位置,文件类型)
        }

        //用来写入到注册表的根注册表中
        private void SaveReg(string _FilePathString, string p_FileTypeName)
        {
            // Writing under ClassesRoot needs write access to that hive. The empty name opens the
            // root itself for writing.
            RegistryKey myRegistryKey = Registry.ClassesRoot.OpenSubKey("", true);
            RegistryKey myRegistryKey_1 = myRegistryKey.OpenSubKey(p_FileTypeName, true);
            // The existing extension key is removed first, so values from an earlier association
            // don't remain.
            if (myRegistryKey_1 != null)
                myRegistryKey.DeleteSubKey(p_FileTypeName, true);

            myRegistryKey.CreateSubKey(p_FileTypeName);
            myRegistryKey_1 = myRegistryKey.OpenSubKey(p_FileTypeName, true);
            // The extension key's default value names the class key built below, which links .ccp
            // to its command and icon.
            myRegistryKey_1.SetValue("", "CANProtocolFenrolia");

            //用来写入注册表名称
            myRegistryKey_1 = myRegistryKey.OpenSubKey("CANProtocolFenrolia", true);
            if (myRegistryKey_1 != null)
                myRegistryKey.DeleteSubKeyTree("CANProtocolFenrolia");

            myRegistryKey.CreateSubKey("CANProtocolFenrolia");
            myRegistryKey_1 = myRegistryKey.OpenSubKey("CANProtocolFenrolia", true);
            myRegistryKey_1.CreateSubKey("shell");
            myRegistryKey_1 = myRegistryKey_1.OpenSubKey("shell", true);
            myRegistryKey_1.CreateSubKey("open");
            myRegistryKey_1 = myRegistryKey_1.OpenSubKey("open", true);
            myRegistryKey_1.CreateSubKey("command");

            //这个是将启动程序的路径写进去
            myRegistryKey_1 = myRegistryKey_1.OpenSubKey("command", true);
            // Builds, for example, "C:\App\app.exe" -o "%1". The shell substitutes the opened
            // file's path for %1, and the quotes keep paths with spaces intact.
            string myStringStr = "\"" + _FilePathString + "\" -o \"%1\"";
            myRegistryKey_1.SetValue("", myStringStr);


            //指定应用程序默认图标
            myRegistryKey_1 = myRegistryKey.OpenSubKey("CANProtocolFenrolia", true);
            myRegistryKey_1.CreateSubKey("DefaultIcon");

            myRegistryKey_1 = myRegistryKey_1.OpenSubKey("DefaultIcon", true);

            //这个是将图标文件的路径写进去
            myStringStr = Application.StartupPath + "\\file.ico";
            // Only a path is stored: file.ico in the executable's folder. Nothing here checks that
            // the file exists.
            myRegistryKey_1.SetValue("", myStringStr);
        }

    }
}
