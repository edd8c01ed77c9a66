/*
 * Defines a base for table rows that are exchanged with a database and XML, plus a Log row type
 * built on it. DBEntity<T> uses reflection over T's public properties both to build a name:value
 * text form and to copy values from a deserialized T onto itself. Writing and reading XML both go
 * through Serialization<T>. Log supplies its own ID field and column names, and offers a static
 * hook that its parameterless constructor calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Reflection;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// T is the row type itself (Log passes Log). Reflection reads T's properties from this
    /// instance, so it only works when this object is a T.
    /// </summary>
    public class DBEntity<T> : IDBTable, IXmlSerializable where T : class
    {
        /// <summary>
        /// The default stamp is local time, taken when the object is built.
        /// </summary>
        public DBEntity()
        {
            this.Date = System.DateTime.Now;
        }

        public DBEntity(System.DateTime dt)
        {
            this.Date = dt;
        }

        int _id;
        /// <summary>
        /// Virtual so a subclass can store the ID in its own field and map it to its own column, as
        /// Log does.
        /// </summary>
        [XmlAttribute(typeof(int))]
        public virtual int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        System.DateTime _date;
        [XmlAttribute(typeof(System.DateTime))]
        [DatabaseField("Date")]
        public System.DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public override string ToString()
        {
            return ToString(':');
        }

        /// <summary>
        /// Builds one "Name:value" entry per public property of T and joins them with the
        /// delimiter. For example, ID 5 and Data "x" with ',' give "ID:5,Data:x", in whatever order
        /// reflection returns the properties. Byte arrays are written as Base64.
        /// </summary>
        public string ToString(char delimiter)
        {
            List<PropertyInfo> props = typeof(T).GetProperties().ToList();
            string outPut = string.Empty;
            // Aggregate without a seed throws on an empty sequence, so this check leaves the
            // result empty when T has no properties.
            if (props.Count > 0)
                outPut = props.Select(p => p.Name + ":" + 
                                           (p.PropertyType == typeof(byte[]) ? System.Convert.ToBase64String((byte[])p.GetValue(this, null)) : p.GetValue(this, null).ToString())).
                                                                                                                Aggregate((a, b) => a + delimiter + b);

            return outPut;
        }

        /// <summary>
        /// Returns null, following the usual IXmlSerializable practice.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Deserializes a separate T and then copies every public property of T onto this
            // instance by name.
            var master = Serialization<T>.Read(reader as XmlReader);
            var properties = typeof(T).GetProperties();
            for (int p = 0; p < properties.Length; ++p)
            {
                var prop = properties[p];
                prop.SetValue(this, master.GetType().GetProperty(prop.Name).GetValue(master, null), null);
            }

            // Moves the reader on by one node after the element has been handled.
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            Serialization<T>.Write(writer as XmlWriter, this);
        }
    }

    public class Log : DBEntity<Log>
    {
        /// <summary>
        /// A static handler shared by all Log objects. It is called only from the parameterless
        /// constructor, after Data and DataToTranslate have their defaults, so it can fill in
        /// further fields.
        /// </summary>
        public static System.Action<Log> ActiveReagentAction;

        int _logID;
        [DatabaseField("LogID")]
        [XmlAttribute(typeof(int))]
        public override int ID
        {
            get { return _logID; }
            set { _logID = value; }
        }

        LogTypes _type;
        [DatabaseField("Type")]
        [XmlAttribute(typeof(LogTypes))]
        public LogTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }

        string _data;
        [DatabaseField("Data")]
        [XmlAttribute(typeof(string))]
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        int _ReagentKey_Detergent;
        [DatabaseField("ReagentKey_Detergent")]
        [XmlAttribute(typeof(int))]
        public int ReagentKey_Diluent
        {
            get { return _ReagentKey_Detergent; }
            set { _ReagentKey_Detergent = value; }
        }

        int _reagentKey_cleaner;
        [DatabaseField("ReagentKey_Cleaner")]
        [XmlAttribute(typeof(int))]
        public int ReagentKey_Cleaner
        {
            get { return _reagentKey_cleaner; }
            set { _reagentKey_cleaner = value; }
        }

        int _ReagentKey_lyse;
        [DatabaseField("ReagentKey_Lyse")]
        [XmlAttribute(typeof(int))]
        public int ReagentKey_Lyse
        {
            get { return _ReagentKey_lyse; }
            set { _ReagentKey_lyse = value; }
        }

        Braneza.Thalia.Globalization.Strings _dataToTranslate;
        [DatabaseField("DataToTranslate")]
        [XmlAttribute(typeof(string))]
        public Braneza.Thalia.Globalization.Strings DataToTranslate
        {
            get { return _dataToTranslate; }
            set { _dataToTranslate = value; }
        }

        LogLevels _level;
        [DatabaseField("Level")]
        [XmlAttribute(typeof(LogLevels))]
        public LogLevels Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public Log()
        {
            this.Data = string.Empty;
            this.DataToTranslate = Braneza.Thalia.Globalization.Strings.Undefined; 
            if(ActiveReagentAction != null)
                ActiveReagentAction.Invoke(this);
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not call ActiveReagentAction.
        /// </summary>
        public Log(System.DateTime dt)
            : base(dt)
        {
            this.Data = string.Empty;
            this.DataToTranslate = Braneza.Thalia.Globalization.Strings.Undefined;
        }
    }
}
