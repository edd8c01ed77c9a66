using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Text;
using Braneza.Thalia.Globalization;

namespace Braneza.Hephaestus.Data
{
    public class LimitComparer : IComparer<Limit>
    {
        public LimitComparer() { }

        /// <summary>
        /// Compares two limits
        /// </summary>
        /// <param name="x">Value 1.</param>
        /// <param name="y">Value 2.</param>
        /// <returns>Value 0 if the 2 limits are equal</returns>
        public int Compare(Limit x, Limit y)
        {       
            // Only Coefficient, Corrected and Completed take part in the comparison; every other
            // property of Limit is skipped.
            foreach (PropertyInfo pi in typeof(Limit).GetProperties())
            {
                if (pi.Name != "Coefficient" &&
                    pi.Name != "Corrected" &&
                    pi.Name != "Completed")
                {
                    continue;
                }
                if (pi.PropertyType == typeof(double))
                {
                    double i, j;
                    i = (double)pi.GetValue(x, null);
                    j = (double)pi.GetValue(y, null);
                    // Doubles are rounded to 12 decimal places first, so 0.1 + 0.2 and 0.3 count
                    // as equal even though their raw bits differ.
                    if (Math.Round(i, 12) != Math.Round(j, 12))
                    {
                        // Any difference gives 1 and equality gives 0, so the result never orders
                        // x before y.
                        return 1;
                    }
                    continue;
                }
                // Non-double fields are compared with Equals on their boxed values.
                if (!(pi.GetValue(x, null).Equals(pi.GetValue(y, null))))
                {
                    return 1;
                }
            }
            return 0;
        }
    }

    public static class Serialization<T> where T : class
    {
        public static T Read(XmlReader reader)
        {
            // T needs a public parameterless constructor, found by its full name in T's own
            // assembly.
            T instance = typeof(T).Assembly.CreateInstance(typeof(T).FullName) as T;
            // Each public property is filled from the attribute of the same name on the reader's
            // current element. Child elements are not read.
            foreach (PropertyInfo pi in typeof(T).GetProperties())
            {
                if (pi.PropertyType == typeof(string))
                {
                    // A missing attribute becomes an empty string rather than null.
                    pi.SetValue(instance, reader.GetAttribute(pi.Name) == null ? string.Empty : reader.GetAttribute(pi.Name), null);
                    continue;
                }
                else
                {
                    if (pi.PropertyType == typeof(int))
                    {
                        // A missing attribute is read as 0. A present but non-numeric one throws a
                        // FormatException.
                        pi.SetValue(instance, int.Parse(reader.GetAttribute(pi.Name) ?? "0"), null);
                        continue;
                    }
                    else
                    {
                        if (pi.PropertyType.IsEnum)
                        {
                            // A missing attribute gives enum value 0. Names are matched
                            // case-sensitively, because ignoreCase is false.
                            pi.SetValue(instance, reader.GetAttribute(pi.Name) == null ? 0 : Enum.Parse(pi.PropertyType, reader.GetAttribute(pi.Name), false), null);
                            continue;
                        }
                        else
                        {
                            if (pi.PropertyType == typeof(double))
                            {
                                // Parsing uses the current culture, so the decimal separator must
                                // match the culture that wrote the value.
                                pi.SetValue(instance, double.Parse(reader.GetAttribute(pi.Name) ?? "0"), null);
                                continue;
                            }
                            else
                            {
                                if (pi.PropertyType == typeof(DateTime))
                                {                                      
                                    // A missing attribute gives DateTime's default value. The text
                                    // is parsed with the current culture.
                                    pi.SetValue(instance, reader.GetAttribute(pi.Name) == null ? new DateTime(): DateTime.Parse(reader.GetAttribute(pi.Name)), null);
                                    continue;
                                }
                                else
                                {
                                    if (pi.PropertyType == typeof(byte[]))
                                    {
                                        // A missing attribute becomes an empty byte array, not
                                        // null.
                                        pi.SetValue(instance, Convert.FromBase64String(reader.GetAttribute(pi.Name) ?? string.Empty), null);
                                        continue;
                                    }
                                    else
                                    {
                                        if (pi.PropertyType == typeof(bool))
                                        {
                                            // A missing attribute is read as false.
                                            pi.SetValue(instance, bool.Parse(reader.GetAttribute(pi.Name) ?? "false"), null);
                                            continue;
                                        }
                                        else
                                        {
                                            // Any property type not handled above stops the whole
                                            // read.
                                            throw new NotSupportedException();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return instance;
        }

        public static void Write(XmlWriter writer, Object o) 
		{ 
			List<PropertyInfo> attributeProperties = new List<PropertyInfo>(); 
			List<PropertyInfo> elementProperties = new List<PropertyInfo>(); 
			 
			// Properties are taken from T, not from the runtime type of o, so members only on a
			// subclass are not written.
			foreach(PropertyInfo pi in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)) 
			{ 
				// Properties without ElementAttribute are written as XML attributes. Marked ones
				// become child elements unless they also carry DisallowAttribute, in which case
				// they are not written at all.
				if (pi.GetCustomAttributes(typeof(ElementAttribute), false) == null ||
                    pi.GetCustomAttributes(typeof(ElementAttribute), false).Length == 0)
				{ 
					attributeProperties.Add(pi); 
				} 
				else 
				{
                    if(pi.GetCustomAttributes(typeof(DisallowAttribute), false) == null ||
                        pi.GetCustomAttributes(typeof(DisallowAttribute), false).Length == 0)
					{ 
						elementProperties.Add(pi); 
					}
				} 
			}
			// Attributes must be written before elements, because XmlWriter cannot add attributes
			// once child content has started.
			WriteAttributes(writer, o, attributeProperties); 
			WriteElements(writer, o, elementProperties); 
		}

		private static void WriteElements(XmlWriter writer, Object parentTimer, List<PropertyInfo> attributeProperties)
		{
			string formatString = string.Empty; 
			foreach (PropertyInfo pi in attributeProperties) 
			{
                try
    			{
			    	formatString = string.Empty; 
				    // Byte arrays are written as Base64 text so binary data stays valid XML. Read
				    // decodes this form, but only from attributes.
				    if (pi.PropertyType == typeof(byte[]))  
				    {
                        byte[] data = (byte[])pi.GetValue(parentTimer, null);
                        writer.WriteStartElement(pi.Name);
                        writer.WriteBase64(data, 0, data.Length);
                        writer.WriteEndElement();
				    }
				    else 
				    {
					    // Other values are written with ToString, so doubles and dates follow the
					    // current culture, matching the parse in Read.
					    formatString = pi.GetValue(parentTimer, null).ToString();
					    writer.WriteElementString(pi.Name, formatString);
				    }
                }
                catch (Exception e)
                {
                    throw e;
                }
			} 
		} 
		 
		/// <summary> 
		/// Writes the value of the passed in property as an xml attribute 
		/// using it's property name as the attribute name. 
		/// </summary>  
		private static void WriteAttributes(XmlWriter writer, Object parentTimer, List<PropertyInfo> attributeProperties) 
		{ 
			foreach (PropertyInfo pi in attributeProperties) 
			{
                try
                {
                    if (pi.PropertyType != typeof(byte[]))
                    {
                        // A null property value here raises a NullReferenceException, which is
                        // passed to the caller.
                        writer.WriteAttributeString(pi.Name, pi.GetValue(parentTimer, null).ToString());
                        continue;
                    }
                    byte[] data = (byte[])pi.GetValue(parentTimer, null);
                    writer.WriteStartAttribute(pi.Name);
                    writer.WriteBase64(data, 0, data.Length);
                    writer.WriteEndAttribute();
                }
                catch (Exception e)
                {
                    throw e;
                }
			} 
		} 
    }

    public static class XMLSerializer
    {
        /// <summary>
        /// Serializes an object
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="value">Object to serialize</param>
        /// <returns>An XML string</returns>
        public static string Serialize<T>(T value) where T : IXmlSerializable
        {
            // A null value is rejected before the try block, so this exception reaches the caller
            // instead of being logged.
            if (value == null)
            {
                throw new Exception(Strings.ErrorSerializingEmptyObject.Infuse());
            }
            try
            {
                XmlSerializer xmlserializer = new XmlSerializer(typeof(T));
                XmlWriterSettings settings = new XmlWriterSettings();
                // UTF-16 without a byte order mark matches the StringWriter, whose text is UTF-16
                // too.
                settings.Encoding = new UnicodeEncoding(false, false);
                settings.Indent = true;
                settings.CheckCharacters = true;
                using (StringWriter textWriter = new StringWriter())
                {
                    // The XmlWriter must be disposed, which flushes it, before textWriter is read;
                    // otherwise the output could be cut short.
                    using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                    {
                        xmlserializer.Serialize(xmlWriter, value);
                    }
                    return textWriter.ToString();
                }
            }
            catch (Exception e)
            {
                // Failures are logged to the database log, and the caller gets an empty string
                // rather than an exception.
                Log error = new Log();
                error.Type = LogTypes.Database;
                error.DataToTranslate = Strings.GeneralError;
                error.Data = Strings.SerializationLogEntry.Infuse(e.Message, Environment.NewLine, typeof(T).ToString());
                error.Level = LogLevels.Error;
                Logs log = Logs.Instance;
                log.Save(error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Serializes a List of objects
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="values">Objects to serialize</param>
        /// <returns>An XML string</returns>
        public static string Serialize<T>(List<T> values) where T : IXmlSerializable
        {
            if (values == null)
            {
                throw new Exception(Strings.ErrorSerializingEmptyList.Infuse());
            }
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<T>));
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UnicodeEncoding(false, false);
                settings.Indent = true;
                // The list form leaves out the XML declaration, so the text can be embedded in
                // other XML.
                settings.OmitXmlDeclaration = true;
                using (StringWriter textWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                    {
                        xmlSerializer.Serialize(xmlWriter, values);
                    }
                    return textWriter.ToString();
                }
            }
            catch (Exception e)
            {
                Log error = new Log();
                error.Type = LogTypes.Database;
                error.DataToTranslate = Strings.GeneralError;
                error.Data = Strings.SerializationLogEntry.Infuse(e.Message, Environment.NewLine, typeof(T).ToString());
                error.Level = LogLevels.Error;
                Logs log = Logs.Instance;
                // After logging, control falls through to the empty-string return below.
                error = log.Save(error);
            }
            return string.Empty; 
        }

        /// <summary>
        /// Deserializes an object
        /// </summary>
        /// <typeparam name="T">The type of the returned object</typeparam>
        /// <param name="s">The stream to be deserialized (not disposed)</param>
        /// <returns>An object of the type specified in the method</returns>
        public static T Deserialize<T>(Stream s) where T : class
        {
            try
            {
                // The whole stream is read from its current position into a buffer sized to its
                // total length. The stream is left open.
                byte[] b = new byte[s.Length];
                int i = 0, n;
                while (i < b.Length && (n = s.Read(b, i, b.Length - i)) > 0)
                {
                    i += n;
                }
                // The bytes are decoded as little-endian UTF-16, the same encoding Serialize
                // produces.
                string d = Encoding.Unicode.GetString(b, 0, i);
                using (TextReader textReader = new StringReader(d))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are ignored and no resolver is set, so external entities and DTDs are
                    // never fetched while parsing.
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;
                    readerSettings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(textReader, readerSettings))
                    {
                        // The as-cast yields null if the document deserializes to some other type.
                        return xmlSerializer.Deserialize(xmlReader) as T;
                    }
                }
            }
            catch (Exception e)
            {
                Log error = new Log();
                error.Type = LogTypes.Database;
                error.DataToTranslate = Strings.GeneralError;
                error.Data = Strings.DeserializeLogEntry.Infuse(typeof(T).ToString(), e.Message);
                error.Level = LogLevels.Error;
                Logs log = Logs.Instance;
                error = log.Save(error);
            }
            // Callers get null both on failure, which is logged, and when the cast above does not
            // match.
            return null;
        }
    }
}
