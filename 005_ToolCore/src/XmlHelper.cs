/*
 * Converts objects to and from XML with XmlSerializer, using files or strings. SaveObjAsXml,
 * DecodeXMLFormData and DecodeXML catch every exception and log it through Logger.Error. They
 * report failure only by returning false or default(T). DeserializeXML lets exceptions reach the
 * caller. The static fields build a config file path under the application's base directory.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Resources;
using ToolModels;
using Colors = System.Windows.Media.Colors;
using MessageBox = System.Windows.MessageBox;

namespace ToolCore
{
    public class XmlHelper
    {
        /// <summary>
        /// Static initializers run in declared order, so each path built here sees the field above
        /// it already set.
        /// </summary>
        public static string CommonAppData = System.AppDomain.CurrentDomain.BaseDirectory;
        public static string SubPath = "\\WPFTestTool";
        public static string UserDataPath = CommonAppData + SubPath;
        public static string TestToolConfig = UserDataPath + "\\TestConfig.xml";


        public static bool SaveObjAsXml<T>(T obj, string fileName)
        {
            bool result = false;
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file, so a failure mid-write leaves a
                // partial file; the catch block tries to delete it and ignores any error from
                // doing so.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                var xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                xmlSer.Serialize(fs, obj);
                result = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "XmlHelper-SaveObjAsXml");
                try
                {
                    File.Delete(fileName);
                }
                catch { }
                result = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            return result;
        }



        public static T DecodeXMLFormData<T>(string Data)
        {
            T t;
            try
            {
                // Null or empty input returns default(T) without logging: null for reference
                // types, zero for numbers.
                if (string.IsNullOrEmpty(Data))
                {
                    return default(T);
                }
                MemoryStream memoryStream = new MemoryStream();
                BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
                binaryWriter.Write(Encoding.UTF8.GetBytes(Data));
                // Writing leaves the position at the end of the bytes, so it is reset to zero for
                // the deserializer to read from the start.
                memoryStream.Position = 0;
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                T result = (T)xmlSerializer.Deserialize(memoryStream);
                binaryWriter.Close();
                memoryStream.Close();
                t = result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "XmlHelper-DecodeXML");
                t = default(T);
            }
            return t;
        }

        /// <summary>
        /// XML文件转为对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        public static T DecodeXML<T>(string fileName)
        {
            FileStream fs = null;
            var obj = default(T);
            try
            {
                // A missing file yields default(T) with nothing logged, the same value a failed
                // parse returns.
                if (!File.Exists(fileName))
                {
                    return default(T);
                }
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                var xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                obj = (T)xmlSer.Deserialize(fs);
                fs.Close();
            }
            catch (Exception ex)
            {
                // On a read or parse failure the stream is closed first so the file can be
                // deleted; a later call then finds no file and returns default(T).
                Logger.Error(ex, "XmlHelper-DecodeXML");
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                    File.Delete(fileName);
                }
                catch { }
            }
            finally
            {
                // Closing an already closed FileStream does nothing, so repeating the close after
                // the try and catch paths is harmless.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            return obj;
        }

        public static T DeserializeXML<T>(string xmlString)
        {
            var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            // Nothing is caught here: malformed XML makes Deserialize throw
            // InvalidOperationException, and a null string makes StringReader throw
            // ArgumentNullException.
            using (var stringReader = new StringReader(xmlString))
            {
                return (T)xmlSerializer.Deserialize(stringReader);
            }
        }
    }
}
