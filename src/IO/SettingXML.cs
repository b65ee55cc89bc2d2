/*
 * Holds the user's settings as public fields with defaults and stores them as XML through
 * XmlUtility.
 */
using System;
using SysaRex.IO;


namespace TodayFolder.IO
{
    [Serializable]
    public class SettingXML
    {

        /// <summary>
        /// A relative path, so it resolves against the process's current working directory.
        /// </summary>
        public static readonly string FilePath = ".\\SettingXML.xml";


        public static SettingXML Load()
        {
            return XmlUtility.Deserialize<SettingXML>(FilePath);
        }
        public void Save()
        {
            XmlUtility.Serialize(this, FilePath);
        }

        public bool OpenDirectory = false;
        public bool MoveIfDifferentRootDirectory = false;
        public string FoldersPath = ".\\";
        public bool UseParentFolder = false;
        public bool CompressionPastFolder = true;
        public int CompressionPastDays = 3;
    }
}
