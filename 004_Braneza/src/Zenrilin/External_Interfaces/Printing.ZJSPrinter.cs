using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class Printing : IDisposable
    {
        /// <summary>
        /// Prints the outcome view on the ZJS printer at the given address
        /// </summary>
        /// <param name="printerAddress">address of the printer</param>
        /// <param name="outcome">outcome view to print</param>
        private static bool ReduceStream(string printerAddress, OutcomeView outcome)
        {
            // A failed connection throws, so it is logged and ends in false like any other
            // failure, and Disconnect in the finally block still runs.
            try
            {
                if (!_ZJSPrinter.Connect(printerAddress))
                    throw new InvalidOperationException(Braneza.Thalia.Globalization.HephaestusMessages.COULDNT_CONNECT_TO_LPD.Fill(printerAddress));
                _ZJSPrinter.Prepare();
                // The header is 100 dots narrower than the print line and 70 + logLength rows
                // tall. With logLength = 30 it is 100 rows.
                Bitmap logImage = DrawHeader(_ZJSPrinter.DotsPerLine - 100, 70 + logLength);
                // The body height is reduced by the same 70 + logLength the header takes. With
                // BodyLinePerPage = 1000 and logLength = 30, the body gets 900 rows.
                Bitmap BodyImage = ProcessImage(_ZJSPrinter, outcome, _ZJSPrinter.BodyLinePerPage - 70 - logLength);
                // The footer is a fixed 100 rows, with the same width as the header.
                Bitmap _backgroundBitmap = DrawFooter(_ZJSPrinter.DotsPerLine - 100, 100);
                // The page is as wide as the widest part and as tall as all three parts stacked,
                // with no gaps between them.
                Bitmap combined = new Bitmap(Math.Max(logImage.Width, Math.Max(BodyImage.Width, _backgroundBitmap.Width)), logImage.Height + BodyImage.Height + _backgroundBitmap.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(combined))
                {
                    // A new bitmap is not guaranteed to be white, so any area a narrower part
                    // leaves uncovered is cleared first.
                    g.Clear(System.Drawing.Color.White);
                    g.DrawImage(logImage, 0, 0);
                    g.DrawImage(BodyImage, 0, logImage.Height);
                    g.DrawImage(_backgroundBitmap, 0, logImage.Height + BodyImage.Height);
                }
                // The parts are only needed until they are drawn onto the combined page, so they
                // are released here to free memory before sending.
                logImage.Dispose();
                BodyImage.Dispose();
                _backgroundBitmap.Dispose();
                // The combined page is released only after the printer has drawn it.
                _ZJSPrinter.DrawBitmap(combined, 0, 0);
                combined.Dispose();
                // Finish must come before Send so the page is complete when it goes out.
                _ZJSPrinter.Finish();
                _ZJSPrinter.Send();
                // True means the job was handed to the printer, not that it was printed.
                return true;
            }
            catch (Exception ex)
            {
                Logs logs = Logs.Instance;
                Log log = new Log();
                log.Type = LogTypes.Zenrilin;
                log.DataToTranslate = Braneza.Thalia.Globalization.Strings.PRINTING_FAILED;
                log.Level = LogLevels.Fatal;
                // The stack trace is kept with the message so the log shows where the failure
                // happened.
                log.Data = ex.Message + Environment.NewLine + ex.StackTrace;
                log = logs.Save(log);
            }
            finally
            {
                // This runs on success, on failure and after a failed Connect.
                _ZJSPrinter.Disconnect();
            }
            // Reached only after an exception was caught and logged.
            return false;
        }
        /// <summary>
        /// Prints the quality control report on the ZJS printer at the given address
        /// </summary>
        /// <param name="printerAddress">address of the printer</param>
        /// <param name="qc">quality control data</param>
        private static bool ResolvePartition(string printerAddress, QC qc)
        {
            try
            {
                if (!_ZJSPrinter.Connect(printerAddress))
                    throw new InvalidOperationException(Braneza.Thalia.Globalization.HephaestusMessages.COULDNT_CONNECT_TO_LPD.Fill(printerAddress));
                _ZJSPrinter.Prepare();
                Bitmap logImage = DrawHeader(_ZJSPrinter.DotsPerLine - 100, 70 + logLength);
                // Unlike the outcome view, this body is reduced only by logLength.
                Bitmap BodyImage = ReduceVector(_ZJSPrinter, qc, _ZJSPrinter.BodyLinePerPage-logLength);
                Bitmap _backgroundBitmap = DrawFooter(_ZJSPrinter.DotsPerLine - 100, 100);
                Bitmap combined = new Bitmap(Math.Max(logImage.Width, Math.Max(BodyImage.Width, _backgroundBitmap.Width)), logImage.Height + BodyImage.Height + _backgroundBitmap.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(combined))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.DrawImage(logImage, 0, 0);
                    g.DrawImage(BodyImage, 0, logImage.Height);
                    g.DrawImage(_backgroundBitmap, 0, logImage.Height + BodyImage.Height);
                }
                logImage.Dispose();
                BodyImage.Dispose();
                _backgroundBitmap.Dispose();
                _ZJSPrinter.DrawBitmap(combined, 0, 0);
                combined.Dispose();
                _ZJSPrinter.Finish();
                _ZJSPrinter.Send();
                return true;
            }
            catch (Exception ex)
            {
                Logs logs = Logs.Instance;
                Log log = new Log();
                log.Type = LogTypes.Zenrilin;
                log.DataToTranslate = Braneza.Thalia.Globalization.Strings.PRINTING_FAILED;
                log.Level = LogLevels.Fatal;
                log.Data = ex.Message + Environment.NewLine + ex.StackTrace;
                log = logs.Save(log);
            }
            finally
            {
                _ZJSPrinter.Disconnect();
            }
            return false;
        }
        /// <summary>
        /// Prints the UI data table on the ZJS printer at the given address
        /// </summary>
        /// <param name="printerAddress">address of the printer</param>
        /// <param name="uids">UI data to print</param>
        private static bool PublishXmlFile(string printerAddress, List<UIData> uids)
        {
            try
            {
                if (!_ZJSPrinter.Connect(printerAddress))
                    throw new InvalidOperationException(Braneza.Thalia.Globalization.HephaestusMessages.COULDNT_CONNECT_TO_LPD.Fill(printerAddress));
                _ZJSPrinter.Prepare();
                // The table spans the whole body height, and no header or footer is added.
                using (Bitmap table = ShowToolbox(uids, _ZJSPrinter.DotsPerLine - 100, _ZJSPrinter.BodyLinePerPage))
                {
                    _ZJSPrinter.DrawBitmap(table, 0, 0);
                    table.Dispose();
                }
                _ZJSPrinter.Finish();
                _ZJSPrinter.Send();
                return true;
            }
            catch (Exception ex)
            {
                Logs logs = Logs.Instance;
                Log log = new Log();
                log.Type = LogTypes.Zenrilin;
                log.DataToTranslate = Braneza.Thalia.Globalization.Strings.PRINTING_FAILED;
                log.Level = LogLevels.Fatal;
                log.Data = ex.Message + Environment.NewLine + ex.StackTrace;
                log = logs.Save(log);
            }
            finally
            {
                _ZJSPrinter.Disconnect();
            }
            return false;
        }


        /// <summary>
        /// Prints the quality control report on the configured printer
        /// </summary>
        /// <param name="qc">quality control data</param>
        private static bool JoinDockingPane(QC qc)
        {
            try
            {
                // Parsing is case-sensitive. A setting that names no language throws and ends in
                // false. A numeric value that matches no member reaches the default case.
                switch ((Braneza.Hephaestus.Data.PrinterLanguages)Enum.Parse(typeof(Braneza.Hephaestus.Data.PrinterLanguages), Settings.Instance[Braneza.Hephaestus.Data.SettingNames.NetworkPrinterLanguage].Value, false))
                {
                    case Braneza.Hephaestus.Data.PrinterLanguages.PCL5:
                    {
                        _PCL5Printer.Prepare();
                        Bitmap logImage = DrawHeader(_PCL5Printer.DotsPerLine - 100, 70 + logLength);
                        Bitmap BodyImage = ReduceVector(_PCL5Printer, qc, _PCL5Printer.BodyLinePerPage-logLength);
                        Bitmap _backgroundBitmap = DrawFooter(_PCL5Printer.DotsPerLine - 100, 100);
                        // PCL pages are 170 rows taller than the three parts together: 70 blank
                        // rows above the body and 100 above the footer. With a 100-row header and
                        // a 900-row body, the body starts at 170 and the footer at 1170.
                        Bitmap combined = new Bitmap(Math.Max(logImage.Width, Math.Max(BodyImage.Width, _backgroundBitmap.Width)), 170 + logImage.Height + BodyImage.Height + _backgroundBitmap.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        using (Graphics g = Graphics.FromImage(combined))
                        {
                            g.Clear(System.Drawing.Color.White);
                            g.DrawImage(logImage, 0, 0);
                            // This 70-row gap and the 170 below must stay in step with the extra
                            // height added to the combined bitmap, or the footer is clipped.
                            g.DrawImage(BodyImage, 0, 70 + logImage.Height);
                            g.DrawImage(_backgroundBitmap, 0, 170 + logImage.Height + BodyImage.Height);
                        }
                        logImage.Dispose();
                        BodyImage.Dispose();
                        _backgroundBitmap.Dispose();
                        _PCL5Printer.DrawBitmap(combined, 0, 0);
                        combined.Dispose();
                        _PCL5Printer.Finish();
                        // These variants do not connect to a printer address. The bytes collected
                        // in testList are sent through NetworkPrinter instead.
                        global::Zenrilin.NetworkPrinter.Send(_PCL5Printer.testList.ToArray());
                        break;
                    }
                    case Braneza.Hephaestus.Data.PrinterLanguages.PCL6:
                    {
                        _PCL6Printer.Prepare();
                        Bitmap logImage = DrawHeader(_PCL6Printer.DotsPerLine - 100, 70 + logLength);
                        Bitmap BodyImage = ReduceVector(_PCL6Printer, qc, _PCL6Printer.BodyLinePerPage-logLength);
                        Bitmap _backgroundBitmap = DrawFooter(_PCL6Printer.DotsPerLine - 100, 100);
                        Bitmap combined = new Bitmap(Math.Max(logImage.Width, Math.Max(BodyImage.Width, _backgroundBitmap.Width)), 170 + logImage.Height + BodyImage.Height + _backgroundBitmap.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        using (Graphics g = Graphics.FromImage(combined))
                        {
                            g.Clear(System.Drawing.Color.White);
                            g.DrawImage(logImage, 0, 0);
                            g.DrawImage(BodyImage, 0, 70 + logImage.Height);
                            g.DrawImage(_backgroundBitmap, 0, 170 + logImage.Height + BodyImage.Height);
                        }
                        logImage.Dispose();
                        BodyImage.Dispose();
                        _backgroundBitmap.Dispose();
                        _PCL6Printer.DrawBitmap(combined, 0, 0);
                        combined.Dispose();
                        _PCL6Printer.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_PCL6Printer.testList.ToArray());
                        break;
                    }
                    case Braneza.Hephaestus.Data.PrinterLanguages.ZJS:
                    {
                        _ZJSPrinter.Prepare();
                        // The ZJS variant stacks the parts with no gaps, as the address-based
                        // methods do.
                        Bitmap logImage = DrawHeader(_ZJSPrinter.DotsPerLine - 100, 70 + logLength);
                        Bitmap BodyImage = ReduceVector(_ZJSPrinter, qc, _ZJSPrinter.BodyLinePerPage-logLength);
                        Bitmap _backgroundBitmap = DrawFooter(_ZJSPrinter.DotsPerLine - 100, 100);
                        Bitmap combined = new Bitmap(Math.Max(Math.Max(logImage.Width, BodyImage.Width),_backgroundBitmap.Width), logImage.Height + BodyImage.Height + _backgroundBitmap.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        using (Graphics g = Graphics.FromImage(combined))
                        {
                            g.Clear(System.Drawing.Color.White);
                            g.DrawImage(logImage, 0, 0);
                            g.DrawImage(BodyImage, 0, logImage.Height);
                            g.DrawImage(_backgroundBitmap, 0, logImage.Height+BodyImage.Height);
                        }
                        logImage.Dispose();
                        BodyImage.Dispose();
                        _backgroundBitmap.Dispose();
                        _ZJSPrinter.DrawBitmap(combined, 0, 0);
                        combined.Dispose();
                        _ZJSPrinter.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_ZJSPrinter.testList.ToArray());
                        break;
                    }
                    default:
                        // Not logged. The caller only sees false.
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Prints the UI data table on the configured printer
        /// </summary>
        /// <param name="uids">UI data to print</param>
        private static bool EnableComponent(List<UIData> uids)
        {
            try
            {
                switch ((PrinterLanguages)Enum.Parse(typeof(PrinterLanguages), Settings.Instance[SettingNames.NetworkPrinterLanguage].Value, false))
                {
                    case PrinterLanguages.PCL5:
                        _PCL5Printer.Prepare();
                        using (Bitmap table = ShowToolbox(uids, _PCL5Printer.DotsPerLine - 100, _PCL5Printer.BodyLinePerPage))
                        {
                            // The table is drawn 70 + logLength rows down, leaving the space a
                            // header would take, although no header is drawn.
                            _PCL5Printer.DrawBitmap(table, 0, 70 + logLength);
                            table.Dispose();
                        }
                        _PCL5Printer.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_PCL5Printer.testList.ToArray());
                        break;
                    case PrinterLanguages.PCL6:
                        _PCL6Printer.Prepare();
                        using (Bitmap table = ShowToolbox(uids, _PCL6Printer.DotsPerLine - 100, _PCL6Printer.BodyLinePerPage))
                        {
                            _PCL6Printer.DrawBitmap(table, 0, 70 + logLength);
                            table.Dispose();
                        }
                        _PCL6Printer.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_PCL6Printer.testList.ToArray());
                        break;
                    case PrinterLanguages.ZJS:
                        _ZJSPrinter.Prepare();
                        using (Bitmap table = ShowToolbox(uids, _ZJSPrinter.DotsPerLine - 100, _ZJSPrinter.BodyLinePerPage))
                        {
                            _ZJSPrinter.DrawBitmap(table, 0, 70 + logLength);
                            table.Dispose();
                        }
                        _ZJSPrinter.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_ZJSPrinter.testList.ToArray());
                            break;
                    default:
                        return false;
                }
                // True is returned only when one of the three known languages was handled.
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
