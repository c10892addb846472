/*
 * Looks up a value in an INI-style file by section and key, ignoring case. Each call rereads the
 * file, tracks the latest section header and returns the trimmed text after the first matching
 * "=".
 */
using System;
using System.IO;

namespace Ini
{
    // INI 配置文件读取（托管实现，名称不区分大小写）
    public class IniFile
    {
        public string m_cPath;

        public IniFile(string INIPath)
        {
            m_cPath = INIPath;
        }

        public string IniReadValue(string Section, string Key)
        {
            string sSection = "";
            // A missing file gives "", as does an unmatched key.
            if (!File.Exists(m_cPath))
                return "";
            foreach (string sRaw in File.ReadAllLines(m_cPath))
            {
                string sLine = sRaw.Trim();
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    sSection = sLine.Substring(1, sLine.Length - 2).Trim();
                    continue;
                }
                int nPos = sLine.IndexOf('=');
                // nPos > 0 skips lines without "=" or with an empty key; lines before any header
                // match only an empty Section.
                if (nPos > 0 && string.Equals(sSection, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(sLine.Substring(0, nPos).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    return sLine.Substring(nPos + 1).Trim();
                }
            }
            return "";
        }
    }
}
