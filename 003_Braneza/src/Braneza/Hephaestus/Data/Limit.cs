/*
 * Describes one record of limit settings as a flat set of auto-properties: an ID, a Type, a Name
 * and 160 doubles. The doubles form forty indexed L/H pairs followed by forty indexed A/B pairs.
 * Every property carries both an XmlAttribute marker and a DatabaseField string, so the same
 * fields serve XML serialization and whatever code reads the DatabaseField strings. Clone returns
 * a shallow memberwise copy, so a caller can edit a copy while the source instance keeps its
 * values.
 */
using System;
using System.Xml.Serialization;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// Passing the class itself as the type argument to DBEntity&lt;Limit&gt; lets members the base
    /// declares in terms of that argument be typed as Limit. ID below is marked override, so the
    /// base must declare an ID that is virtual or abstract. ICloneable is met by the single Clone
    /// method at the end of the class.
    /// </summary>
    public class Limit : DBEntity<Limit>, ICloneable
    {
        #region DB Fields

        /// <summary>
        /// ID is the only property whose DatabaseField string differs from its property name: it is
        /// LimitID rather than ID, while every other property below passes its own name. As an int
        /// auto-property it is 0 until set. Clone copies it unchanged, so a copy carries the same
        /// ID as its source.
        /// </summary>
        [XmlAttribute(typeof(int))]
        [DatabaseField("LimitID")]
        public override int ID { get; set; }

        /// <summary>
        /// Because Type is marked with XmlAttribute, XmlSerializer must write it as an attribute.
        /// That only works for a type that serializes as simple text, so LimitTypes has to be such
        /// a type for the whole class to serialize. Otherwise XmlSerializer fails when it builds
        /// the serializer for Limit.
        /// </summary>
        [XmlAttribute(typeof(LimitTypes))]
        [DatabaseField("Type")]
        public LimitTypes Type { get; set; }

        /// <summary>
        /// Name is a string and stays null until assigned. XmlSerializer omits an attribute whose
        /// value is null, so an unset Name is absent from the XML and reads back as null. Clone
        /// shares the same string reference, which is harmless because strings cannot be changed in
        /// place.
        /// </summary>
        [XmlAttribute(typeof(string))]
        [DatabaseField("Name")]
        public string Name { get; set; }

        /// <summary>
        /// L0 opens the first block: forty doubles in L/H pairs indexed 0 through 39, L0/H0 up to
        /// L39/H39, with each pair sharing its index. Unassigned doubles keep their default of 0.0,
        /// so a record whose values were never set reads as all zeros rather than as missing.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("L0")]
        public double L0 { get; set; }

        /// <summary>
        /// Each XmlAttribute here names typeof(double), matching the property type. XmlSerializer
        /// writes doubles in invariant-culture form, so 1.5 appears as 1.5 whatever decimal
        /// separator the machine uses. Special values are also written as text: NaN as NaN and
        /// positive infinity as INF.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("H0")]
        public double H0 { get; set; }

        /// <summary>
        /// These are plain auto-properties with no checks. Nothing in this class stops an L value
        /// from being greater than its H value, or stops negative, NaN or infinite values. Any such
        /// rule has to be enforced by the code that sets them.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("L1")]
        public double L1 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H1")]
        public double H1 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L2")]
        public double L2 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H2")]
        public double H2 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L3")]
        public double L3 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H3")]
        public double H3 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L4")]
        public double L4 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H4")]
        public double H4 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L5")]
        public double L5 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H5")]
        public double H5 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L6")]
        public double L6 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H6")]
        public double H6 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L7")]
        public double L7 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H7")]
        public double H7 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L8")]
        public double L8 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H8")]
        public double H8 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L9")]
        public double L9 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H9")]
        public double H9 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L10")]
        public double L10 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H10")]
        public double H10 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L11")]
        public double L11 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H11")]
        public double H11 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L12")]
        public double L12 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H12")]
        public double H12 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L13")]
        public double L13 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H13")]
        public double H13 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L14")]
        public double L14 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H14")]
        public double H14 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L15")]
        public double L15 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H15")]
        public double H15 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L16")]
        public double L16 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H16")]
        public double H16 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L17")]
        public double L17 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H17")]
        public double H17 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L18")]
        public double L18 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H18")]
        public double H18 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L19")]
        public double L19 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H19")]
        public double H19 { get; set; }

        /// <summary>
        /// The class has no array or indexer over the pairs. Code that walks them by number must
        /// name each one, such as L20 and H20 here, or find them by reflection using these exact
        /// property names.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("L20")]
        public double L20 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H20")]
        public double H20 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L21")]
        public double L21 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H21")]
        public double H21 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L22")]
        public double L22 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H22")]
        public double H22 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L23")]
        public double L23 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H23")]
        public double H23 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L24")]
        public double L24 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H24")]
        public double H24 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L25")]
        public double L25 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H25")]
        public double H25 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L26")]
        public double L26 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H26")]
        public double H26 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L27")]
        public double L27 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H27")]
        public double H27 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L28")]
        public double L28 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H28")]
        public double H28 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L29")]
        public double L29 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H29")]
        public double H29 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L30")]
        public double L30 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H30")]
        public double H30 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L31")]
        public double L31 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H31")]
        public double H31 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L32")]
        public double L32 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H32")]
        public double H32 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L33")]
        public double L33 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H33")]
        public double H33 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L34")]
        public double L34 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H34")]
        public double H34 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L35")]
        public double L35 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H35")]
        public double H35 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L36")]
        public double L36 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H36")]
        public double H36 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L37")]
        public double L37 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H37")]
        public double H37 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L38")]
        public double L38 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("H38")]
        public double H38 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("L39")]
        public double L39 { get; set; }

        /// <summary>
        /// H39 closes the L/H block. Indexing starts at 0, so the fortieth pair is number 39. The
        /// next property, A0, begins a second block of the same size.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("H39")]
        public double H39 { get; set; }

        /// <summary>
        /// A0 opens the A/B block, laid out exactly like the L/H block: forty pairs, A0/B0 through
        /// A39/B39, each a double whose DatabaseField string is its own name. Together the two
        /// blocks hold 160 doubles, so with ID, Type and Name the class has 163 properties carrying
        /// DatabaseField.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("A0")]
        public double A0 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B0")]
        public double B0 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A1")]
        public double A1 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B1")]
        public double B1 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A2")]
        public double A2 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B2")]
        public double B2 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A3")]
        public double A3 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B3")]
        public double B3 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A4")]
        public double A4 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B4")]
        public double B4 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A5")]
        public double A5 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B5")]
        public double B5 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A6")]
        public double A6 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B6")]
        public double B6 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A7")]
        public double A7 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B7")]
        public double B7 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A8")]
        public double A8 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B8")]
        public double B8 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A9")]
        public double A9 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B9")]
        public double B9 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A10")]
        public double A10 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B10")]
        public double B10 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A11")]
        public double A11 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B11")]
        public double B11 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A12")]
        public double A12 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B12")]
        public double B12 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A13")]
        public double A13 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B13")]
        public double B13 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A14")]
        public double A14 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B14")]
        public double B14 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A15")]
        public double A15 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B15")]
        public double B15 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A16")]
        public double A16 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B16")]
        public double B16 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A17")]
        public double A17 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B17")]
        public double B17 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A18")]
        public double A18 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B18")]
        public double B18 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A19")]
        public double A19 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B19")]
        public double B19 { get; set; }

        /// <summary>
        /// A20 and B20 sit at the midpoint of the A/B block, mirroring L20 and H20. Both blocks use
        /// the same index numbers, so index 20 names four properties in all: L20, H20, A20 and B20.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("A20")]
        public double A20 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B20")]
        public double B20 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A21")]
        public double A21 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B21")]
        public double B21 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A22")]
        public double A22 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B22")]
        public double B22 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A23")]
        public double A23 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B23")]
        public double B23 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A24")]
        public double A24 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B24")]
        public double B24 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A25")]
        public double A25 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B25")]
        public double B25 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A26")]
        public double A26 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B26")]
        public double B26 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A27")]
        public double A27 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B27")]
        public double B27 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A28")]
        public double A28 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B28")]
        public double B28 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A29")]
        public double A29 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B29")]
        public double B29 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A30")]
        public double A30 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B30")]
        public double B30 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A31")]
        public double A31 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B31")]
        public double B31 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A32")]
        public double A32 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B32")]
        public double B32 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A33")]
        public double A33 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B33")]
        public double B33 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A34")]
        public double A34 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B34")]
        public double B34 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A35")]
        public double A35 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B35")]
        public double B35 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A36")]
        public double A36 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B36")]
        public double B36 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A37")]
        public double A37 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B37")]
        public double B37 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A38")]
        public double A38 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("B38")]
        public double B38 { get; set; }

        [XmlAttribute(typeof(double))]
        [DatabaseField("A39")]
        public double A39 { get; set; }

        /// <summary>
        /// B39 is the last mapped property. A new property added here needs both attributes to
        /// match the rest. Without XmlAttribute, XmlSerializer would write a public property as a
        /// child element instead of an attribute. Without DatabaseField, it would lack the name
        /// string every other property carries.
        /// </summary>
        [XmlAttribute(typeof(double))]
        [DatabaseField("B39")]
        public double B39 { get; set; }

        #endregion

        /// <summary>
        /// Clone meets ICloneable by returning the copy typed as object, so callers must cast the
        /// result to Limit. Assigning any property on the copy changes only the copy. This is
        /// because the doubles and the int are stored by value and the shared Name string cannot be
        /// altered in place.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field in one step, including fields declared in
            // DBEntity<Limit>, and runs no constructor. Any field that holds a mutable object ends
            // up shared by the source and the copy. Such a field would need its own copy step here
            // to keep the two independent.
            return MemberwiseClone();
        }
    }
}
