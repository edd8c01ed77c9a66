using System;
using System.Xml.Serialization;
using System.Linq;
using System.Reflection;

using Braneza.Thalia.Globalization;

namespace Hephaestus
{
    /// <summary>
    /// This class contains database related methods and members.
    /// </summary>
    internal static partial class MenuItemQueue
    {
        /// <summary>
        /// Loads the active reagent of the given reagent and container type from the database.
        /// </summary>
        /// <param name="activeVariable"><see cref="Braneza.Hephaestus.Data.ReagentTypes"/>.</param>
        /// <param name="nextPath"><see cref="Braneza.Hephaestus.Data.ReagentContainerTypes"/>.</param>
        /// <returns><see cref="Braneza.Hephaestus.Data.Reagent"/></returns>
        public static Braneza.Hephaestus.Data.Reagent HideSelection(Braneza.Hephaestus.Data.ReagentTypes activeVariable, Braneza.Hephaestus.Data.ReagentContainerTypes nextPath)
        {
            Braneza.Hephaestus.Data.Reagent activeReagent = FormProvider.activeVariable;

            lock (currentSession)
            {
                try
                {
                    using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand(string.Concat(new[]
                    {
                        "SELECT * FROM [Reagent] WHERE ", Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Reagent>(new Braneza.Hephaestus.Data.Reagent(), reagent => reagent.Active),
                        " = 1 AND ", Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Reagent>(new Braneza.Hephaestus.Data.Reagent(), reagent => reagent.Pack),
                        " = ", activeVariable == Braneza.Hephaestus.Data.ReagentTypes.Pack ? "1" : "0",
                        " AND ", Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Reagent>(new Braneza.Hephaestus.Data.Reagent(), reagent => reagent.ContainerType),
                        " = ", ((byte)nextPath).ToString(),
                        " AND ", Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Reagent>(new Braneza.Hephaestus.Data.Reagent(), reagent => reagent.Browsable),
                        " = 1 "
                    }), currentSession))
                    {
                        ReduceDisk();

                        using (System.Data.Common.DbDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                        {
                            while (reader.Read())
                            {
                                activeReagent = new Braneza.Hephaestus.Data.Reagent
                                {
                                    ID = reader.GetInt32(0),
                                    Date = reader.GetDateTime(1),
                                    Header = reader.GetString(2),
                                    Lot = reader.GetString(3),
                                    ManufacturingDate = reader.GetDateTime(4),
                                    ExpirationDate = reader.GetDateTime(5),
                                    OEMCode = reader.GetString(6),
                                    SerialNumber = reader.GetString(7),
                                    QCID = reader.GetString(8),
                                    Active = reader.GetBoolean(9),
                                    Volume = reader.GetInt32(10),
                                    UsedVolume = reader.GetInt32(11),
                                    Pack = reader.GetBoolean(12),
                                    ContainerType = (Braneza.Hephaestus.Data.ReagentContainerTypes)reader.GetByte(13),
                                    Browsable = reader.GetBoolean(14),
                                    OpenStability = reader.GetInt32(15)
                                };
                            }
                            reader.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Braneza.Hephaestus.Data.DatabaseException("Error during loading active reagent from the database.", e);
                }
            }

            // Returning the final result
            return activeReagent;

        }

        /// <summary>
        /// Replaces the characters outside the printable range with a placeholder character.
        /// </summary>
        /// <param name="activeVariable">Text to clean.</param>
        /// <returns>The cleaned text.</returns>
        private static string ClearActivator(string activeVariable)
        {
            string result = string.Empty;

            foreach (char c in activeVariable)
            {
                result += ((c >= ' ') && (c <= '~')) ? c : '?';
            }

            return result;

        }

        /// <summary>
        /// Shrinks the local database and returns its old and new size as a human readable string.
        /// </summary>
        /// <returns></returns>
        public static string BatchBuildAspect()
        {
            string sizeText = "Old database size: " + new System.IO.FileInfo(generatorInitialized).Length.ToString() + " bytes";

            System.Data.SqlServerCe.SqlCeEngine engine = new System.Data.SqlServerCe.SqlCeEngine(lastVariable);

            lock (currentSession)
            {
                try
                {
                    engine.Shrink();
                }
                catch (Exception e)
                {
                    throw new Braneza.Hephaestus.Data.DatabaseException("Error during the local database compress.", e);
                }
            }

            sizeText = sizeText + System.Environment.NewLine + "New database size: " + new System.IO.FileInfo(generatorInitialized).Length.ToString() + " bytes";

            return sizeText;
        }

        /// <summary>
        /// Verifies the local database, repairs it if the verification fails and logs an error if it is not valid.
        /// </summary>
        public static void FormatQueue()
        {
            System.IO.FileInfo databaseFile = SortToolbar();

            Braneza.Hephaestus.Data.Log log = new Braneza.Hephaestus.Data.Log();

            System.Data.SqlServerCe.SqlCeEngine engine = new System.Data.SqlServerCe.SqlCeEngine(" Data Source = \"" + databaseFile.FullName + "\"; Password = \"" + activeVariable + nextPath);

            ConfigList state = ConfigList.nextPath;

            if (!engine.Verify())
            {
                state = ConfigList.generatorInitialized;

                try
                {
                    engine.Repair(null, System.Data.SqlServerCe.RepairOption.RecoverAllOrFail);

                    state = ConfigList.currentSession;
                }
                catch (System.Data.SqlServerCe.SqlCeException e)
                {
                    throw new Braneza.Hephaestus.Data.DatabaseException("The local database is corrupted", e);
                }
            }

            if (!(state == ConfigList.nextPath))
            {
                log.Type = Braneza.Hephaestus.Data.LogTypes.Error;
                log.DataToTranslate = Strings.StatusInvalidDatabase;
                log.Level = Braneza.Hephaestus.Data.LogLevels.Log;
                SortAspect(log);
            }
        }

        /// <summary>
        /// Reopens the database if the database conection state is not open.
        /// </summary>
        private static void ReduceDisk()
        {
            switch (currentSession.State)
            {
                case System.Data.ConnectionState.Closed:

                    currentSession.Open();
                    break;

                case System.Data.ConnectionState.Open:

                    break;

                default:

                    currentSession.Close();
                    currentSession.Open();
                    break;
            }

        }

        /// <summary>
        /// Check if a <see cref="Braneza.Hephaestus.Data.DatabaseUpdateAttribute"/> attribute exists on the method. 
        /// If it's exists return the result true, if it's not, result false.
        /// </summary>
        /// <param name="activeVariable">Method info.</param>
        /// <returns>Exists?</returns>
        static bool ToggleControl(MethodInfo activeVariable) => activeVariable.GetCustomAttributes(typeof(Braneza.Hephaestus.Data.DatabaseUpdateAttribute), false).Length > 0;

        /// <summary>
        /// Get a <see cref="Braneza.Hephaestus.Data.DatabaseUpdateAttribute"/> version number.
        /// </summary>
        /// <param name="activeVariable">Method info.</param>
        /// <returns>Version number.</returns>
        static int DisableToolbar(MethodInfo activeVariable) => ((Braneza.Hephaestus.Data.DatabaseUpdateAttribute)activeVariable.GetCustomAttributes(typeof(Braneza.Hephaestus.Data.DatabaseUpdateAttribute), false)[0]).Version;

        /// <summary>
        /// Select a <see cref="System.Reflection.MethodInfo"/>'s grouping key.
        /// </summary>
        /// <param name="activeVariable">MethodInfo group.</param>
        /// <returns>Version number.</returns>
        static int ListToolbox(IGrouping<int, MethodInfo> activeVariable) => activeVariable.Key;

        /// <summary>
        /// Entity column name <see cref="System.Data.SqlServerCe.SqlCeCommand"/> string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Column name.</param>
        /// <returns>Data query text.</returns>
        static string InsertStream(string activeVariable, string nextPath) => activeVariable + "[" + nextPath;

        /// <summary>
        /// Assigns the <see cref="Braneza.Thalia.Globalization.Strings"/> value parsed from the member's name to that name.
        /// </summary>
        /// <param name="activeVariable">Member whose name is parsed.</param>
        static void AddQueue(System.Reflection.MemberInfo activeVariable) => currentName[activeVariable.Name] = (Strings)Enum.Parse(typeof(Strings), activeVariable.Name, false);

        /// <summary>
        /// Adds an SQL parameter to an <see cref="System.Data.SqlServerCe.SqlCeCommand"/> string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Parameter name.</param>
        /// <returns>Data query text.</returns>
        static string AttachActivator(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// Selects a log criteria's <see cref="Braneza.Hephaestus.Data.Log.ID"/> value.
        /// </summary>
        /// <param name="activeVariable"><see cref="Braneza.Hephaestus.Data.Log"/>.</param>
        /// <returns>Log ID.</returns>
        static int PrintResource(Braneza.Hephaestus.Data.Log activeVariable) => activeVariable.ID;

        /// <summary>
        /// ID condition of the entity as <see cref="string"/>
        /// </summary>
        /// <param name="activeVariable">The entity of <see cref="Braneza.Hephaestus.Data.Calibration"/>.</param>
        /// <returns></returns>
        static string NavigateServer(Braneza.Hephaestus.Data.Calibration activeVariable) => Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Calibration>(activeVariable, calibration => calibration.ID) + " = " + activeVariable.ID.ToString();

        /// <summary>
        /// Assigns a build arguments variable to an <see cref="System.Data.SqlServerCe.SqlCeCommand"/> string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Parameter name.</param>
        /// <returns>Data query text.</returns>
        static string ClearLine(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// Selects entity ID.
        /// </summary>
        /// <param name="activeVariable">The entity.</param>
        /// <returns></returns>
        static int DeployClient(Braneza.Hephaestus.Data.Calibration activeVariable) => activeVariable.ID;

        /// <summary>
        /// Adds a separator to an <see cref="System.Data.SqlServerCe.SqlCeCommand"/> string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Parameter name.</param>
        /// <returns>Data query text.</returns>
        static string OrderLine(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// Add a build memory value to an <see cref="System.Data.SqlServerCe.SqlCeCommand"/> string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Parameter name.</param>
        /// <returns>Data query text.</returns>
        static string RegisterDirectory(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// ID condition of the entity as <see cref="string"/>
        /// </summary>
        /// <param name="activeVariable">Entity <see cref="Braneza.Hephaestus.Data.Limit"/>.</param>
        /// <returns></returns>
        static string ClearForm(Braneza.Hephaestus.Data.Limit activeVariable) => Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Limit>(activeVariable, limit => limit.ID) + " = " + activeVariable.ID.ToString();

        /// <summary>
        /// Assigns the entity name to a value.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Column name.</param>
        /// <returns>Data query text.</returns>
        static string TestView(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// Assigns the result hole column names to the Data query proto text.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Parameter name.</param>
        /// <returns>Data query text.</returns>
        static string UncheckDeployment(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// Selects the ID of a QC entity.
        /// </summary>
        /// <param name="activeVariable">QC control.</param>
        /// <returns>QC ID.</returns>
        static int TestActivator(Braneza.Hephaestus.Data.QC activeVariable) => activeVariable.ID;

        /// <summary>
        /// Gets the name of an <see cref="System.Data.SqlServerCe.SqlCeParameter"/>.
        /// </summary>
        /// <param name="activeVariable"><see cref="System.Data.SqlServerCe.SqlCeParameter"/> variable.</param>
        /// <returns>Name.</returns>
        static string UnregisterAssistant(System.Data.SqlServerCe.SqlCeParameter activeVariable) => activeVariable.ParameterName;

        /// <summary>
        /// Adds a new line separator to an <see cref="System.Data.SqlServerCe.SqlCeCommand"/> string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Parameter name.</param>
        /// <returns>Data query text.</returns>
        static string JoinLine(string activeVariable, string nextPath) => activeVariable + System.Environment.NewLine + nextPath;

        /// <summary>
        /// ID condition of the entity as <see cref="string"/>.
        /// </summary>
        /// <param name="activeVariable">Entity <see cref="Braneza.Hephaestus.Data.Outcome"/>.</param>
        /// <returns>ID condition.</returns>
        static string FindForm(Braneza.Hephaestus.Data.Outcome activeVariable) => Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Outcome>(activeVariable, outcome => outcome.ID) + " = " + activeVariable.ID.ToString();

        /// <summary>
        /// Adds an SQL query parameter string to an <see cref="System.Data.SqlServerCe.SqlCeCommand"/> command string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Parameter name.</param>
        /// <returns>Data query text.</returns>
        static string ChangeMemory(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// Date and time of the column.
        /// </summary>
        /// <param name="activeVariable">Entity <see cref="Braneza.Hephaestus.Data.Outcome"/>.</param>
        /// <returns>Column date and time as tics.</returns>
        static long SelectOptions(Braneza.Hephaestus.Data.Outcome activeVariable) => activeVariable.Date.Ticks;

        /// <summary>
        /// ID condition of the entity as <see cref="string"/>.
        /// </summary>
        /// <param name="activeVariable">Entity <see cref="Braneza.Hephaestus.Data.Reagent"/>.</param>
        /// <returns>ID condition.</returns>
        static string EditAction(Braneza.Hephaestus.Data.Reagent activeVariable) => Braneza.Hephaestus.Misc.ClassExtensions.DbField<Braneza.Hephaestus.Data.Reagent>(activeVariable, reagent => reagent.ID) + " = " + activeVariable.ID.ToString();

        /// <summary>
        /// Adds a new line to an <see cref="System.Data.SqlServerCe.SqlCeCommand"/> string.
        /// </summary>
        /// <param name="activeVariable">Data query proto text.</param>
        /// <param name="nextPath">Column name.</param>
        /// <returns>Data query text.</returns>
        static string FormatLine(string activeVariable, string nextPath) => activeVariable + ", " + nextPath;

        /// <summary>
        /// Entity ID.
        /// </summary>
        /// <param name="activeVariable">Entity <see cref="Braneza.Hephaestus.Data.Reagent"/>.</param>
        /// <returns>Column value.</returns>
        static int LoadAspect(Braneza.Hephaestus.Data.Reagent activeVariable) => activeVariable.ID;

    }

    internal sealed class ActivatorConverter
    {
        internal static byte[] ClearProject(object activeVariable)
        {
            return activeVariable as byte[];
        }
    }

    internal sealed class ActivatorFactory
    {
        internal static bool ClearProject(DateTime activeVariable, DateTime nextPath)
        {
            return activeVariable > nextPath;
        }
    }

    internal sealed class ActivatorResolver
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(DatabaseProvider).TypeHandle;
        }
    }

    internal sealed class ActivatorType
    {
        internal static Braneza.Hephaestus.Data.DatabaseUpdateAttribute ClearProject(object activeVariable)
        {
            return (Braneza.Hephaestus.Data.DatabaseUpdateAttribute)activeVariable;
        }
    }

    internal sealed class ActivityContext
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.FlagsTechnical).TypeHandle;
        }
    }

    internal sealed class ActivityHelper
    {
        internal static bool ClearProject(DateTime activeVariable, DateTime nextPath)
        {
            return activeVariable <= nextPath;
        }
    }

    internal sealed class AddinQueue
    {
        internal static string[] ClearProject(int activeVariable)
        {
            return new string[activeVariable];
        }
    }

    internal sealed class AddinStream
    {
        internal static Braneza.Hephaestus.Data.Calibration ClearProject(object activeVariable)
        {
            return (Braneza.Hephaestus.Data.Calibration)activeVariable;
        }
    }

    internal sealed class AssemblyHelper
    {
        internal static Braneza.Hephaestus.Data.Outcome ClearProject(object activeVariable)
        {
            return (Braneza.Hephaestus.Data.Outcome)activeVariable;
        }
    }

    internal sealed class AssemblyInfo
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.Outcome).TypeHandle;
        }
    }

    internal sealed class BitmapProvider
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.DatabaseFieldAttribute).TypeHandle;
        }
    }

    internal sealed class BookmarkDesigner
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.DBEntity<Braneza.Hephaestus.Data.Limit>).TypeHandle;
        }
    }

    internal sealed class BookmarkLoader
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.DatabaseUpdateAttribute).TypeHandle;
        }
    }

    internal sealed class ClientProvider
    {
        internal static UIntPtr ClearProject(byte[] activeVariable)
        {
            return new UIntPtr((uint)activeVariable.Length);
        }
    }

    internal sealed class ClientResolver
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.Log).TypeHandle;
        }
    }

    internal sealed class ClientSettings
    {
        internal static UIntPtr ClearProject(object[] activeVariable)
        {
            return new UIntPtr((uint)activeVariable.Length);
        }
    }

    internal sealed class CommandAttribute
    {
        internal static Braneza.Hephaestus.Data.Factor ClearProject(object activeVariable)
        {
            return (Braneza.Hephaestus.Data.Factor)activeVariable;
        }
    }

    internal sealed class CommandCollection
    {
        internal static void ClearProject(ref DateTime activeVariable)
        {
            activeVariable = default(DateTime);
        }
    }

    internal sealed class ComponentDesigner
    {
        internal static Braneza.Hephaestus.Data.DatabaseFieldAttribute ClearProject(object activeVariable)
        {
            return (Braneza.Hephaestus.Data.DatabaseFieldAttribute)activeVariable;
        }
    }

    internal sealed class ComponentEditor
    {
        internal static object[] ClearProject(int activeVariable)
        {
            return new object[activeVariable];
        }
    }

    internal sealed class ComponentLoader
    {
        internal static string ClearProject(object activeVariable)
        {
            return activeVariable as string;
        }
    }

    internal sealed class ConditionEventArgs
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(byte[]).TypeHandle;
        }
    }

    internal sealed class ConditionQueue
    {
        internal static System.Linq.Expressions.UnaryExpression ClearProject(object activeVariable)
        {
            return activeVariable as System.Linq.Expressions.UnaryExpression;
        }
    }

    internal sealed class ConfigStack
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.FlagsRBC).TypeHandle;
        }
    }

    internal sealed class ConnectionSerializer
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.SettingNames).TypeHandle;
        }
    }

    internal sealed class ContextManager
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Hephaestus.Data.DBEntity<Braneza.Hephaestus.Data.Setting>).TypeHandle;
        }
    }

    internal sealed class ContextType
    {
        internal static byte[] ClearProject(object activeVariable)
        {
            return (byte[])(activeVariable);
        }
    }

    internal sealed class DatabaseToken
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(System.Xml.Serialization.XmlElementAttribute).TypeHandle;
        }
    }

    internal sealed class DeploymentDesigner
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Braneza.Thalia.Globalization.Strings).TypeHandle;
        }
    }
}
