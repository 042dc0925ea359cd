/*
 * Reads and writes key=value settings in a UTF-8 ini text file. Each call loads every line, finds
 * the section and key with find, and any write rewrites the whole file. Appinit walks the settings
 * table and, through setVar, copies each non-empty value into the public static field of publicVar
 * that has the same name as the key, converting the text to that field's type. inFile appends
 * timestamped lines to a log file under the program directory and ignores any failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace velvaBex
{
    /// <summary>
    /// 读写 ini 配置文件（托管实现），并写日志文件。
    /// </summary>
    public class iniFile
    {
        private string path;

        /// <summary>
        /// The default path is conf\cfg.ini under the application base directory; the shared
        /// publicVar.ini instance is built with it.
        /// </summary>
        public iniFile() : this(AppDomain.CurrentDomain.BaseDirectory + "conf\\cfg.ini")
        {
        }

        public iniFile(string path)
        {
            this.path = path;
        }

        private List<string> readLines()
        {
            // A missing file reads as no lines, so reads return an empty string and a write
            // produces a file holding only the new section and key.
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        //返回节下的键所在行号，未找到时 section 为节的最后一行之后、-1 为没有此节
        private int find(List<string> lines, string section, string key, out int sectionEnd)
        {
            bool inSection = false;
            sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    // Every header resets inSection, so keys match only between [section] and the
                    // next header. sectionEnd starts just after the header, so an empty section
                    // still gets an insertion point.
                    inSection = line.Equals("[" + section + "]");
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection) continue;
                // Blank lines do not move sectionEnd, so a new key goes after the section's last
                // non-blank line. For example, a header at 0, a key at 1 and a blank at 2 give
                // sectionEnd 2.
                if (line.Length > 0) sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 skips lines that have no '=' or start with '='. The key must match
                // exactly, including case, after trimming.
                if (eq > 0 && line.Substring(0, eq).Trim().Equals(key))
                    return i;
            }
            return -1;
        }

        public string ReadInivalue(string section, string key)
        {
            List<string> lines = readLines();
            int end;
            int i = find(lines, section, key, out end);
            // The value is everything after the first '=', trimmed, so a value may itself contain
            // '='. A missing section or key gives an empty string.
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public void WriteInivalue(string section, string key, string value)
        {
            List<string> lines = readLines();
            int end;
            int i = find(lines, section, key, out end);
            // An existing line is replaced with key=value and loses its original spacing.
            // Otherwise the pair is inserted at the section's end or, when there is no such
            // section, appended under a new header at the end of the file.
            if (i >= 0)
                lines[i] = key + "=" + value;
            else if (end >= 0)
                lines.Insert(end, key + "=" + value);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// 在程序目录下的日志文件末尾追加一行，行首为时间
        /// </summary>
        public void inFile(string file, string line)
        {
            try
            {
                // The timestamp uses 24-hour time and each entry ends with CRLF. Any exception,
                // such as a locked file, is swallowed, so logging never interrupts the caller.
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + "\r\n", Encoding.UTF8);
            }
            catch
            {
            }
        }

        //各节下的设置项，键名即 publicVar 的字段名
        private static readonly string[][] settings =
        {
            new string[] { "服务器", "IIP", "PORT", "edition" },
            new string[] { "数据库", "sqlname", "sqluser", "sqlpsd" },
            new string[] { "系统", "cxName", "cxBbCode", "gWebUrl", "gpsClientName", "ShowAdmin", "anyang", "isyutong", "menu", "updateMenu" },
            new string[] { "拍摄图片", "picSavePath" },
            new string[] { "音视频", "sondSavePath", "mediaServerIp", "mediaServerPort" },
            new string[] { "默认加载地图", "mapxhlp", "maxZoom", "fUnit", "areaLayName", "msj", "mdqj", "mxj", "xjl", "xxd" },
            new string[] { "图标", "carbmp", "caralarmbmp", "carStopbmp", "pointBmp", "icosize", "labelsize", "labelvisible", "txtcolor" },
        };

        /// <summary>
        /// Reads through the shared publicVar.ini, so it always uses that instance's file,
        /// whichever instance calls Appinit. An empty or missing value leaves the field's
        /// initializer value in place.
        /// </summary>
        public static void setVar(string section, string key)
        {
            string value = publicVar.ini.ReadInivalue(section, key);
            if (value.Length < 1) return;
            // Enum fields such as fUnit are parsed by member name and the rest go through
            // Convert.ChangeType, so bool fields need true or false and int fields need digits. A
            // key with no public static field of that name, or a value that fails to convert,
            // throws.
            FieldInfo field = typeof(publicVar).GetField(key);
            field.SetValue(null, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : Convert.ChangeType(value, field.FieldType));
        }

        /// <summary>
        /// 把 cfg.ini 的设置读入 publicVar
        /// </summary>
        public void Appinit()
        {
            // Index 0 of each row is the section name and the remaining entries are keys read from
            // that section.
            foreach (string[] keys in settings)
                for (int i = 1; i < keys.Length; i++)
                    setVar(keys[0], keys[i]);
            // Geoset is read on its own because its field is named mapgst, not Geoset.
            publicVar.mapgst = publicVar.ini.ReadInivalue("默认加载地图", "Geoset");
        }
    }
}
