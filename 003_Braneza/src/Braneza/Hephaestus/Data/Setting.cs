using System.Xml.Serialization;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// One stored setting: a named value of the Setting table, kept by <see cref="Settings"/>.
    /// </summary>
    public class Setting : DBEntity<Setting>
    {
        /// <summary>
        /// A setting with no name and no value, which 004's Options hands back where an option is
        /// refused or left unchanged. A field, so that XML and the columns pass it by.
        /// </summary>
        public static readonly Setting Empty = new Setting();

        int _settingID;
        [DatabaseField("SettingID")]
        [XmlAttribute(typeof(int))]
        public override int ID
        {
            get { return _settingID; }
            set { _settingID = value; }
        }

        SettingNames _name;
        [DatabaseField("Name")]
        [XmlAttribute(typeof(SettingNames))]
        public SettingNames Name
        {
            get { return _name; }
            set { _name = value; }
        }

        SettingTypes _type;
        [DatabaseField("Type")]
        [XmlAttribute(typeof(SettingTypes))]
        public SettingTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }

        string _value;
        [DatabaseField("Value")]
        [XmlAttribute(typeof(string))]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
