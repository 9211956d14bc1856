/*
 * Reads and writes any object as an XML file with XmlSerializer, turning every exception into a
 * null or false result so callers check the return value instead of catching.
 */
using System.IO;
using System.Xml.Serialization;

namespace bfbqf.Func
{
    /// <summary>
    /// Xml配置文件读写类定义
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 从Xml文件中读出对象；文件不存在或不是该对象的Xml时返回null。
        /// </summary>
        public static T XmlDeserialize<T>(string FileName) where T : class
        {
            try
            {
                using (FileStream stream = File.OpenRead(FileName))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch
            {
                // A missing file, an unreadable file and XML of another shape all end here as
                // null, so a caller cannot tell them apart.
                return null;
            }
        }

        /// <summary>
        /// 把对象写入Xml文件；写入失败时返回false。
        /// </summary>
        public static bool XmlSerialize<T>(string FileName, T Obj)
        {
            try
            {
                // File.Create replaces any existing file with an empty one before the serializer
                // writes.
                using (FileStream stream = File.Create(FileName))
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, Obj);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
