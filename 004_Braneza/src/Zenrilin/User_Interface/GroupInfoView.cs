#region Namespaces
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;
#endregion

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// One page of up to nine group entries, each flattened to a text triple, plus paging state,
    /// for XML display.
    /// </summary>
    public class GroupInfoView : DBView
    {
        #region Fields
        private string handlerDisposed;
        private string firstHandler;
        private string nameInitialized;
        private string containerInstance;
        private string childGenerator;
        private string childFilter;
        private string namesAvailable;
        private string nextKeywords;
        private string cancelHeader;
        private string addressList;
        private string handlerToken;
        /// <summary>
        /// The reflection lookup table is per-instance state only; it must stay out of the XML so
        /// that just the GI, page count and actual page attributes are written.
        /// </summary>
        [XmlIgnore]
        private PropertyInfo[] rootManager;
        #endregion

        #region Constructors

        private GroupInfoView() { }

        /// <summary>
        /// Create a new instance of the GroupInfoView class from the provided list.
        /// </summary>
        /// <param name="giList">
        /// The GI list, where the item1 is the map string, the item2 is city inner id, and the item3 is pass as boolean.
        /// </param>
        public GroupInfoView(List<Braneza.Hephaestus.Data.Tuple<string, int, bool>> giList, int pageCount, int actualPage)
        {
            #region Initialize the rootManager Array
            // The slot order here fixes which list index lands in which GI attribute: index 0 goes
            // to GI0 and so on. Renaming a GI property makes GetProperty return null and the fill
            // loop below throws at SetValue.
            this.rootManager = new System.Reflection.PropertyInfo[]
            {
                typeof(GroupInfoView).GetProperty("GI0"),
                typeof(GroupInfoView).GetProperty("GI1"),
                typeof(GroupInfoView).GetProperty("GI2"),
                typeof(GroupInfoView).GetProperty("GI3"),
                typeof(GroupInfoView).GetProperty("GI4"),
                typeof(GroupInfoView).GetProperty("GI5"),
                typeof(GroupInfoView).GetProperty("GI6"),
                typeof(GroupInfoView).GetProperty("GI7"),
                typeof(GroupInfoView).GetProperty("GI8")
            };
            #endregion

            #region Fill them with the Info
            // Checked before any slot is filled, so a null list leaves no partially written
            // instance behind. The reflection array is already built at this point but holds no
            // data.
            if (giList == null)
            {
                throw new ArgumentException("Can not have a null value as a parameter!");
            }
            // The loop runs over the nine slots, not over the list, so an empty list is valid and
            // clears every slot.
            for (int i = 0; i < this.rootManager.Length; i++)
            {
                // Entries past the ninth are ignored and missing ones become empty strings, so a
                // page always yields exactly nine GI attributes. A tuple of ("A", 3, true) is
                // written as "{A, 3, true}"; Item1 is inserted as is, so a comma or brace inside
                // it would be indistinguishable from the separators.
                this.rootManager[i].SetValue(this, giList.Count > i ? string.Concat(
                                                                    "{",
                                                                    giList[i].Item1,
                                                                    ", ",
                                                                    giList[i].Item2.ToString(),
                                                                    ", ",
                                                                    giList[i].Item3.ToString().ToLower(),
                                                                    "}"
                                                                    ) : string.Empty, null);
            }
            #endregion

            // Page numbers are passed through unchecked; nothing here requires actualPage to be
            // within pageCount or either to be positive.
            this.PageCount = pageCount.ToString();
            this.ActualPage = actualPage.ToString();
        }
        #endregion

        #region Properties

        /// <summary>
        /// String of ordered map indicator of the dt-k pcir(s)
        /// </summary>
        [XmlAttribute(typeof(string))]
		public string GI0 { get => handlerDisposed; set => handlerDisposed = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI1 { get => firstHandler; set => firstHandler = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI2 { get => nameInitialized; set => nameInitialized = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI3 { get => containerInstance; set => containerInstance = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI4 { get => childGenerator; set => childGenerator = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI5 { get => childFilter; set => childFilter = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI6 { get => namesAvailable; set => namesAvailable = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI7 { get => nextKeywords; set => nextKeywords = value; }

		/// <summary>
		/// String of ordered map indicator of the dt-k pcir(s)
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string GI8 { get => cancelHeader; set => cancelHeader = value; }

		/// <summary>
		/// Represents the page count of the list
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string PageCount { get => addressList; set => addressList = value; }

		/// <summary>
		/// Represents the actual page of the list
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string ActualPage { get => handlerToken; set => handlerToken = value; }
        #endregion

        #region Methods
        /// <summary>
        /// Writes this instance to the provided XmlWriter.
        /// </summary>
        /// <param name="writer">
        /// The writer to write to.
        /// </param>
        public override void WriteXml(XmlWriter writer)
        {
            // Writing goes through the shared Serialization helper for this type, so output
            // follows the XmlAttribute markings on the public properties.
            Serialization<GroupInfoView>.Write(writer, this);
        }
        #endregion
    }
}
