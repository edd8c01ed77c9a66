namespace Braneza.Zenrilin.User_Interface
{
    using Braneza.Hephaestus.Data;
    using Braneza.Thalia.Globalization;
    using Braneza.Zenrilin.MainPanels;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml.Serialization;
    
    /// <summary>
    /// View model for one page of event-log entries, written out as XML attributes: up to ten item
    /// lines plus page count and current page number.
    /// </summary>
    public class HistoryListView : DBView {

        [XmlIgnore]
        private readonly PropertyInfo[] lineProperties;
        [XmlAttribute(typeof(string))]
        public String HL0 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL1 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL2 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL3 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL4 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL5 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL6 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL7 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL8 { get; set; }
        [XmlAttribute(typeof(string))]
        public String HL9 { get; set; }
        [XmlAttribute(typeof(string))]
        public String PageCount { get; set; }
        [XmlAttribute(typeof(string))]
        public String ActualPage { get; set; }

        private HistoryListView() { }

        public HistoryListView(List<Log> listItems, Int32 PageCount, Int32 ActualPageIndex) {
            // Property handles in display order, so index n of the entries fills HLn.
            this.lineProperties = new PropertyInfo[] {
                typeof(HistoryListView).GetProperty("HL0"), 
                typeof(HistoryListView).GetProperty("HL1"), 
                typeof(HistoryListView).GetProperty("HL2"), 
                typeof(HistoryListView).GetProperty("HL3"), 
                typeof(HistoryListView).GetProperty("HL4"), 
                typeof(HistoryListView).GetProperty("HL5"), 
                typeof(HistoryListView).GetProperty("HL6"), 
                typeof(HistoryListView).GetProperty("HL7"), 
                typeof(HistoryListView).GetProperty("HL8"), 
                typeof(HistoryListView).GetProperty("HL9")
            };
            // A null list is rejected; an empty list is allowed and leaves all ten lines blank.
            if(ReferenceEquals(listItems, null)) {
                throw new ArgumentException("");
            }
            int num = 0;
            while(num < this.lineProperties.Length) {
                // Only the first ten entries are used; any extra entries in the list are ignored.
                if(listItems.Count > num) {
                    String translate = listItems[num].DataToTranslate.Translate();
                    String text = listItems[num].Data;
                    PropertyInfo property = this.lineProperties[num];
                    HistoryListView obj = this;
                    String[] array = new String[13];
                    array[0] = "<Item Icon=\"";
                    array[1] = listItems[num].Type.GetTranslateAttribute().Translate();
                    array[2] = "\" Type=\"";
                    array[3] = ((object)listItems[num].Type).ToString();
                    array[4] = "\" Time=\"";
                    array[5] = MainPage.QuoteEditor(listItems[num].Date);
                    array[6] = "\" Title=\"";
                    array[7] = translate;
                    array[8] = "\" Content=\"";
                    // Double quotes in the entry text become single quotes so they cannot close
                    // the Content attribute early.
                    array[9] = text.Replace('"', '\'');
                    array[10] = "\" Level=\"";
                    array[11] = ((Object)listItems[num].Level).ToString();
                    array[12] = "\" />";
                    property.SetValue(obj, String.Concat(array), null);
                } else {
                    // Unused lines are set to an empty string rather than left null, so all ten
                    // slots always hold a value.
                    this.lineProperties[num].SetValue(this, "", null);
                }
                num = num + 1;
            }
            this.PageCount = PageCount.ToString();
            this.ActualPage = ActualPageIndex.ToString();
        }

        public override void WriteXml(System.Xml.XmlWriter writer) {
            Serialization<HistoryListView>.Write(writer, this);
        }

    }

}
