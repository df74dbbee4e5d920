/*
 * Reads and writes entries of a Windows INI file at a fixed path through the kernel32
 * profile-string functions. Values come back as text capped by a 255-character buffer, or as a
 * byte that falls back to 0. Section names are pulled in one call into a single large buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SydaLia
{
	/// <summary>
	/// 读写Ini文件
	/// </summary>
    public class IniFile
	{
        public string path;     //定义ini文件路径
		/// <summary>
		/// Byte size of the buffer that receives every section name at once.
		/// </summary>
		private const int MAXENTRY = 500000;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionNames")]

        private static extern int GetPrivateProfileSectionNames(byte[] byRetBuff, int iSize, string filePath);
        public IniFile(string INIPath)
        {
            // Only stores the path; no file is opened or checked here.
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        public string IniReadString(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // A missing section or key yields the empty default, and longer values are cut to fit
            // the 255-character buffer, which includes its terminator.
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }
        public byte IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            byte value; // 0 for a missing key or a value that is no byte
            // The result of TryParse is ignored, so "300" or "abc" both come back as 0 and look
            // the same as a stored 0.
            byte.TryParse(temp.ToString(), out value);
            return value;
        }
        /// <summary>
        /// 判断INI文件是否存在
        /// </summary>
        /// <returns>布尔值</returns>
        public bool ExistINIFile()
        {
            return System.IO.File.Exists(path);
        }
        /// <summary>
        /// 获取Ini文件中所有节点的名称
        /// </summary>
        /// <returns></returns>
        public string[] GetSectionNames()
        {
            // A missing file gives an empty array, whereas an existing file with no sections gives
            // an array holding one empty string.
            if (System.IO.File.Exists(path))
            {
                byte[] buffer = new byte[MAXENTRY];

                GetPrivateProfileSectionNames(buffer, MAXENTRY, path);
                // The API writes NUL-terminated names followed by an extra NUL, and the unused
                // tail stays zero. For example, A\0B\0\0... trims to A\0B and splits to {"A","B"}.
                string strSecNames = Encoding.Default.GetString(buffer);
                return strSecNames.Trim('\0').Split('\0');
            }
            else
            {
                return new string[0];
            }
        }
    }
}
