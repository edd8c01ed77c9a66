namespace Braneza.Zenrilin.External_Interfaces {
    using O2S.Components.PDF4NET;
    using O2S.Components.PDF4NET.Graphics.Fonts;
    using O2S.Components.PDF4NET.Graphics;
    using Braneza.Hephaestus.Data;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using static Braneza.Zenrilin.MainPanels.QCCalibration;
    
    
    public partial class PDF {

        private enum FileTree {
            
            sessionInitialized,
            
            parentTimer,
            
            logLength,
        }

        /// <summary>
        /// Shared state for one report run: the document being built, the progress callback and a
        /// predicate checked before each outcome is drawn.
        /// </summary>
        private sealed class StoreTable {

            public PDFDocument sessionInitialized;

            public Braneza.Zenrilin.ProgressDelegate parentTimer;

            public Func<bool> logLength;
        }

        /// <summary>
        /// Produces a randomised name from a name, a random number and a suffix. All calls draw
        /// from the same Random, so two names made in one run differ only when the draws differ.
        /// </summary>
        private sealed class ComponentStream {

            public StoreTable sessionInitialized;

            public int parentTimer;

            public Random logLength;

            public int UncheckSymbol(string text) {
                return this.logLength.Next();
            }

            /// <summary>
            /// The result is name, separator, a bounded random integer, separator, suffix, joined
            /// in that order. The slot indices come from configuration, so the array length and the
            /// indices must stay in step.
            /// </summary>
            public string QuoteProcess(string name, string suffix) {
                string[] parts = ImageContext.EnableReference(ProcessManager.PublishConfig(92468));
                parts[ProcessManager.PublishConfig(92472)] = name;
                parts[ProcessManager.PublishConfig(92476)] = StreamEditor.SelectIcon(10293);
                parts[ProcessManager.PublishConfig(92480)] = this.logLength.Next(ProcessManager.PublishConfig(92484)).ToString();
                parts[ProcessManager.PublishConfig(92488)] = StreamEditor.SelectIcon(4769);
                parts[ProcessManager.PublishConfig(92492)] = suffix;
                return AssemblyType.EnableReference(parts);
            }

            public int SearchLine(string text) {
                return this.logLength.Next();
            }

            public string SaveProject(string name, string suffix) {
                string[] parts = ImageContext.EnableReference(ProcessManager.PublishConfig(92496));
                parts[ProcessManager.PublishConfig(92500)] = name;
                parts[ProcessManager.PublishConfig(92504)] = StreamEditor.SelectIcon(10293);
                parts[ProcessManager.PublishConfig(92508)] = this.logLength.Next(ProcessManager.PublishConfig(92512)).ToString();
                parts[ProcessManager.PublishConfig(92516)] = StreamEditor.SelectIcon(4769);
                parts[ProcessManager.PublishConfig(92520)] = suffix;
                return AssemblyType.EnableReference(parts);
            }

            public int AddEditor(string text) {
                return this.logLength.Next();
            }

            public string EnableOptions(string name, string suffix) {
                string[] parts = ImageContext.EnableReference(ProcessManager.PublishConfig(92524));
                parts[ProcessManager.PublishConfig(92528)] = name;
                parts[ProcessManager.PublishConfig(92532)] = StreamEditor.SelectIcon(10293);
                parts[ProcessManager.PublishConfig(92536)] = this.logLength.Next(ProcessManager.PublishConfig(92540)).ToString();
                parts[ProcessManager.PublishConfig(92544)] = StreamEditor.SelectIcon(4769);
                parts[ProcessManager.PublishConfig(92548)] = suffix;
                return AssemblyType.EnableReference(parts);
            }
        }

        private sealed class ConfigQueue {

            public int sessionInitialized;
        }

        private sealed class TextFileSettings {

            public PrintoutTest sessionInitialized;
        }

        /// <summary>
        /// Per-outcome callback. It draws one outcome into the document, then reports overall
        /// progress through the run.
        /// </summary>
        private sealed class ControlAttribute {

            public TextFileSettings sessionInitialized;

            public ConfigQueue parentTimer;

            public ComponentStream logLength;

            public StoreTable keywordsDisposed;

            public int rootManager;

            public void SearchLine(Outcome outcome) {
                // The predicate result is compared against a configured flag. On a mismatch the
                // outcome is neither drawn nor counted in progress.
                if (((this.keywordsDisposed.logLength() ? 1 : 0) != ProcessManager.PublishConfig(92552))) {
                    return;
                }
                PDF.ReduceVector(this.keywordsDisposed.sessionInitialized, outcome);
                // Progress is reported only when a real callback was supplied, not the shared
                // placeholder delegate.
                if (!object.ReferenceEquals(this.keywordsDisposed.parentTimer, PageCollection.sessionInitialized)) {
                    int valueCount = this.sessionInitialized.sessionInitialized.ValueList.Count;
                    // Progress is (section index × values per test + value index) × scale ÷
                    // (section count × values per test). For example, with section 2 of 4, 5
                    // values and value 3, this gives 13 × scale ÷ 20. Integer division truncates
                    // the result, and a zero section count or an empty ValueList throws.
                    this.keywordsDisposed.parentTimer((((this.parentTimer.sessionInitialized * valueCount) + this.rootManager) * ProcessManager.PublishConfig(92556)) 
                                / (this.logLength.parentTimer * valueCount));
                }
            }
        }

        /// <summary>
        /// Draws text in which up to two marker strings stand for raised symbols. The markers are
        /// swapped for a placeholder, the full line is drawn, and then each symbol is drawn over
        /// its spot in a reduced size.
        /// </summary>
        private static void RemoveServer(PDFPage page, string text, TrueTypeFont font, PDFBrush brush, double x, double y) {
            // Marker positions are taken before the replacement, because afterwards the markers
            // can no longer be found. Only the first occurrence of each marker gets a raised
            // symbol.
            int firstMarker = text.IndexOf(StreamEditor.SelectIcon(11623));
            int secondMarker = text.IndexOf(StreamEditor.SelectIcon(11631));
            text = text.Replace(StreamEditor.SelectIcon(11623), StreamEditor.SelectIcon(803)).Replace(StreamEditor.SelectIcon(11631), StreamEditor.SelectIcon(803));
            page.Canvas.DrawText(text, font, ((PDFPen)(null)), brush, x, y, ProcessManager.SearchLine(36452), ((PDFTextAlign)(ProcessManager.PublishConfig(36460))));
            if ((firstMarker != ProcessManager.PublishConfig(36464))) {
                // A copy of the font is used, so shrinking it does not change the caller's font
                // for later text.
                TrueTypeFont smallFont = new TrueTypeFont(font, font.Size);
                // The offset is measured at full size, before the shrink, because the preceding
                // text was drawn at full size.
                double offset = smallFont.MeasureString(text.Substring(ProcessManager.PublishConfig(36468), firstMarker));
                smallFont.Size = ((smallFont.Size * ProcessManager.SearchLine(36472)) 
                            / ProcessManager.SearchLine(36480));
                page.Canvas.DrawText(StreamEditor.SelectIcon(8699), smallFont, ((PDFPen)(null)), brush, (x + offset), y, ProcessManager.SearchLine(36488), ((PDFTextAlign)(ProcessManager.PublishConfig(36496))));
            }
            if ((secondMarker != ProcessManager.PublishConfig(36500))) {
                TrueTypeFont smallFont = new TrueTypeFont(font, font.Size);
                double offset = smallFont.MeasureString(text.Substring(ProcessManager.PublishConfig(36504), secondMarker));
                smallFont.Size = ((smallFont.Size * ProcessManager.SearchLine(36508)) 
                            / ProcessManager.SearchLine(36516));
                page.Canvas.DrawText(StreamEditor.SelectIcon(8822), smallFont, ((PDFPen)(null)), brush, (x + offset), y, ProcessManager.SearchLine(36524), ((PDFTextAlign)(ProcessManager.PublishConfig(36532))));
            }
        }
        
        private static string TestTextFile(MemberInfo member) {
            return member.Name;
        }
        
        private static string RemoveSolution(MemberInfo member) {
            return member.Name;
        }
        
        private static string PublishFile(MemberInfo member) {
            return member.Name;
        }
        
        private static string ExitAddin(MemberInfo member) {
            return member.Name;
        }
        
        private static bool ViewDirectory(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36536));
        }
        
        private static bool LoadNode(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36540));
        }
        
        private static bool ReplaceResource(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36544));
        }
        
        private static bool IncreaseControl(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36548));
        }
        
        private static bool ProcessComponent(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36552));
        }
        
        private static bool ConnectBitmap(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36556));
        }
        
        private static bool RegisterView(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36560));
        }
        
        private static bool CleanMethod(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36564));
        }
        
        private static bool FreeAssembly(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36568));
        }
        
        private static bool ConnectStub(PrintoutTest test) {
            return (((int)(test.Name)) 
                        == ProcessManager.PublishConfig(36572));
        }
        
        private static bool SortTemplate(string text) {
            return text.Contains(StreamEditor.SelectIcon(15309));
        }
        
        private static bool EditAssistant(string text) {
            return text.Contains(StreamEditor.SelectIcon(15309));
        }
        
        private static bool ExtractNode(string text) {
            return text.Contains(StreamEditor.SelectIcon(15309));
        }
        
        /// <summary>
        /// Formats one setting as its name, a separator and its current value, for listing in the
        /// report.
        /// </summary>
        private static string CheckReference(SettingNames setting) {
            return ContextLoader.EnableReference(setting.ToString(), StreamEditor.SelectIcon(15031), Settings.Instance[setting].Value);
        }
        
        private static string OrderMemory(string first, string second) {
            return ContextLoader.EnableReference(first, Environment.NewLine, second);
        }
        
        /// <summary>
        /// These predicates select one chart type each from the chart list, by comparing the enum
        /// value against a configured number.
        /// </summary>
        private static bool SelectClient(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36576));
        }
        
        private static bool DeployBitmap(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36580));
        }
        
        private static bool CopyGroup(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36584));
        }
        
        private static bool SaveDialog(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36588));
        }
        
        private static bool ClearDisk(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36592));
        }
        
        private static bool FreeGroup(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36596));
        }
        
        private static bool BatchBuildStub(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36600));
        }
        
        private static bool ProcessDevice(KeyValuePair<LineChartTypes, string> entry) {
            return (((int)(entry.Key)) 
                        == ProcessManager.PublishConfig(36604));
        }
    }
}
