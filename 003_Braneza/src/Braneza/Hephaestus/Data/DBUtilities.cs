/*
 * Wraps calls on DeviceLayout as database start-up, repair, maintenance, shrink, size and close
 * operations, and defines DatabaseException to carry a message together with an inner exception.
 */
using Hephaestus;
using System;
using System.Data.SqlServerCe;
using System.Xml.Serialization;

namespace Braneza.Hephaestus.Data
{
    public class DatabaseException : Exception
    {
        public DatabaseException(string Message, Exception innerException) : base(Message, innerException) {}
    }
    public class DBUtilities
    {
        public DBUtilities()
        {
        }
        /// <summary>
        /// Reports start-up as a code rather than an exception: 1 on success, the SQL Server
        /// Compact native error number when a SqlCeException is caught, and -1 for any other
        /// exception.
        /// </summary>
        public static int DBInit(ProgressDelegate progress)
        {
            try
            {
                DeviceLayout.ConnectStub(progress);
                return 1;
            }
            catch(Exception ex)
            {
                if (ex is SqlCeException)
                    return ((SqlCeException)ex).NativeError;
                else
                    return -1;
            }
        }
        public static void Repair()
        {
            DeviceLayout.AttachPath();
        }
        public static void Maintain()
        {
            try
            {
                // The three follow-up calls run only when DeletePane returns true, and any
                // exception from DeletePane or from them is swallowed, so Maintain never throws.
                if (DeviceLayout.DeletePane())
                {
                    DeviceLayout.PrintPackage();
                    DeviceLayout.PrintSolution();
                    string Variable = DeviceLayout.FormatReference();
                }
            }
            catch (Exception)
            {   }
        }
        public static void Shrink()
        {
            string Variable = DeviceLayout.FormatReference();
        }
        public static long Size()
        {
            return DeviceLayout.ConnectDomain;
        }
        public static long AllowableSize()
        {
            return DeviceLayout.CopyToolbar;
        }
        public static void Close()
        {
            DeviceLayout.PrintPackage();
        }
    }
}
