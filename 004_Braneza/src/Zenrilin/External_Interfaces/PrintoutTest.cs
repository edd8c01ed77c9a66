/*
 * Pairs one setting name from the Hephaestus data with a list of text values, both readable and
 * replaceable through properties.
 */
namespace Braneza.Zenrilin.External_Interfaces {
    using System.Collections.Generic;
    public class PrintoutTest {
        private Braneza.Hephaestus.Data.SettingNames name;
        private List<string> valueList;
        /// <summary>
        /// Copies the array into a fresh list, so later changes to the caller's array do not show
        /// here; a null array makes AddRange throw.
        /// </summary>
        public PrintoutTest(Braneza.Hephaestus.Data.SettingNames name, string[] values) {
            this.Name = name;
            this.ValueList = new List<string>();
            this.ValueList.AddRange( values );
        }
        public Braneza.Hephaestus.Data.SettingNames Name {
            get { return this.name; }
            set { this.name = value; }
        }
        public List<string> ValueList {
            get { return this.valueList; }
            set { this.valueList = value; }
        }
    }
}
