using Braneza.Hephaestus.Data;
using System.Collections.Generic;
using System.Reflection;

namespace Braneza.Zenrilin.User_Interface
{
    public partial class OutcomeTSFView
    {
        /// <summary>
        /// For the writer, which needs a parameterless constructor to build its serializer.
        /// </summary>
        private OutcomeTSFView() { }

        /// <summary>
        /// The export row of an outcome: every column the OutcomeView of the same outcome has
        /// under the same name takes its text from there, and MachineID comes from the outcome.
        /// </summary>
        public OutcomeTSFView(Outcome o, List<UnitCharacteristicsAttribute> UnitCharacteristicsProperties, int PageCount, int ActualPage)
        {
            var view = new OutcomeView(o, UnitCharacteristicsProperties, PageCount, ActualPage);
            foreach (PropertyInfo property in typeof(OutcomeTSFView).GetProperties())
            {
                PropertyInfo source = typeof(OutcomeView).GetProperty(property.Name);
                if (source != null)
                    property.SetValue(this, source.GetValue(view, null), null);
            }
            MachineID = o.MachineID;
            // OutcomeView has no mean of the third DC level.
            WBCDCLevel2Mean = o.WbcDCLevel2.Length > 0 ? System.Linq.Enumerable.Average(o.WbcDCLevel2, b => (double)b).ToString("F1") : string.Empty;
        }
    }
}
