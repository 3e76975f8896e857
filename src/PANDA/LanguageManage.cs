/*
 * Loads a tab-separated string table from Language.txt beside the assembly into a static
 * dictionary, then serves entries in the currently selected language. LoadAllLanguage must run
 * before any getter, because lookups index the dictionary directly. SetLanguageType picks which
 * column later calls return, and the font getters read the reserved keys FontFamilyName and
 * FontSize through the same lookup as numbered strings.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PANDA
{
    /// <summary>
    /// 字符串ID，对应语言文件中的编号
    /// </summary>
    public enum SID
    {
        SID_Precursor_Ion_Quantification = 5001,
        SID_Modification_Name = 5002,
        SID_Position = 5003,
        SID_ModSite = 5004,
        SID_ModMass = 5005,
        SID_Layer = 5006,
        SID_NoIdentification = 5007,
        SID_Prompt = 5008,
        SID_OK = 5009
    }

    /// <summary>
    /// 语言管理：从PANDA.exe所在目录下的Language.txt读取各语言的字符串和字体
    /// 每行为 编号\t英文\t简体中文，以#开头的行为注释
    /// </summary>
    public class LanguageManage
    {
        public enum LanguageType
        {
            ENGLISH,
            SIMPLE_CHINESE
        }

        /// <summary>
        /// Maps each key to its English and Simplified Chinese text, in that order, so the array
        /// index matches the LanguageType value.
        /// </summary>
        private static Dictionary<string, string[]> m_languageStrings = new Dictionary<string, string[]>();
        private static LanguageType m_languageType = LanguageType.ENGLISH;

        public static void LoadAllLanguage()
        {
            m_languageStrings.Clear();
            string languageFilePath = Path.Combine(Path.GetDirectoryName(typeof(LanguageManage).Assembly.Location), "Language.txt");
            foreach (string line in File.ReadAllLines(languageFilePath, Encoding.UTF8))
            {
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = line.Split('\t');
                // A later line with the same key overwrites an earlier one, and a line with fewer
                // than three tab-separated fields throws IndexOutOfRangeException.
                m_languageStrings[fields[0]] = new string[] { fields[1], fields[2] };
            }
        }

        public static void SetLanguageType(LanguageType languageType)
        {
            m_languageType = languageType;
        }

        public static string GetString(int id)
        {
            return GetValue(id.ToString());
        }

        public static string GetLanguageFontFamilyName()
        {
            return GetValue("FontFamilyName");
        }

        public static float GetLanguageFontSize()
        {
            // The invariant culture makes a value such as 9.5 parse the same whatever the system
            // locale.
            return float.Parse(GetValue("FontSize"), CultureInfo.InvariantCulture);
        }

        private static string GetValue(string key)
        {
            // An unknown key throws KeyNotFoundException; ENGLISH reads the text from the file's
            // second column and SIMPLE_CHINESE from its third.
            return m_languageStrings[key][(int)m_languageType];
        }
    }
}
