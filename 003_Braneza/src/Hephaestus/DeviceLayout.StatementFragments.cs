namespace Hephaestus
{
    using Braneza.Hephaestus.Misc;
    using Braneza.Hephaestus.Data;

    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Every record-to-ID mapper here dereferences its argument directly, so a null record
        /// throws NullReferenceException rather than mapping to a default ID.
        /// </summary>
        static int ListOutline(Log sessionInitialized)
        {
            return sessionInitialized.ID;
        }

        static string ReducePackage(string sessionInitialized, string parentTimer)
        {
            // All string helpers in this class make the same call, so for equal inputs and
            // parentTimer they return the same result; changing Constants.Password changes every
            // one of them.
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static int NavigateMethod(Calibration sessionInitialized)
        {
            return sessionInitialized.ID;
        }

        static string DeletePlugin(Factor sessionInitialized)
        {
            // Combines the ID member selected through DbField with the record's ID as text, both
            // under Constants.Password, so the result depends on the record's ID value and the
            // password.
            return Constants.CleanString(((Factor)sessionInitialized).DbField(m => m.ID), Constants.Password, sessionInitialized.ID.ToString());
        }

        static string SaveCommand(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static string DeployTreeNode(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static int UncheckView(Limit sessionInitialized)
        {
            return sessionInitialized.ID;
        }

        static string UnregisterDeployment(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static string ClearAssembly(QC sessionInitialized)
        {
            // Same pattern as the Factor mapper, applied to a QC record.
            return Constants.CleanString(((QC)sessionInitialized).DbField(m => m.ID), Constants.Password, sessionInitialized.ID.ToString());
        }

        static string DetachPciture(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static int CloneReference(QC sessionInitialized)
        {
            return sessionInitialized.ID;
        }

        static string FreeBitmap(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static string ReduceNetwork(Outcome sessionInitialized)
        {
            // Same pattern as the Factor mapper; GenerateConfig below performs the identical call
            // for an Outcome.
            return Constants.CleanString(((Outcome)sessionInitialized).DbField(m => m.ID), Constants.Password, sessionInitialized.ID.ToString());
        }

        static string DeleteAssembly(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static string GenerateConfig(Outcome sessionInitialized)
        {
            return Constants.CleanString(((Outcome)sessionInitialized).DbField(m => m.ID), Constants.Password, sessionInitialized.ID.ToString());
        }

        static string PublishLine(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static long EditView(Outcome sessionInitialized)
        {
            // Ticks counts 100 ns units from 0001-01-01, so later dates map to larger values, and
            // DateTimeKind is not part of the result.
            return sessionInitialized.Date.Ticks;
        }

        static string SortReference(string sessionInitialized, string parentTimer)
        {
            return DataExtensions.Encrypt(sessionInitialized, Constants.Password, parentTimer);
        }

        static int DetachBuilder(Reagent sessionInitialized)
        {
            return sessionInitialized.ID;
        }
    }
}
