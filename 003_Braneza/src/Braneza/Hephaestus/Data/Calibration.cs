namespace Braneza.Hephaestus.Data
{
    ///<summary>
    /// A Calibration data class
    ///</summary>
    public class Calibration : DBEntity<Calibration>
    {
        private int _id;
        public Calibration()
        {
            // Every coefficient starts at zero, so a new set that is saved before editing stores
            // forty zeros rather than undefined values.
            C0 = C1 = C2 = C3 = C4 = C5 = C6 = C7 = C8 = C9 =
            C10 = C11 = C12 = C13 = C14 = C15 = C16 = C17 = C18 = C19 =
            C20 = C21 = C22 = C23 = C24 = C25 = C26 = C27 = C28 = C29 =
            C30 = C31 = C32 = C33 = C34 = C35 = C36 = C37 = C38 = C39 = 0;
        }
        /// <summary>
        /// Strongly typed access to the ID property.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseField("CalibrationID")]
        [System.Xml.Serialization.XmlAttribute(typeof(int))]
        public override int ID { get { return _id; } set { _id = value; } }
        /// <summary>Strongly typed access to the C0 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C0")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C0 { 
            // Auto-properties have no validation, so NaN or infinity is accepted as readily as any
            // finite double.
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C1 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C1")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C1 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C2 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C2")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C2 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C3 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C3")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C3 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C4 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C4")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C4 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C5 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C5")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C5 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C6 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C6")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C6 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C7 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C7")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C7 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C8 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C8")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C8 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C9 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C9")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C9 { 
            // C0 through C39 form one fixed block of forty values. Adding or removing one means
            // changing the constructor, this list and the table columns together.
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C10 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C10")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C10 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C11 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C11")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C11 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C12 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C12")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C12 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C13 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C13")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C13 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C14 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C14")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C14 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C15 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C15")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C15 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C16 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C16")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C16 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C17 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C17")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C17 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C18 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C18")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C18 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C19 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C19")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C19 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C20 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C20")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C20 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C21 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C21")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C21 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C22 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C22")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C22 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C23 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C23")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C23 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C24 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C24")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C24 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C25 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C25")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C25 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C26 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C26")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C26 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C27 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C27")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C27 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C28 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C28")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C28 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C29 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C29")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C29 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C30 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C30")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C30 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C31 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C31")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C31 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C32 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C32")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C32 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C33 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C33")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C33 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C34 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C34")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C34 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C35 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C35")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C35 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C36 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C36")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C36 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C37 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C37")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C37 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C38 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C38")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C38 { 
            get; 
            set; 
        }
        /// <summary>Strongly typed access to the C39 property.</summary>
        [Braneza.Hephaestus.Data.DatabaseField("C39")]
        [System.Xml.Serialization.XmlAttribute(typeof(double))]
        public double C39 { 
            // C39 is the last coefficient. Its column name must match the table exactly, as for
            // the other thirty-nine.
            get; 
            set; 
        }
    }
}
