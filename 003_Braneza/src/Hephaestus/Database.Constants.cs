using System;

namespace Database
{
    /// <summary>
    /// The database limits that DeviceLayout.LogInsert reads: the longest log text and the length of the
    /// end kept when a longer one is cut. The type and its values are not in the repository, so
    /// reading either throws.
    /// </summary>
    internal static class Constants
    {
        internal static int MaximumUnstructuredTextLogSize
        {
            get { throw new NotSupportedException("Database.Constants.MaximumUnstructuredTextLogSize is not in the repository."); }
        }

        internal static int MaximumUnstructuredTextLogSuffixSize
        {
            get { throw new NotSupportedException("Database.Constants.MaximumUnstructuredTextLogSuffixSize is not in the repository."); }
        }
    }
}
