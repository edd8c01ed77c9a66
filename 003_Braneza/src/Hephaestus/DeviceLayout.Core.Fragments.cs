using System;

using Braneza.Hephaestus.Data;

namespace Hephaestus
{
    /// <summary>
    /// The helpers that DeviceLayout.3, DeviceLayout.5 and DeviceLayout.6 call and no file in the build holds. Their
    /// counterparts in DeviceLayout.11 join the fragments of hidden statements through
    /// DataExtensions.Encrypt and Constants.Password, which are not in the repository; the
    /// statements they feed are hidden values, read before any helper runs.
    /// </summary>
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// The cached selector of a limit's ID in SearchDeployment.
        /// </summary>
        static Func<Limit, int> pathDisposed;

        /// <summary>
        /// A limit's ID. DeviceLayout.11 holds this member too; this copy stands for it while that
        /// file is out of the build.
        /// </summary>
        static int UncheckView(Limit sessionInitialized)
        {
            return sessionInitialized.ID;
        }

        /// <summary>
        /// The cached selector and joiner of ExtractControl (DeviceLayout.6).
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
        /// The joiner of ExtractControl's fragments. DeviceLayout.11 holds this member over
        /// DataExtensions.Encrypt and Constants.Password, which are not in the repository; this
        /// copy stands for it while that file is out of the build, and throws.
        /// </summary>
        static string UnregisterDeployment(string sessionInitialized, string parentTimer)
        {
            throw new NotSupportedException("DataExtensions.Encrypt and Constants.Password are not in the repository.");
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
        /// The joiner of FreeGroup's fragments. DeviceLayout.11 holds this member over
        /// DataExtensions.Encrypt and Constants.Password, which are not in the repository; this
        /// copy stands for it while that file is out of the build, and throws.
        /// </summary>
        static string ReducePackage(string sessionInitialized, string parentTimer)
        {
            throw new NotSupportedException("DataExtensions.Encrypt and Constants.Password are not in the repository.");
        }

        /// <summary>
        /// The cached selector and joiner of AddPlugin (DeviceLayout.4).
        /// </summary>
        static Func<Factor, string> managerID;

        static Func<string, string, string> pathEnabled;

        /// <summary>
        /// A factor's fragment of AddPlugin's statement. DeviceLayout.11 holds this member over
        /// Constants.CleanString and Constants.Password, which are not in the repository; this copy
        /// stands for it while that file is out of the build, and throws.
        /// </summary>
        static string DeletePlugin(Factor sessionInitialized)
        {
            throw new NotSupportedException("Constants.CleanString and Constants.Password are not in the repository.");
        }

        /// <summary>
        /// The joiner of AddPlugin's fragments. DeviceLayout.11 holds this member over
        /// DataExtensions.Encrypt and Constants.Password, which are not in the repository; this
        /// copy stands for it while that file is out of the build, and throws.
        /// </summary>
        static string SaveCommand(string sessionInitialized, string parentTimer)
        {
            throw new NotSupportedException("DataExtensions.Encrypt and Constants.Password are not in the repository.");
        }
    }

    /// <summary>
    /// The static slot of InvokeMode.cs that DeviceLayout.6 compares with; this copy stands for it
    /// while that file is out of the build.
    /// </summary>
    internal sealed class DatabaseSite
    {
        internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Limit> sessionInitialized = null;
    }

    /// <summary>
    /// The concatenation helper of InvokeMode.cs that DeviceLayout.3 calls; this copy stands for it
    /// while that file is out of the build.
    /// </summary>
    internal sealed class DeviceList
    {
        internal static string EnableReference(string sessionInitialized, string parentTimer)
        {
            // Two-part concatenation in which null counts as empty.
            return sessionInitialized + parentTimer;
        }
    }
}
