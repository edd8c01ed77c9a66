namespace Braneza.Zenrilin.User_Interface
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml.Serialization;
    using Braneza.Hephaestus.Data;

    /// <summary>
    /// The View Model for a maintenance action
    /// </summary>
    public class MaintenanceActionView : DBView
    {
        /// <summary>
        /// The list of properties from this class
        /// </summary>
        [XmlIgnore]
        private PropertyInfo[] properties;

        /// <summary>
        /// The encoded maintenance action in slot 0
        /// </summary>
        private string ma0;

        /// <summary>
        /// The encoded maintenance action in slot 1
        /// </summary>
        private string ma1;

        /// <summary>
        /// The encoded maintenance action in slot 2
        /// </summary>
        private string ma2;

        /// <summary>
        /// The encoded maintenance action in slot 3
        /// </summary>
        private string ma3;

        /// <summary>
        /// The encoded maintenance action in slot 4
        /// </summary>
        private string ma4;

        /// <summary>
        /// The encoded maintenance action in slot 5
        /// </summary>
        private string ma5;

        /// <summary>
        /// The encoded maintenance action in slot 6
        /// </summary>
        private string ma6;

        /// <summary>
        /// The encoded maintenance action in slot 7
        /// </summary>
        private string ma7;

        /// <summary>
        /// The encoded maintenance action in slot 8
        /// </summary>
        private string ma8;

        protected MaintenanceActionView() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceActionView"/> class.
        /// </summary>
        /// <param name="maList">The list of tuples to convert</param>
        public MaintenanceActionView(List<System.Tuple<bool, bool, string[]>> maList)
        {
            // The array position is the slot number: index 0 fills MA0 and so on. Each property is
            // found by name, so renaming one makes GetProperty return null and the constructor
            // then throws a NullReferenceException.
            this.properties = new[]
            {
                typeof(MaintenanceActionView).GetProperty("MA0"),
                typeof(MaintenanceActionView).GetProperty("MA1"),
                typeof(MaintenanceActionView).GetProperty("MA2"),
                typeof(MaintenanceActionView).GetProperty("MA3"),
                typeof(MaintenanceActionView).GetProperty("MA4"),
                typeof(MaintenanceActionView).GetProperty("MA5"),
                typeof(MaintenanceActionView).GetProperty("MA6"),
                typeof(MaintenanceActionView).GetProperty("MA7"),
                typeof(MaintenanceActionView).GetProperty("MA8")
            };
            // A null list is rejected. An empty list is accepted and leaves all nine slots set to
            // an empty string.
            if (maList != null)
            {
                // Only the first nine tuples are stored. Any further entries are silently ignored.
                for (int iI = 0; iI < this.properties.Length; iI++)
                {
                    // Slots past the end of the list get an empty string. Otherwise the slot is
                    // "AA" + Item1 + "AB" + Item2 + "BA" + Item3 joined with ">". Tuple(true,
                    // false, {"x", "y"}) gives "AAtrueABfalseBAx>y", and an empty Item3 gives
                    // "AAtrueABfalseBA". ToLower turns "True" into "true".
                    this.properties[iI].SetValue(
                        this,
                        maList.Count <= iI ? string.Empty : new[]
                        {
                            "AA",
                            maList[iI].Item1.ToString().ToLower(),
                            "AB",
                            maList[iI].Item2.ToString().ToLower(),
                            "BA",
                            maList[iI].Item3.Length != 0 ? maList[iI].Item3.Aggregate((sA, sB) => sA + ">" + sB) : string.Empty
                        }.Aggregate(string.Empty, (sA, sB) => sA + sB),
                        null);
                }
            }
            else
            {
                throw new ArgumentException("No functions");
            }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 0
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA0
        {
            get { return this.ma0; }
            set { this.ma0 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 1
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA1
        {
            get { return this.ma1; }
            set { this.ma1 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 2
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA2
        {
            get { return this.ma2; }
            set { this.ma2 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 3
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA3
        {
            get { return this.ma3; }
            set { this.ma3 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 4
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA4
        {
            get { return this.ma4; }
            set { this.ma4 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 5
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA5
        {
            get { return this.ma5; }
            set { this.ma5 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 6
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA6
        {
            get { return this.ma6; }
            set { this.ma6 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 7
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA7
        {
            get { return this.ma7; }
            set { this.ma7 = value; }
        }

        /// <summary>
        /// Gets or sets the encoded maintenance action in slot 8
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MA8
        {
            get { return this.ma8; }
            set { this.ma8 = value; }
        }

        /// <summary>
        /// Serializes this element to an Xml file
        /// </summary>
        /// <param name="writer">
        /// The <see><cref>XmlWriter</cref></see> containing the Xml data for this element and its child elements.
        /// </param>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            // Each MA property carries XmlAttribute, so the nine slots are meant to appear as
            // attributes of one element.
            Serialization<MaintenanceActionView>.Write(writer, this);
        }
    }
}
