using System;
using System.Linq;
using System.Reflection;

using System.Windows.Forms;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        /// <summary>
        /// True when the control's FactoryID matches SelectedQCID, so this depends on the current
        /// selection. QuoteTextFile applies the same test.
        /// </summary>
        private static bool EnablePackage(QC qc)
        {
            return EmulatorTable.EnableReference(qc.FactoryID, SelectedQCID);
        }

        private static bool UnregisterPath(PropertyInfo p)
        {
            // The attribute type and both numbers come from runtime lookups. The second argument
            // is the inherit flag, so attributes on base declarations count only when its lookup
            // is nonzero. The result is true only when the count exceeds the second lookup.
            return p.GetCustomAttributes(Type.GetTypeFromHandle(ResourceResolver.EnableReference()), ProcessManager.PublishConfig(15380) != 0).Count() > ProcessManager.PublishConfig(15384);
        }

        private static string UpdatePath(string header, string parts)
        {
            return ContextLoader.EnableReference(header, StreamEditor.SelectIcon(4769), parts);
        }

        private static string CloseTextFile(string header, string parts)
        {
            return ContextLoader.EnableReference(header, StreamEditor.SelectIcon(907), parts);
        }

        private static bool QuoteTextFile(QC qc)
        {
            return EmulatorTable.EnableReference(qc.FactoryID, SelectedQCID);
        }

        private static string FormatReference(string header, string parts)
        {
            return ContextLoader.EnableReference(header, StreamEditor.SelectIcon(907), parts);
        }

        /// <summary>
        /// Compares the level's integer value, so the enum's numbering must match the looked-up
        /// code. FreePciture and DeletePane differ only in which code they use.
        /// </summary>
        private static bool ConnectDomain(Factor factor)
        {
            return (int)factor.Level == ProcessManager.PublishConfig(15444);
        }

        /// <summary>
        /// Returns the date to use as a key when sorting or picking among the filtered factors.
        /// </summary>
        private static DateTime CopyToolbar(Factor factor)
        {
            return factor.Date;
        }

        private static DateTime AttachPath(Factor factor)
        {
            return factor.Date;
        }

        private static bool FreePciture(Factor factor)
        {
            return (int)factor.Level == ProcessManager.PublishConfig(15448);
        }

        private static DateTime PrintPackage(Factor factor)
        {
            return factor.Date;
        }

        private static bool DeletePane(Factor factor)
        {
            return (int)factor.Level == ProcessManager.PublishConfig(15452);
        }

        private static DateTime PrintSolution(Factor factor)
        {
            return factor.Date;
        }
    }
}
