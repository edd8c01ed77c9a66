#region Namespaces

using System;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.MainPanels;

#endregion

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Serializable, XmlView class for the zenrilin LIS Order view.
    /// </summary>
    public class LISOrderView : DBView
    {

        #region Fields
        /// <summary>
        /// Each backing field holds one serialized attribute; the field names do not match the
        /// properties they back, so edit the property, not the field name.
        /// </summary>
        private string urlEnabled;
        private string names;
        private string childOptions;
        private string childCaption;
        private string lockMap;
        private string lastWrapper;
        private string activeOutput;
        private string managerCollection;
        private string firstPropStore;
        private string userDataInitialized;
        private string optionsToken;
        #endregion

        #region Constructors

        private LISOrderView() { }

        /// <summary>
        /// Create a new instance from the specified <see cref="Outcome"/>.
        /// </summary>
        /// <param name="o">
        /// The source <see cref="Outcome"/>.
        /// </param>
        /// <param name="selected">
        /// Whether the row is selected or not.
        /// </param>
        public LISOrderView(Outcome o, bool selected)
        {
            // Every value is copied to a string at construction; the view keeps no reference to
            // the Outcome and later changes to it are not reflected.
            this.OutcomeID = o.ID.ToString();
            this.SampleID = o.SampleID;
            this.Comment1 = o.Comment1;
            this.Comment2 = o.Comment2;
            this.Comment3 = o.Comment3;
            // Dates are stored already formatted by MainPage.PublishProject, so a consumer of this
            // view gets display text rather than a parseable date value.
            this.Date = MainPage.PublishProject(o.OrderedDate);
            // Lowercased so the attribute reads "true" or "false", matching how GroupInfoView
            // writes its boolean item.
            this.Selected = selected.ToString().ToLower();
            this.BirthDate = MainPage.PublishProject(o.BirthDate);
            this.Gender = o.Gender.ToString();
            this.LimitName = Limits.Instance[o.LimitKey].Type.ToString();
            // When the limit type has no translation attribute, the limit's own Name is shown
            // instead of a translated type name. Limits.Instance is indexed up to four times here,
            // so the same LimitKey must resolve to the same limit on every lookup.
            this.LimitNameTranslated = Limits.Instance[o.LimitKey].Type.GetTranslateAttribute() == TranslateAttribute.None ? Limits.Instance[o.LimitKey].Name : Limits.Instance[o.LimitKey].Type.GetTranslateAttribute().Translate();
        }

        /// <summary>
        /// A row that is not checked (Execution.LISOrders sets IsChecked afterwards).
        /// </summary>
        public LISOrderView(Outcome o)
            : this(o, false)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Sets Selected: a checked order is the selected row. Internal, so the writer, which
        /// takes public properties only, does not emit it.
        /// </summary>
        internal bool IsChecked
        {
            get { return Selected == "true"; }
            set { Selected = value.ToString().ToLower(); }
        }

        /// <summary>
        /// The ID of the outcome as a string.
        /// </summary>
        [XmlAttribute(typeof(string))]
		public string OutcomeID { get => urlEnabled; set => urlEnabled = value; }

		/// <summary>
		/// The ID of the sample as a string.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string SampleID { get => names; set => names = value; }

		/// <summary>
		/// The first comment as a string.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string Comment1 { get => childOptions; set => childOptions = value; }

		/// <summary>
		/// The second comment as a string.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string Comment2 { get => childCaption; set => childCaption = value; }

		/// <summary>
		/// The third comment as a string.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string Comment3 { get => lockMap; set => lockMap = value; }

        /// <summary>
        /// The date of the order as a string.
        /// </summary>
        [XmlAttribute(typeof(string))]
		public string Date { get => lastWrapper; set => lastWrapper = value; }

		/// <summary>
		/// Whether the row i selected or not.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string Selected { get => activeOutput; set => activeOutput = value; }

		/// <summary>
		/// The birth date as a string.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string BirthDate { get => managerCollection; set => managerCollection = value; }

		/// <summary>
		/// the <see cref="Gender"/> as a string.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string Gender { get => firstPropStore; set => firstPropStore = value; }

		/// <summary>
		/// The limit type <see cref="Enum"/> name as a string.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string LimitName { get => userDataInitialized; set => userDataInitialized = value; }

		/// <summary>
		/// The translated limit type name.
		/// </summary>
		[XmlAttribute(typeof(string))]
		public string LimitNameTranslated { get => optionsToken; set => optionsToken = value; }
        #endregion

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<LISOrderView>.Write(writer, this);
        }
    }
}
