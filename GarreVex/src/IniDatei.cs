/*
 * Reads and writes single keys of an INI file through the Windows profile-string functions in
 * kernel32. The class keeps only the file path, and each call passes it on to the system function.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace GarreVex
{
    public class IniDatei
    {
        public string Path;

        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string i_FilePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                                                                  string key, string def, StringBuilder i_RetVal,
                                                                  int size, string i_FilePath);

        /// <summary>
        /// The path is stored as given and is used by every later read and write.
        /// </summary>
        public IniDatei(string i_IniPath)
        {
            Path = i_IniPath;
        }

        /// <summary>
        /// Write to IniFile
        /// </summary>
        /// <param name="i_Section"></param>
        /// <param name="i_Key"></param>
        /// <param name="i_Value"></param>
        public void IniWriteValue(string i_Section, string i_Key, string i_Value)
        {
            WritePrivateProfileString(i_Section, i_Key, i_Value, Path);
        }

        /// <summary>
        /// Read from IniFile
        /// </summary>
        /// <param name="i_Section"></param>
        /// <param name="i_Key"></param>
        /// <returns></returns>
        public string IniReadValue(string i_Section, string i_Key)
        {
            // The buffer holds 255 characters, so longer values come back cut short, and a missing
            // section or key yields the empty default string.
            var lReturnValue = new StringBuilder(255);

            GetPrivateProfileString(i_Section, i_Key, "", lReturnValue, 255, Path);

            return lReturnValue.ToString();
        }
    }
}
