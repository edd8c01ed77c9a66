using Microsoft.Win32;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Hermes.QRCode;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using OpenNETCF;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Text;
using System.Threading;
using theFramework;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class MainPage
    {
        /// <summary>
        /// A null ContainerType compares unequal, so reagents with no container type never match.
        /// </summary>
        private static bool BatchBuildNode(Reagent item)
        {
            return item.ContainerType == ReagentContainerTypes.Cleaner;
        }

        private static bool ListGroup(Reagent item)
        {
            return item.ContainerType == ReagentContainerTypes.Lyse;
        }

        /// <summary>
        /// Log-event handler that records the event message as an application error; nothing is
        /// rethrown.
        /// </summary>
        private static void UnregisterMenu(object sender, LogEventArgs e)
        {
            Logs instance = Logs.Instance;
            Log log = new Log
            {
                Type = LogTypes.App,
                DataToTranslate = Strings.LogErrorOnQuickView,
                Data = e.Message,
                Level = LogLevels.Error
            };
            instance.Save(log);
        }

        /// <summary>
        /// Pulses one valve: opens it, posts a status, waits, closes it and posts again. Each call
        /// blocks the calling thread for about two seconds. The member name must match a Valves
        /// name (case is ignored), or Enum.Parse throws.
        /// </summary>
        private static void SelectActivity(MemberInfo member)
        {
            Valves valve = (Valves)Enum.Parse(typeof(Valves), member.Name, true);
            Fluidics.DoSetValves(valve, true);
            StringBuilder openMessage = new StringBuilder(PaneEventArgs.EnableReference(StreamEditor.SelectIcon(5011), valve.ToString()));
            UIData openData = new UIData
            {
                ID = UIDataIDs.Status,
                DataMain = StreamEditor.SelectIcon(5096)
            };
            CyclopsInterface.PostMessage<UIData>(openMessage, openData);
            // The valve stays open for one second before it is closed.
            Thread.Sleep(1000);
            Fluidics.DoSetValves(valve, false);
            StringBuilder closeMessage = new StringBuilder(PaneEventArgs.EnableReference(StreamEditor.SelectIcon(5011), valve.ToString()));
            UIData closeData = new UIData
            {
                ID = UIDataIDs.Status,
                DataMain = StreamEditor.SelectIcon(5103)
            };
            CyclopsInterface.PostMessage<UIData>(closeMessage, closeData);
            // This pause also keeps valve pulses at least a second apart when the method is called
            // repeatedly.
            Thread.Sleep(1000);
        }

        private sealed class DiskContext
        {
            public void WriteRawFile()
            {
                using (FileStream stream = new FileStream(MainPage.NextRawName("", this.rawFile.Time), FileMode.Create, FileAccess.Write))
                {
                    this.rawFile.WriteAll(stream);
                }
            }

            public RawFile rawFile;
        }

        private sealed class MemoryEditor
        {
            /// <summary>
            /// Copies one factor by name, ignoring case. An unknown name makes Enum.Parse throw,
            /// and a name missing from CalibrationFactors throws KeyNotFoundException.
            /// </summary>
            public void CopyCalibrationFactor(string x)
            {
                CalibrationFactorNames5 key = (CalibrationFactorNames5)Enum.Parse(typeof(CalibrationFactorNames5), x, true);
                // The enum's numeric value is the array index, so every CalibrationFactorNames5
                // value must be below the Calibration length.
                this.rawFile.Calibration[(int)key] = this.calData.CalibrationFactors[key];
            }

            public RawFile rawFile;

            public CalibrationData5 calData;
        }

        private sealed class PageStream
        {
            public bool MatchesName(MemberInfo p)
            {
                return EmulatorTable.EnableReference(p.Name, this.name);
            }

            public MemoryEditor editor;

            public string name;
        }

        private sealed class ServerResolver
        {
            /// <summary>
            /// Gives how far x is below rawData[6], clamped at zero. For example, rawData[6] = 10
            /// and x = 4 gives 6, while x = 12 gives 0. rawData needs at least seven elements.
            /// </summary>
            public int Remaining(ushort x)
            {
                if (this.rawData[6] <= x)
                {
                    return 0;
                }
                return (int)this.rawData[6] - (int)x;
            }

            public MemoryEditor editor;

            public ushort[] rawData;
        }

        private sealed class BuilderScope
        {
            public bool HasParameter(PropertyInfo x)
            {
                // SingleOrDefault throws if more than one attribute on the property names the same
                // parameter.
                return x.GetCustomAttributes(typeof(ParameterNameAttribute), false).Cast<ParameterNameAttribute>().SingleOrDefault(new Func<ParameterNameAttribute, bool>(this.MatchesParameter)) != null;
            }

            public bool MatchesParameter(ParameterNameAttribute param)
            {
                return param.Parameter == this.mainParameter;
            }

            public Parameters mainParameter;
        }

        private sealed class SymbolSerializer
        {
            /// <summary>
            /// True when the stored outcome carries the scanned code, so an outcome registered
            /// earlier (for example from a LIS order) is measured instead of a new one.
            /// </summary>
            public bool PublishConfig(Outcome item)
            {
                return item.Barcode == this.parentTimer;
            }

            public Dictionary<string, string> sessionInitialized;

            public string parentTimer;
        }

        private sealed class DialogProvider
        {
            public bool SelectIcon(QC item)
            {
                // Both sides are trimmed so that surrounding spaces do not prevent a match. A null
                // FactoryID throws here.
                return EmulatorTable.EnableReference(item.FactoryID.Trim(), this.sessionInitialized.Trim());
            }

            public string sessionInitialized;
        }

        private sealed class NodeScope
        {
            public bool SelectIcon(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID;
            }

            public QC sessionInitialized;
        }

        private sealed class StubEditor
        {
            public Outcome outcome;
        }

        private sealed class FormTable
        {
            /// <summary>
            /// Always writes the data once. When the outcome carries the flag, it writes the same
            /// data a second time under the "-f1" name.
            /// </summary>
            public void WriteResults()
            {
                using (FileStream stream = new FileStream(MainPage.NextRawName("", this.full.data.Time), FileMode.Create, FileAccess.Write))
                {
                    this.full.data.WriteAll(stream);
                }
                if (this.stub.outcome.TechnicalFlags.Contains(StreamEditor.SelectIcon(11660)))
                {
                    using (FileStream stream2 = new FileStream(MainPage.NextRawName("-f1", this.full.data.Time), FileMode.Create, FileAccess.Write))
                    {
                        this.full.data.WriteAll(stream2);
                    }
                }
            }

            public StubEditor stub;

            public Results5 full;
        }

        private sealed class NodeQueue
        {
            /// <summary>
            /// The "-f2" and "-f3" suffixes keep raw and calibration files of the same time apart.
            /// </summary>
            public void WriteRawFile()
            {
                using (FileStream stream = new FileStream(MainPage.NextRawName("-f2", this.rawFile.Time), FileMode.Create, FileAccess.Write))
                {
                    this.rawFile.WriteAll(stream);
                }
            }

            public void WriteCalibrationFile()
            {
                using (FileStream stream = new FileStream(MainPage.NextRawName("-f3", this.calFile.Time), FileMode.Create, FileAccess.Write))
                {
                    this.calFile.WriteAll(stream);
                }
            }

            public RawFile rawFile;

            public RawFile calFile;
        }

        private sealed class MemoryContext
        {
            public void AddValve(Valves y)
            {
                this.actualValues.Add(y.ToString());
            }

            public List<string> actualValues;
        }

        private sealed class DatabaseConverter
        {
            public bool SelectIcon(Reagent item)
            {
                // Only the third tuple item, the lot text, takes part in the match.
                return EmulatorTable.EnableReference(item.Lot, this._ActionProperties.Item3);
            }

            public System.Tuple<bool, Strings, string> _ActionProperties;
        }
    }
}
