namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        #region Schema
        /// <summary>
        /// The tables of a new database, made by <see cref="ConnectStub"/> when the file does not
        /// exist (the device's template database is not in the repository). The columns are those
        /// of the code's SQL and readers: Setting and Log of DeviceLayout.5 and DeviceLayout.2 (in
        /// the order the readers take them), tSetting and tLimit of the upgrade steps in
        /// DeviceLayout.cs.
        /// </summary>
        internal static readonly string[] Schema =
        {
            @"CREATE TABLE [Setting] (
                [SettingID] INTEGER PRIMARY KEY AUTOINCREMENT,
                [Date] datetime NOT NULL,
                [Type] smallint NOT NULL,
                [Value] nvarchar(4000) NULL,
                [Name] nvarchar(100) NOT NULL)",
            @"CREATE TABLE [Log] (
                [LogID] INTEGER PRIMARY KEY AUTOINCREMENT,
                [Date] datetime NOT NULL,
                [Type] int NOT NULL,
                [Data] ntext NOT NULL,
                [ReagentKey_Detergent] int NOT NULL,
                [ReagentKey_Cleaner] int NOT NULL,
                [ReagentKey_Lyse] int NOT NULL,
                [DataToTranslate] ntext NOT NULL,
                [Level] tinyint NOT NULL)",
            @"CREATE TABLE [tSetting] (
                [Id] int NULL,
                [DateValue] int NULL,
                [Name] nvarchar(100) NULL,
                [Value] nvarchar(4000) NULL)",
            @"CREATE TABLE [tLimit] (
                [Type] nvarchar(100) NULL)",
        };
        #endregion
    }
}
