using System;

using Braneza.Hephaestus.Data;

namespace Hephaestus
{
    /// <summary>
    /// The helpers that DeviceLayout.Logs, DeviceLayout.Settings, DeviceLayout.Limits and DeviceLayout.QCRecords call and no file in the build holds. Their
    /// counterparts in DeviceLayout.StatementFragments join the fragments of statements through
    /// DataExtensions.Encrypt and Constants.Password, which are not in the repository (stand-ins
    /// below that throw); the statements of DeviceLayout.Logs and DeviceLayout.Limits they feed are hidden
    /// values, read before any helper runs.
    /// </summary>
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// The cached selector of a limit's ID in SearchDeployment.
        /// </summary>
        static Func<Limit, int> pathDisposed;

        /// <summary>
        /// The cached selector and joiner of ExtractControl (DeviceLayout.Limits).
        /// </summary>
        static Func<Limit, string> firstSession;

        static Func<string, string, string> propStoreToken;

        /// <summary>
        /// A limit's fragment of the hidden delete of ExtractControl; its form is not in the
        /// repository, so it throws.
        /// </summary>
        static string SortRegistry(Limit sessionInitialized)
        {
            throw new NotSupportedException("The fragment of the hidden limit delete is not in the repository.");
        }

        /// <summary>
        /// A log's fragment of the hidden delete of CheckReference; its form is not in the
        /// repository, so it throws.
        /// </summary>
        static string JoinQueue(Log sessionInitialized)
        {
            throw new NotSupportedException("The fragment of the hidden log delete is not in the repository.");
        }

        /// <summary>
        /// The joiner of CheckReference's fragments; its form is not in the repository, so it
        /// throws.
        /// </summary>
        static string DeployPane(string sessionInitialized, string parentTimer)
        {
            throw new NotSupportedException("The joiner of the hidden log delete is not in the repository.");
        }

        /// <summary>
        /// A calibration's fragment of the hidden delete of FreeGroup; its form is not in the
        /// repository, so it throws.
        /// </summary>
        static string RemoveMenuItem(Calibration sessionInitialized)
        {
            throw new NotSupportedException("The fragment of the hidden calibration delete is not in the repository.");
        }

        /// <summary>
        /// The cached selector and joiner of AddPlugin (DeviceLayout.CalibrationFactors).
        /// </summary>
        static Func<Factor, string> managerID;

        static Func<string, string, string> pathEnabled;

        /// <summary>
        /// The cached selectors and joiners of DeviceLayout.QCRecords (the QC and result deletes and the
        /// recycle bin) and the sort keys of UpdateOptions and EnablePackage (DeviceLayout.Outcomes).
        /// </summary>
        static Func<QC, string> pathCollection;

        static Func<string, string, string> logHandle;

        static Func<QC, int> firstMessage;

        static Func<Outcome, string> firstCaption;

        static Func<string, string, string> outputCount;

        static Func<Outcome, string> lastLine;

        static Func<string, string, string> versionList;

        static Func<Outcome, string> currentAddress;

        static Func<string, string, string> fontPosition;

        static Func<Outcome, long> cancelCollection;

        /// <summary>
        /// A result's fragment of the move to the recycle bin (DeviceLayout.QCRecords ProcessView). No
        /// version holds it; its siblings in DeviceLayout.StatementFragments go through Constants.CleanString and
        /// Constants.Password, which are not in the repository, so it throws.
        /// </summary>
        static string CheckPackage(Outcome sessionInitialized)
        {
            throw new NotSupportedException("The fragment of the recycle-bin move is not in the repository.");
        }

    }

    /// <summary>
    /// The joiner that DeviceLayout.StatementFragments hands the fragments of DeviceLayout's statements to. The
    /// type is not in the repository, so it throws.
    /// </summary>
    internal static class DataExtensions
    {
        internal static string Encrypt(string sessionInitialized, string password, string parentTimer)
        {
            throw new NotSupportedException("DataExtensions.Encrypt is not in the repository.");
        }
    }

    /// <summary>
    /// The password and the fragment maker of DeviceLayout.StatementFragments. The type and the password are not
    /// in the repository, so both throw.
    /// </summary>
    internal static class Constants
    {
        internal static string Password
        {
            get { throw new NotSupportedException("Constants.Password is not in the repository."); }
        }

        internal static string CleanString(string column, string password, string value)
        {
            throw new NotSupportedException("Constants.CleanString is not in the repository.");
        }
    }
}
