using System;
using System.IO;
using Braneza.Hephaestus.Data;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// 003's database through DBUtilities, on the SQLite replacement of SQL Server CE. The
    /// database lies in the folder of tests/App.config's DatabasePath (tests/bin/Debug/DatabaseTests),
    /// made afresh for each case.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseTests");
        static readonly string File_ = Path.Combine(Folder, "Braneza.sdf");

        public DatabaseTests()
        {
            DBUtilities.Close();
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }

        public void Dispose()
        {
            DBUtilities.Close();
        }

        [Fact]
        public void InitCreatesTheDatabaseInTheSettingsFolder()
        {
            Assert.Equal(1, DBUtilities.DBInit(null));
            Assert.True(File.Exists(File_));
            Assert.Equal(new FileInfo(File_).Length, DBUtilities.Size());
            // A second start opens the existing file.
            DBUtilities.Close();
            Assert.Equal(1, DBUtilities.DBInit(null));
        }

        [Fact]
        public void RepairShrinkAndMaintainKeepASoundDatabase()
        {
            Assert.Equal(1, DBUtilities.DBInit(null));
            DBUtilities.Repair();
            DBUtilities.Shrink();
            DBUtilities.Maintain();
            Assert.True(File.Exists(File_));
        }

        [Fact]
        public void AFileThatIsNoDatabaseGivesTheSqlError()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(File_, "this is not a database file, it is text, long enough for a header");
            // SQLite's code for a file that is not a database (26) comes back as the native error.
            Assert.Equal(26, DBUtilities.DBInit(null));
            Assert.Throws<DatabaseException>(() => DBUtilities.Repair());
        }

        [Fact]
        public void AllowableSizeIsAHiddenValue()
        {
            Assert.Throws<NotSupportedException>(() => DBUtilities.AllowableSize());
        }
    }
}
