/*
 * Converts objects to indented XML text with XmlSerializer and parses such text back into an
 * instance of a given type. Serialize writes through an XmlTextWriter into a memory buffer and
 * then decodes the bytes as UTF-8, while Deserialize reads straight from the string. Failures in
 * either direction are rethrown as ApplicationException with the type name, and parse failures
 * also carry the input text.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace CommonLibrary.XML
{
    /// <summary>
    /// 序列化帮助类
    /// </summary>
    public sealed class XMLEncodeHelper
    {
        /// <summary>
        /// 序列化一个到XML
        /// </summary>
        /// <param name="ObjectToSerialize">要序列化的对象</param>
        /// <returns>序列化后的XML</returns>
        public static string Serialize(object ObjectToSerialize)
        {
            string returnValue = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(ObjectToSerialize.GetType());
                //序列化输出编址
                using (MemoryStream ms = new MemoryStream())
                {
                    // Passing false leaves out the UTF-8 byte-order mark, so the decoded string
                    // does not start with an invisible U+FEFF character.
                    XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));
                    writer.Formatting = System.Xml.Formatting.Indented;
                    serializer.Serialize(writer, ObjectToSerialize);
                    // Flush and Close push any buffered output into the stream before it is read,
                    // and ToArray still works on the closed MemoryStream.
                    writer.Flush();
                    writer.Close();
                    // The second argument makes invalid byte sequences throw, and the catch below
                    // wraps that exception.
                    UTF8Encoding objUTF8 = new UTF8Encoding(false, true);
                    returnValue = objUTF8.GetString(ms.ToArray());
                }
            }
            catch (System.Exception ex)
            {
                throw new ApplicationException("Couldn't Serialize Object:"+ObjectToSerialize.GetType().Name,ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 将XML序列化为一个结构体
        /// </summary>
        /// <param name="Xml">序列化后的XML</param>
        /// <param name="ThisType">序列化结果对应的OBJECT对象类型</param>
        /// <returns>序列化生成的OBJECT,请强制使用需要的类型</returns>
        public static object Deserialize(string Xml, System.Type ThisType)
        {
            // The serializer is created outside the try, so a type that XmlSerializer cannot
            // handle throws unwrapped.
            XmlSerializer xmlSerializer = new XmlSerializer(ThisType);
            try
            {
                using (StringReader textReader = new StringReader(Xml))
                {
                    return xmlSerializer.Deserialize(textReader);
                }
            }
            catch (System.Exception ex)
            {
                bool hasUnicodePreamble = false;
                if (Xml != null)
                {
                    byte[] preamble = System.Text.Encoding.UTF8.GetPreamble();
                    string preambleString = System.Text.Encoding.UTF8.GetString(preamble);
                    hasUnicodePreamble = Xml.StartsWith(preambleString, StringComparison.Ordinal);
                }
                throw new ApplicationException(string.Format("Couldn't parse XML: '{0}'; Contains BOM: {1}; Type: {2}.", Xml, hasUnicodePreamble, ThisType.FullName), ex);
            }
        }
    }
}
