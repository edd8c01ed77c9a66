using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using O2S.Components.PDF4NET;
using Braneza.Zenrilin.MainPanels;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.Properties;
using Braneza.Zenrilin.User_Interface;
using Braneza.Thalia.Globalization;
using GlobalSettings = Braneza.Hephaestus.Data.Settings;

namespace Braneza.Zenrilin.External_Interfaces
{
    /// <summary>
    /// Export information, for example to a tab separated file or in pdf format
    /// </summary>
    public class Export
    {
        /// <summary>
        /// Get a tab separated string
        /// </summary>
        public static String GetTabseparatedString(List<Outcome> outcomes, ProgressDelegate progressProc, Func<bool> longProcessCancelled, bool needsHeader)
        {
            if (outcomes.Count == 0) return String.Empty;//Check if we have outcomes to export

            //Show wait animation
            progressProc(0);

            //Get the unit characteristics
            List<UnitCharacteristicsAttribute> unitChars = MainPage.GetCurrentUnitCharacteristics();

            //Create tabseparated lines of text
            var tabSeperatedResults = outcomes.Select(outcome => new OutcomeTSFView(outcome, unitChars));

            StringBuilder results = new StringBuilder();
            if (needsHeader)
            {
                // Both header parts are built from the first view. That is only reachable because
                // the empty-list return above guarantees at least one outcome.
                results.AppendLine("\t" + tabSeperatedResults.ElementAt(0).GetTabSeparatedHeader());//Add first header part
                results.AppendLine(tabSeperatedResults.ElementAt(0).GetTabSeparatedHeaderCultureSpecific());//Add language specific second header part
            }

            //Cancelcheck
            if (longProcessCancelled()) return String.Empty;

            //Save tabseparated lines of text
            int tickerindex = 0;
            // The values passed to progressProc are the item's index within this batch, not a
            // percentage. Starting at 100 only makes the first compare differ from 0, so index 0
            // is always reported. The caller's delegate adds the batch offset: item 4 of a batch
            // starting at 200 shows "205 / total".
            int prevProgress = 100;
            foreach (var o in tabSeperatedResults)
            {
                results.AppendLine(o.GetTabSeparatedValues());

                //Update progress
                int actProgress = tickerindex++;
                if (actProgress != prevProgress)
                {
                    prevProgress = actProgress;
                    progressProc(prevProgress);
                }
                
                //Cancelcheck
                if (longProcessCancelled()) return String.Empty;
            }

            return results.ToString();
        }

        /// <summary>
        /// Save outcomes to USB and show progress
        /// </summary>
        public static bool ToTabSeparatedFile(List<Outcome> outcomes, Func<bool> longProcessCancelled) { return ToTabSeparatedFile(outcomes, false, longProcessCancelled); }
        /// <summary>
        /// Save outcomes to USB and show progress
        /// </summary>
        public static bool ToTabSeparatedFile(List<Outcome> outcomes, bool needToCancel, Func<bool> longProcessCancelled)
        {
            // A missing root is reported by throwing, not by returning false.
            DirectoryInfo info = new DirectoryInfo(@"C:\");
            if (!info.Exists)
            {
                throw new DirectoryNotFoundException();
            }

            //Get the export folder
            string exportFolder = GlobalSettings.Instance[SettingNames.USBFolder].Value.Trim();

            //Check foldername
            Regex rgx = new Regex(String.Format("[{0}]", Regex.Escape(new string(Path.GetInvalidPathChars()))));
            // A configured name containing an invalid path character is replaced by the fixed
            // default name.
            if (rgx.IsMatch(exportFolder))
            {
                exportFolder = @"BranezaExport";
            }
            // The dated subfolder, for example SavePath\2024\03\07, is created on demand.
            string microSDPath = Properties.Settings.Default.SavePath + String.Format(@"\{0:0000}\{1:00}\{2:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            //Check existance of folder
            info = new DirectoryInfo(microSDPath);
            if (!info.Exists) info.Create();

            //Get the export file
            string filepath = microSDPath + String.Format(@"\{0}_{1:0000}{2:00}{3:00}_{4:00}{5:00}{6:00}.txt", exportFolder, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            //Get delegate
            ProgressDelegate progressEvent = null;

            //Do the work and save to the file
            int pagingstart = 0;//Start paging
            while (pagingstart < outcomes.Count)//Perform until every outcome is exported
            {
                // The root is checked again before every batch, so removed media ends the export
                // with DirectoryNotFoundException between batches.
                info = new DirectoryInfo(@"C:\");
                if (!info.Exists)
                {
                    throw new DirectoryNotFoundException();
                }

                var currentOutcomes = outcomes.Skip(pagingstart).Take(Properties.Settings.Default.MaxExportOutcomesFile).ToList();//Create selection
                // The delegate is created once and captures pagingstart itself, not a copy. Each
                // call therefore reads the offset of the batch currently being exported.
                if (progressEvent == null) progressEvent = delegate(int progress)
                {
                    CyclopsInterface.PostMessage<UIData>(new StringBuilder(Properties.Settings.Default.SavePath), new UIData() { ID = UIDataIDs.ShowProgress, DataMain = Strings.ToolbarMenu_SaveTXT.Translate() + "\t" + (pagingstart + progress + 1).ToString() + " / " + outcomes.Count.ToString(), DataSub = "3", DataDetail = needToCancel.ToString().ToLower() });
                };
                // Only the first batch asks for a header. Later batches append to the same file,
                // so the file gets exactly one header block.
                String result = GetTabseparatedString(currentOutcomes, progressEvent, longProcessCancelled, pagingstart == 0);//Save file

                //Cancelcheck
                if (longProcessCancelled()) { return true; }

                using (FileStream microSDStream = new FileStream(filepath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // Each batch is written after what earlier batches wrote. The stream is opened
                    // with OpenOrCreate, which does not truncate the file.
                    microSDStream.Seek(0, SeekOrigin.End);//Append to the end of the text
                    using (StreamWriter writer = new StreamWriter(microSDStream))
                    {
                        writer.Write(result);
                    }
                }
                pagingstart += Properties.Settings.Default.MaxExportOutcomesFile;
            }

            return true;
        }
        /// <summary>
        /// Save raw data to the right place on USB based on date and time of the outcome
        /// </summary>
        public static int SaveRawDataToUSB(List<Outcome> outcomes, ProgressDelegate progress, Func<bool> longProcessCancelled)
        {
            int successCount = 0;

            DirectoryInfo info = new DirectoryInfo(@"C:\");
            if (!info.Exists)
            {
                throw new DirectoryNotFoundException();
            }

            //Get the export folder
            string exportFolder = GlobalSettings.Instance[SettingNames.USBFolder].Value.Trim();

            //Check foldername
            Regex rgx = new Regex(String.Format("[{0}]", Regex.Escape(new string(Path.GetInvalidPathChars()))));
            if (rgx.IsMatch(exportFolder))
            {
                exportFolder = @"BranezaExport";
            }

            //Check and/or create main export folder
            info = new DirectoryInfo(@"C:\" + @"\" + exportFolder);
            if (!info.Exists) info.Create();

            try
            {
                foreach (Outcome o in outcomes)
                {
                    // Cancelling stops before the next file. The files already copied stay in
                    // place.
                    if (longProcessCancelled()) break;

                    //Update progress
                    progress((outcomes.IndexOf(o) * 100) / outcomes.Count);

                    string date = o.Date.Year.ToString("0000") + o.Date.Month.ToString("00") + o.Date.Day.ToString("00");
                    string time = o.Date.Hour.ToString("00") + o.Date.Minute.ToString("00") + o.Date.Second.ToString("00");
                    // Raw data is looked up by the outcome's timestamp to the second, for example
                    // RawData\20240307\142509. Outcomes sharing a second map to the same file.
                    FileInfo actFile = new FileInfo(@"C:\" + @"\RawData\" + date + @"\" + time);

                    //Only save if the raw data file exists
                    if (actFile.Exists)
                    {
                        //Check / create folder
                        string actFolder = @"C:\" + @"\" + exportFolder + @"\" + date;

                        info = new DirectoryInfo(actFolder);
                        if (!info.Exists) info.Create();

                        //Save the data
                        if (actFile.CopyTo(actFolder + @"\" + time, true).Exists)
                        {
                            successCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // The count covers only files actually copied. Any exception ends the loop, and the
            // count reached so far is returned.
            return successCount;
        }
        /// <summary>
        /// Send raw data to the remote management server
        /// </summary>
        public static int SendRawDataToUSB(List<Outcome> outcomes, ProgressDelegate progress)
        {
            int successCount = 0;

            //Get the export folder
            string serverfolder = GlobalSettings.Instance[SettingNames.ServerFolder].Value.Trim();

            //Check foldername
            Regex rgx = new Regex(String.Format("[{0}]", Regex.Escape(new string(Path.GetInvalidPathChars()))));
            if (rgx.IsMatch(serverfolder))
            {
                serverfolder = @"BranezaExport";
            }

            try
            {
                foreach (Outcome o in outcomes)
                {
                    // Unlike the save to disk, this loop has no cancel check and runs through the
                    // whole list.
                    progress((outcomes.IndexOf(o) * 100) / outcomes.Count);

                    string date = o.Date.Year.ToString("0000") + o.Date.Month.ToString("00") + o.Date.Day.ToString("00");
                    string time = o.Date.Hour.ToString("00") + o.Date.Minute.ToString("00") + o.Date.Second.ToString("00");
                    FileInfo actFile = new FileInfo(@"C:\" + @"\RawData\" + date + @"\" + time);

                    //Only send if the raw data file exists
                    if (actFile.Exists)
                    {
                        using (FileStream stream = actFile.OpenRead())
                        {
                            byte[] data = new byte[actFile.Length];
                            // The whole file is read with a single Read call into a buffer sized
                            // to the file length.
                            stream.Read(data, 0, data.Length);

                            //Create new view
                            RawDataView rdv = new RawDataView();
                            rdv.Folder = date;
                            // The server folder setting is sent as the machine identifier, with
                            // the same fallback name when it holds invalid characters.
                            rdv.MachineID = serverfolder;
                            rdv.Name = time;
                            // The bytes are Base64-encoded so they can be carried inside the
                            // serialized XML view.
                            rdv.RawData = Convert.ToBase64String(data);

                            //Send the data
                            bool canSend = SolutionList.firstMessage.SendMessage(RemoteManagementMessage.Message.CreateControlMessage(RemoteManagement.ControlCommands.RawData, XMLSerializer.Serialize<RawDataView>(rdv)));

                            // Only a message SendMessage took counts as sent.
                            if (canSend) successCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return successCount;
        }
        /// <summary>
        /// Save outcomes in pdf-format to a pdf file
        /// </summary>
        public static bool ToPDFFile(List<Outcome> outcomes)
        {
            // This overload shows no per-item progress and cannot be cancelled.
            return ToPDFFile(outcomes, false, false, () => false);
        }
        /// <summary>
        /// Save outcomes in pdf-format to a pdf file
        /// </summary>
        public static bool ToPDFFile(List<Outcome> outcomes, Func<bool> longProcessIsCancelled)
        {
            return ToPDFFile(outcomes, false, false, longProcessIsCancelled);
        }
        /// <summary>
        /// Save outcomes in pdf-format to a pdf file
        /// </summary>
        public static bool ToPDFFile(List<Outcome> outcomes, bool showProgress, bool needToCancel, Func<bool> longProcessIsCancelled)
        {
            try
            {
                // Without progress display, a single fixed status message is posted and no
                // per-item counter is shown.
                if (showProgress == false)
                {
                    CyclopsInterface.PostMessage<UIData>(new StringBuilder(Properties.Settings.Default.SavePath), new UIData() { ID = UIDataIDs.ShowProgress, DataMain = Strings.ToolbarMenu_SavePDF.Translate(), DataSub = "3", DataDetail = needToCancel.ToString().ToLower() });
                }

                ProgressDelegate progressEvent = null;

                //Do the work and save to the PDF file
                int pagingstart = 0;//Start paging
                while (pagingstart < outcomes.Count)//Perform until every outcome is exported
                {
                    DirectoryInfo info = new DirectoryInfo(@"C:\");
                    if (!info.Exists)
                    {
                        throw new DirectoryNotFoundException();
                    }

                    //Get the folder
                    string exportFolder = Properties.Settings.Default.SavePath + String.Format(@"\{0:0000}\{1:00}\{2:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                    //Check existance of folder
                    info = new DirectoryInfo(exportFolder);
                    if (!info.Exists) info.Create();

                    //Get the filename
                    string filepath = exportFolder + String.Format(@"\{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}.pdf", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    // Files after the first carry their first outcome's index, so batches written
                    // in the same second do not overwrite each other.
                    if (pagingstart > 0) filepath = filepath.Replace(".pdf", "_" + pagingstart.ToString() + ".pdf");

                    // The delegate is created only when progress is shown. Otherwise the generator
                    // receives null.
                    if (showProgress && progressEvent == null) progressEvent = delegate(int progress)
                    {
                        CyclopsInterface.PostMessage<UIData>(new StringBuilder(Properties.Settings.Default.SavePath), new UIData() { ID = UIDataIDs.ShowProgress, DataMain = Strings.ToolbarMenu_SavePDF.Translate() + "\t" + (pagingstart + progress + 1).ToString() + " / " + outcomes.Count.ToString(), DataSub = "3", DataDetail = needToCancel.ToString().ToLower() });
                    };

                    // Each PDF holds at most MaxExportOutcomesFile outcomes, taken in list order.
                    byte[] data = PDF.Generate(outcomes.Skip(pagingstart).Take(Properties.Settings.Default.MaxExportOutcomesFile).ToList(), PDFMode.Page, (showProgress) ? progressEvent : null, longProcessIsCancelled);

                    // A null result from the generator ends the export with false. PDF files from
                    // earlier batches remain.
                    if (data == null) return false;

                    using (FileStream stream = new FileStream(filepath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (BinaryWriter writer = new BinaryWriter(stream))
                        {
                            if (data != null)
                            {
                                writer.Write(data);
                            }
                        }
                    }
                    pagingstart += Properties.Settings.Default.MaxExportOutcomesFile;
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // A missing root or folder is passed on to the caller. Every other failure is
                // turned into a false result.
                throw ex;
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Save given data to a file
        /// </summary>
        public static bool ToPDFFile(string newFolder, string prefixFile, byte[] data, Func<bool> longProcessIsCancelled)
        {
            // The root is checked outside the try block, so a missing root throws instead of
            // returning false.
            DirectoryInfo info = new DirectoryInfo(@"C:\");
            if (!info.Exists)
            {
                throw new DirectoryNotFoundException();
            }

            try
            {
                // The target folder is a subfolder of SavePath and is created if absent. The file
                // name combines the prefix with the current time to the second.
                string exportFolder = Properties.Settings.Default.SavePath + string.Format(@"\{0}", newFolder);

                //Get path
                string filepath = exportFolder + String.Format(@"\{0}_{1:0000}{2:00}{3:00}_{4:00}{5:00}{6:00}.pdf", prefixFile, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                //Check existance of folder
                info = new DirectoryInfo(exportFolder);
                if (!info.Exists) info.Create();

                //Write PDF file
                #region 'Create PDF'
                using (FileStream stream = new FileStream(filepath, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        //Write data
                        writer.Write(data);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure while building the path or writing the file becomes false.
                return false;
            }

            return true;
        }
    }
}
