/*
 * Plain INI text file of the stand-ins (recorder.ini, client.ini): sections of key=value lines,
 * kept in file order so a save writes them back as they were read. Lines starting with ';' are
 * comments and are kept at the top. The folder of the files is the one the environment variable
 * VST_RECORDER_DIR names, else the programs' own folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

internal class CStandInIniFile
{
    private readonly string m_sPath;
    private readonly List<string> m_oComments = new List<string>();
    private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> m_oSections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

    /// <summary>
    /// Folder of the stand-in state files.
    /// </summary>
    public static string StateFolder()
    {
        string sDir = Environment.GetEnvironmentVariable("VST_RECORDER_DIR");
        if (string.IsNullOrEmpty(sDir))
        {
            sDir = AppDomain.CurrentDomain.BaseDirectory;
        }
        return sDir;
    }

    public CStandInIniFile(string sFileName) : this(sFileName, true)
    {
    }

    /// <summary>
    /// With bLoad false the file starts empty (its content comes from CopyTo or Write).
    /// </summary>
    public CStandInIniFile(string sFileName, bool bLoad)
    {
        m_sPath = Path.Combine(StateFolder(), sFileName);
        if (bLoad && File.Exists(m_sPath))
        {
            List<KeyValuePair<string, string>> oCurrent = null;
            foreach (string sRawLine in File.ReadAllLines(m_sPath, Encoding.UTF8))
            {
                string sLine = sRawLine.Trim();
                if (sLine.Length == 0)
                {
                    continue;
                }
                if (sLine.StartsWith(";"))
                {
                    if (m_oSections.Count == 0)
                    {
                        m_oComments.Add(sRawLine);
                    }
                }
                else if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    oCurrent = Section(sLine.Substring(1, sLine.Length - 2), true);
                }
                else if (oCurrent != null && sLine.IndexOf('=') > 0)
                {
                    int n = sLine.IndexOf('=');
                    oCurrent.Add(new KeyValuePair<string, string>(sLine.Substring(0, n).Trim(), sLine.Substring(n + 1).Trim()));
                }
            }
        }
    }

    public bool Exists()
    {
        return File.Exists(m_sPath);
    }

    private List<KeyValuePair<string, string>> Section(string sSection, bool bCreate)
    {
        foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> o in m_oSections)
        {
            if (string.Equals(o.Key, sSection, StringComparison.OrdinalIgnoreCase))
            {
                return o.Value;
            }
        }
        if (!bCreate)
        {
            return null;
        }
        List<KeyValuePair<string, string>> oNew = new List<KeyValuePair<string, string>>();
        m_oSections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(sSection, oNew));
        return oNew;
    }

    public bool HasKey(string sSection, string sKey)
    {
        return Read(sSection, sKey, null) != null;
    }

    public string Read(string sSection, string sKey, string sDefault)
    {
        List<KeyValuePair<string, string>> o = Section(sSection, false);
        if (o != null)
        {
            foreach (KeyValuePair<string, string> kv in o)
            {
                if (string.Equals(kv.Key, sKey, StringComparison.OrdinalIgnoreCase))
                {
                    return kv.Value;
                }
            }
        }
        return sDefault;
    }

    public int ReadInt(string sSection, string sKey, int nDefault)
    {
        int n;
        return int.TryParse(Read(sSection, sKey, ""), out n) ? n : nDefault;
    }

    public float ReadFloat(string sSection, string sKey, float fDefault)
    {
        float f;
        return float.TryParse(Read(sSection, sKey, ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : fDefault;
    }

    public bool ReadBool(string sSection, string sKey, bool bDefault)
    {
        return ReadInt(sSection, sKey, bDefault ? 1 : 0) != 0;
    }

    public void Write(string sSection, string sKey, string sValue)
    {
        List<KeyValuePair<string, string>> o = Section(sSection, true);
        for (int i = 0; i < o.Count; i++)
        {
            if (string.Equals(o[i].Key, sKey, StringComparison.OrdinalIgnoreCase))
            {
                o[i] = new KeyValuePair<string, string>(o[i].Key, sValue);
                return;
            }
        }
        o.Add(new KeyValuePair<string, string>(sKey, sValue));
    }

    public void Write(string sSection, string sKey, int nValue)
    {
        Write(sSection, sKey, nValue.ToString());
    }

    public void Write(string sSection, string sKey, float fValue)
    {
        Write(sSection, sKey, fValue.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
    }

    public void Write(string sSection, string sKey, bool bValue)
    {
        Write(sSection, sKey, bValue ? "1" : "0");
    }

    /// <summary>
    /// Replaces the content of oOther with a copy of this one.
    /// </summary>
    public void CopyTo(CStandInIniFile oOther)
    {
        oOther.m_oComments.Clear();
        oOther.m_oComments.AddRange(m_oComments);
        oOther.m_oSections.Clear();
        foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> o in m_oSections)
        {
            oOther.m_oSections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(o.Key, new List<KeyValuePair<string, string>>(o.Value)));
        }
    }

    /// <summary>
    /// Copy of a section's key=value lines, empty for a missing section.
    /// </summary>
    public List<KeyValuePair<string, string>> Entries(string sSection)
    {
        List<KeyValuePair<string, string>> o = Section(sSection, false);
        return (o != null) ? new List<KeyValuePair<string, string>>(o) : new List<KeyValuePair<string, string>>();
    }

    public void RemoveSection(string sSection)
    {
        m_oSections.RemoveAll(o => string.Equals(o.Key, sSection, StringComparison.OrdinalIgnoreCase));
    }

    public void Save()
    {
        StringBuilder oText = new StringBuilder();
        foreach (string s in m_oComments)
        {
            oText.AppendLine(s);
        }
        foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> o in m_oSections)
        {
            oText.AppendLine();
            oText.AppendLine("[" + o.Key + "]");
            foreach (KeyValuePair<string, string> kv in o.Value)
            {
                oText.AppendLine(kv.Key + "=" + kv.Value);
            }
        }
        File.WriteAllText(m_sPath, oText.ToString(), new UTF8Encoding(false));
    }
}
