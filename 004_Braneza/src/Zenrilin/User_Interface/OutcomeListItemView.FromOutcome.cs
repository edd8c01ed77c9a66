using Braneza.Hephaestus.Data;
using System.Collections.Generic;
using System.Reflection;

namespace Braneza.Zenrilin.User_Interface
{
    public partial class OutcomeListItemView
    {
        /// <summary>
        /// For the writer, which needs a parameterless constructor to build its serializer.
        /// </summary>
        private OutcomeListItemView() { }

        /// <summary>
        /// A row of the latest-results list: each of its columns takes the text of the OutcomeView
        /// of the same outcome under the same name. GroupInfo is set by the list afterwards
        /// (Execution.ListRows).
        /// </summary>
        public OutcomeListItemView(Outcome o, List<UnitCharacteristicsAttribute> UnitCharacteristicsProperties, int PageCount, int ActualPage)
        {
            var view = new OutcomeView(o, UnitCharacteristicsProperties, PageCount, ActualPage);
            foreach (PropertyInfo property in typeof(OutcomeListItemView).GetProperties())
                property.SetValue(this, typeof(OutcomeView).GetProperty(property.Name).GetValue(view, null), null);
        }
    }
}
