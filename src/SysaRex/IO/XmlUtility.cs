/*
 * Writes an object to an XML file and reads it back with XmlSerializer, using UTF-8 without a byte
 * order mark.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace SysaRex.IO
{
    public class XmlUtility
    {
        /// <summary>
        /// XMLシリアライズ化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">出力したい値</param>
        /// <param name="filePath">ファイルpath</param>
        public static void
        Serialize<T>(T obj, string filePath)
        {
            Encoding enc = new UTF8Encoding(false);
            // Opens with append set to false, so an existing file is replaced in full.
            using (StreamWriter sw = new StreamWriter(filePath, false, enc))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(sw, obj);
            }
        }

        /// <summary>XMLデシリアライズ化</summary>
        /// <typeparam name="T">変換するクラス変数</typeparam>
        /// <param name="filePath">XMLファイルpath</param>
        /// <returns></returns>
        public static T Deserialize<T>(string filePath)
        {
            Encoding enc = new UTF8Encoding(false);
            // A missing file throws FileNotFoundException to the caller. StreamReader still
            // honours a byte order mark if the file has one.
            using (var sr = new StreamReader(filePath, enc))
            {
                // A document containing a DTD throws XmlException, and with no resolver no
                // external resources are fetched.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(sr, settings))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    return (T)serializer.Deserialize(reader);
                }
            }
        }
    }
}
