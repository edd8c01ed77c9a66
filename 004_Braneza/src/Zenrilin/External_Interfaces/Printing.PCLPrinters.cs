namespace Braneza.Zenrilin.External_Interfaces
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Linq;
	using System.Runtime.InteropServices;

	using OpenNETCF.Net;
	using Microsoft.WindowsCE.Forms;
	using Ionic.Zip;

	using Braneza.Hermes.Print;
	using Braneza.Hephaestus.Data;
	using Braneza.Thalia.Globalization;

	using global::Zenrilin;
	using Braneza.Zenrilin.User_Interface;


	public partial class Printing : IDisposable
    {
        #region Print

        /// <summary>
        /// Builds a 20-point font for drawing on the given graphics; the LogFont describes it rotated
        /// by angle degrees. The caller owns the returned font and must dispose it.
        /// </summary>
        private static Font NavigateFile(Graphics graphics, string faceName, int angle)
        {
            LogFont logFont = new LogFont();
			// LOGFONT height is in device pixels, so 20 points are scaled by the vertical DPI: at
			// 96 DPI this gives 20 * 96 / 72 = 26.
			logFont.Height = (int)(20 * graphics.DpiY / 72);
            // Escapement is in tenths of a degree, so an angle of 90 becomes 900.
            logFont.Escapement = angle * 10;
            // Orientation is set equal to Escapement so each character is rotated along with the
            // baseline and reads along the rotated line.
            logFont.Orientation = logFont.Escapement;
            logFont.FaceName = faceName;
            logFont.CharSet = LogFontCharSet.Ansi;
            logFont.OutPrecision = LogFontPrecision.Stroke;
            logFont.ClipPrecision = LogFontClipPrecision.Character;
            logFont.Quality = (LogFontQuality)32;
            logFont.PitchAndFamily = LogFontPitchAndFamily.Default;
            // Font.FromLogFont(LogFont) is the Compact Framework's: the font is made from the
            // face name and pixel height, and the rotation is left to the caller's drawing.
            return new Font(logFont.FaceName, logFont.Height, FontStyle.Regular, GraphicsUnit.Pixel);
        }
		
        /// <summary>
        /// Prints one outcome page on a PCL5 printer by drawing header, body and footer straight
        /// onto the page. The return is true once Send returns, whatever Send reports. Any
        /// exception is logged and the result is false.
        /// </summary>
        private static bool ClearActivity(string printerAddress, OutcomeView outcome)
        {
			try
            {
                if (!_PCL5Printer.Connect(printerAddress))
                    throw new InvalidOperationException(string.Format("Could not connect to printer @ {0}", printerAddress));

                _PCL5Printer.Prepare();

                // The header is as wide as a printer line less 2600 dots and 400 + logLength rows
                // tall. It is drawn at 300 from the top, so the body starts at 300 + logLength.
                Bitmap data = DrawHeader(_PCL5Printer.DotsPerLine - 2600, 400 + logLength);
                _PCL5Printer.DrawBitmap(data, 200, 300);
                data.Dispose();

                // The body height leaves 380 + logLength rows of the printable body for the header
                // and its offset.
                Bitmap bitmapData = ProcessImage(_PCL5Printer, outcome, _PCL5Printer.BodyLinePerPage - 380 - logLength);
                _PCL5Printer.DrawBitmap(bitmapData, 100, 300 + logLength);
                bitmapData.Dispose();

                // The footer is anchored relative to the bottom of the page (LinePerPage - 2800),
                // not to the body's height.
                Bitmap convertFile = DrawFooter(_PCL5Printer.DotsPerLine - 2600, 2900);
                _PCL5Printer.DrawBitmap(convertFile, 200, _PCL5Printer.LinePerPage - 2800);
                convertFile.Dispose();
                
                _PCL5Printer.Finish();
                bool sent = _PCL5Printer.Send();
                return true;
            }
            catch (Exception ex)
            {
				Logs LogData = Logs.Instance;
				Log LogInfo = new Log();
				LogInfo.Type = LogTypes.Error;
                LogInfo.DataToTranslate = Strings.error;
                LogInfo.Level = LogLevels.high;
                LogInfo.Data = string.Concat(ex.Message, Environment.NewLine, ex.StackTrace);
                LogInfo = LogData.Save(LogInfo);
            }
            finally
            {
                // This runs on every path, including a failed Connect, so the printer connection
                // is always released.
                int disconnect = _PCL5Printer.Disconnect();
            }
            return false;
        }

        /// <summary>
        /// Renders the outcome in the language named by the PrinterLanguage setting and sends the
        /// bytes through NetworkPrinter. It never calls Connect or Disconnect. An unparseable
        /// setting makes Enum.Parse throw (the match ignores case); that is logged and returns
        /// false. A known language without a case returns false without a log entry.
        /// </summary>
        private static bool SelectMemory(OutcomeView outcome)
        {
            try
            {
                switch ((PrinterLanguages)Enum.Parse(typeof(PrinterLanguages), Settings.Instance[SettingNames.NetworkPrinterLanguage].Value, true))
                {
                    case PrinterLanguages.PCL5:
                        _PCL5Printer.Prepare();

                        Bitmap data = DrawHeader(_PCL5Printer.DotsPerLine - 2600, 400 + logLength);
                        Bitmap bitmapData = ProcessImage(_PCL5Printer, outcome, _PCL5Printer.BodyLinePerPage - 380 - logLength);
                        Bitmap convertFile = DrawFooter(_PCL5Printer.DotsPerLine - 2600, 2900);

                        // All three parts are merged into one bitmap so the page goes out as a
                        // single DrawBitmap. The canvas is as wide as the widest part, and 250
                        // extra rows cover the 200-row top offset and the spacing below.
                        Bitmap test_pcl = new Bitmap(Math.Max(data.Width, Math.Max(bitmapData.Width, convertFile.Width)), 250 + data.Height + bitmapData.Height + convertFile.Height, PixelFormat.Format32bppRgb);
                        using (Graphics graphicsPanel = Graphics.FromImage(test_pcl))
                        {
                            graphicsPanel.Clear(Color.White);
                            graphicsPanel.DrawImage(data, 200, 200);
                            // The body starts 20 rows above the header's bottom edge (180 instead
                            // of 200), so the two overlap slightly.
                            graphicsPanel.DrawImage(bitmapData, 100, 180 + data.Height);
                            graphicsPanel.DrawImage(convertFile, 200, 200 + data.Height + bitmapData.Height);
                        }
                        // The parts can be disposed only after they are drawn onto the merged
                        // canvas. The canvas itself stays alive until DrawBitmap has used it.
                        data.Dispose(); bitmapData.Dispose(); convertFile.Dispose();

                        _PCL5Printer.DrawBitmap(test_pcl, 100, 100);
                        test_pcl.Dispose();

                        _PCL5Printer.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_PCL5Printer.testList.ToArray());
                        break;
                    case PrinterLanguages.PCL6:
                        _PCL6Printer.Prepare();

                        Bitmap data2 = DrawHeader(_PCL6Printer.DotsPerLine - 2600, 400 + logLength);
                        Bitmap bitmapData2 = ProcessImage(_PCL6Printer, outcome, _PCL6Printer.BodyLinePerPage - 380 - logLength);
                        Bitmap convertFile2 = DrawFooter(_PCL6Printer.DotsPerLine - 2600, 2900);

                        Bitmap test_pcl2 = new Bitmap(Math.Max(data2.Width, Math.Max(bitmapData2.Width, convertFile2.Width)), 250 + data2.Height + bitmapData2.Height + convertFile2.Height, PixelFormat.Format32bppRgb);
                        using (Graphics graphicsPanel = Graphics.FromImage(test_pcl2))
                        {
                            graphicsPanel.Clear(Color.White);
                            graphicsPanel.DrawImage(data2, 200, 200);
                            graphicsPanel.DrawImage(bitmapData2, 100, 180 + data2.Height);
                            graphicsPanel.DrawImage(convertFile2, 200, 200 + data2.Height + bitmapData2.Height);
                        }
                        data2.Dispose(); bitmapData2.Dispose(); convertFile2.Dispose();

                        _PCL6Printer.DrawBitmap(test_pcl2, 100, 100);
                        test_pcl2.Dispose();

                        _PCL6Printer.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_PCL6Printer.testList.ToArray());
                        break;

                    case PrinterLanguages.ZJS:
                        _ZJSPrinter.Prepare();

                        Bitmap data3 = DrawHeader(_ZJSPrinter.DotsPerLine - 2600, 400 + logLength);
                        Bitmap bitmapData3 = ProcessImage(_ZJSPrinter, outcome, _ZJSPrinter.BodyLinePerPage - 380 - logLength);
                        Bitmap convertFile3 = DrawFooter(_ZJSPrinter.DotsPerLine - 2600, 2900);

                        Bitmap test_pcl3 = new Bitmap(Math.Max(data3.Width, Math.Max(bitmapData3.Width, convertFile3.Width)), 250 + data3.Height + bitmapData3.Height + convertFile3.Height, PixelFormat.Format32bppRgb);
                        using (Graphics graphicsPanel = Graphics.FromImage(test_pcl3))
                        {
                            graphicsPanel.Clear(Color.White);
                            graphicsPanel.DrawImage(data3, 200, 200);
                            graphicsPanel.DrawImage(bitmapData3, 100, 180 + data3.Height);
                            graphicsPanel.DrawImage(convertFile3, 200, 200 + data3.Height + bitmapData3.Height);
                        }
                        data3.Dispose(); bitmapData3.Dispose(); convertFile3.Dispose();

                        // The ZJS page is drawn at a top offset of 0, where PCL uses 100.
                        _ZJSPrinter.DrawBitmap(test_pcl3, 100, 0);
                        test_pcl3.Dispose();

                        _ZJSPrinter.Finish();
                        global::Zenrilin.NetworkPrinter.Send(_ZJSPrinter.testList.ToArray());
                        break;

                    default:
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
				Logs LogData = Logs.Instance;
				Log LogInfo = new Log();
				LogInfo.Type = LogTypes.Error;
                LogInfo.DataToTranslate = Strings.error;
                LogInfo.Level = LogLevels.high;
                LogInfo.Data = string.Concat(ex.Message, Environment.NewLine, ex.StackTrace);
                LogInfo = LogData.Save(LogInfo);
            }
            finally
            {
            }
            return false;
        }

        /// <summary>
        /// Hands header, body and footer to the print server as separate images instead of merging
        /// them here. The PCL5 printer is used only for its page dimensions.
        /// </summary>
        private static bool ExitPlugin(OutcomeView outcome)
        {
            try
            {
                Bitmap data = DrawHeader(_PCL5Printer.DotsPerLine - 2600, 400 + logLength);
                Bitmap bitmapData = ProcessImage(_PCL5Printer, outcome, _PCL5Printer.BodyLinePerPage - 380 - logLength);
                Bitmap convertFile = DrawFooter(_PCL5Printer.DotsPerLine - 2600, 2900);

				PrintImage[] printImages = new PrintImage[1];
				printImages[0] = new PrintImage {Header = data, Body = bitmapData, Footer = convertFile };

                PrintServer.Send(printImages);

                // The images are disposed only after PrintServer.Send returns, because Send still
                // reads them.
                data.Dispose(); bitmapData.Dispose(); convertFile.Dispose();
                return true;
            }
            catch (Exception ex)
            {
				Logs LogData = Logs.Instance;
				Log LogInfo = new Log();
				LogInfo.Type = LogTypes.Error;
                LogInfo.DataToTranslate = Strings.error;
                LogInfo.Level = LogLevels.high;
                LogInfo.Data = string.Concat(ex.Message, Environment.NewLine, ex.StackTrace);
                LogInfo = LogData.Save(LogInfo);
            }
            finally
            {
            }
            return false;
        }

        /// <summary>
        /// Same as the PCL5 outcome page, but the body is a quality-check report. Failures return
        /// false without a log entry.
        /// </summary>
        private static bool ClearVector(string printerAddress, QC qualityCheck)
        {
            try
            {
                if (!_PCL5Printer.Connect(printerAddress))
                    throw new InvalidOperationException(string.Format("Could not connect to printer @ {0}", printerAddress));

                _PCL5Printer.Prepare();

                Bitmap data = DrawHeader(_PCL5Printer.DotsPerLine - 2600, 400 + logLength);
                _PCL5Printer.DrawBitmap(data, 200, 300);
                data.Dispose();

                // Unlike the outcome body, only logLength is subtracted here, with no 380-row
                // allowance.
                Bitmap bitmapData = ReduceVector(_PCL5Printer, qualityCheck, _PCL5Printer.BodyLinePerPage - logLength);
                _PCL5Printer.DrawBitmap(bitmapData, 100, 300 + logLength);
                bitmapData.Dispose();

                Bitmap convertFile = DrawFooter(_PCL5Printer.DotsPerLine - 2600, 2900);
                _PCL5Printer.DrawBitmap(convertFile, 200, _PCL5Printer.LinePerPage - 2800);
                convertFile.Dispose();

                _PCL5Printer.Finish();
                bool sent = _PCL5Printer.Send();
                return true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                int disconnect = _PCL5Printer.Disconnect();
            }
            return false;
        }

        /// <summary>
        /// Print-server variant of the quality-check report, sized from the PCL5 page. Failures
        /// return false silently.
        /// </summary>
        private static bool ExtractContext(QC qualityCheck)
        {
            try
            {
                Bitmap data = DrawHeader(_PCL5Printer.DotsPerLine - 2600, 400 + logLength);
                Bitmap bitmapData = ReduceVector(_PCL5Printer, qualityCheck, _PCL5Printer.BodyLinePerPage - logLength);
                Bitmap convertFile = DrawFooter(_PCL5Printer.DotsPerLine - 2600, 2900);

				PrintImage[] printImages = new PrintImage[1];
				printImages[0] = new PrintImage {Header = data, Body = bitmapData, Footer = convertFile };

                PrintServer.Send(printImages);

                data.Dispose(); bitmapData.Dispose(); convertFile.Dispose();
                return true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
            return false;
        }

        /// <summary>
        /// PCL6 outcome page sent over a direct connection, using the same merged-canvas layout as
        /// in SelectMemory. Failures are logged.
        /// </summary>
        private static bool HidePane(string printerAddress, OutcomeView outcome)
        {
			try
            {
                bool test_pclcs = _PCL6Printer.Connect(printerAddress);

                if (!test_pclcs)
                    throw new InvalidOperationException(string.Format("Could not connect to printer @ {0}", printerAddress));

                _PCL6Printer.Prepare();

                Bitmap data = DrawHeader(_PCL6Printer.DotsPerLine - 2600, 400 + logLength);
                Bitmap bitmapData = ProcessImage(_PCL6Printer, outcome, _PCL6Printer.BodyLinePerPage - 380 - logLength);
                Bitmap convertFile = DrawFooter(_PCL6Printer.DotsPerLine - 2600, 2900);

                Bitmap test_pcl = new Bitmap(Math.Max(data.Width, Math.Max(bitmapData.Width, convertFile.Width)), 250 + data.Height + bitmapData.Height + convertFile.Height, PixelFormat.Format32bppRgb);
                using (Graphics graphicsPanel = Graphics.FromImage(test_pcl))
                {
                    graphicsPanel.Clear(Color.White);
                    graphicsPanel.DrawImage(data, 200, 200);
                    graphicsPanel.DrawImage(bitmapData, 100, 180 + data.Height);
                    graphicsPanel.DrawImage(convertFile, 200, 200 + data.Height + bitmapData.Height);
                }
                data.Dispose(); bitmapData.Dispose(); convertFile.Dispose();

                _PCL6Printer.DrawBitmap(test_pcl, 100, 100);
                test_pcl.Dispose();

                _PCL6Printer.Finish();
                bool sent = _PCL6Printer.Send();
                return true;
            }
            catch (Exception ex)
            {
				Logs LogData = Logs.Instance;
				Log LogInfo = new Log();
				LogInfo.Type = LogTypes.Error;
                LogInfo.DataToTranslate = Strings.error;
                LogInfo.Level = LogLevels.high;
                LogInfo.Data = string.Concat(ex.Message, Environment.NewLine, ex.StackTrace);
                LogInfo = LogData.Save(LogInfo);
            }
            finally
            {
                int disconnect = _PCL6Printer.Disconnect();
            }
            return false;
        }
		
        /// <summary>
        /// PCL6 quality-check report over a direct connection. Failures return false without a log
        /// entry, and the connection is always released.
        /// </summary>
        private static bool ReduceRegistry(string printerAddress, QC qualityCheck)
        {
			try
            {
				bool test_pclcs = _PCL6Printer.Connect(printerAddress);
                if (!test_pclcs)
                    throw new InvalidOperationException(string.Format("Could not connect to printer @ {0}", printerAddress));

                _PCL6Printer.Prepare();

                Bitmap data = DrawHeader(_PCL6Printer.DotsPerLine - 2600, 400 + logLength);
                Bitmap bitmapData = ReduceVector(_PCL6Printer, qualityCheck, _PCL6Printer.BodyLinePerPage - logLength);
                Bitmap convertFile = DrawFooter(_PCL6Printer.DotsPerLine - 2600, 2900);

                Bitmap test_pcl = new Bitmap(Math.Max(data.Width, Math.Max(bitmapData.Width, convertFile.Width)), 250 + data.Height + bitmapData.Height + convertFile.Height, PixelFormat.Format32bppRgb);
                using (Graphics graphicsPanel = Graphics.FromImage(test_pcl))
                {
                    graphicsPanel.Clear(Color.White);
                    graphicsPanel.DrawImage(data, 200, 200);
                    graphicsPanel.DrawImage(bitmapData, 100, 180 + data.Height);
                    graphicsPanel.DrawImage(convertFile, 200, 200 + data.Height + bitmapData.Height);
                }
                data.Dispose(); bitmapData.Dispose(); convertFile.Dispose();

                _PCL6Printer.DrawBitmap(test_pcl, 100, 100);
                test_pcl.Dispose();

                _PCL6Printer.Finish();
                bool sent = _PCL6Printer.Send();
                return true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                _PCL6Printer.Disconnect();
            }
            return false;
        }
        
        /// <summary>
        /// Prints a UI item list on PCL6 as one body image filling the whole body height. No header
        /// or footer is drawn. Failures return false silently.
        /// </summary>
        private static bool EditAction(string printerAddress, List<UIData> items)
        {
			try
            {
                if (!_PCL6Printer.Connect(printerAddress))
                    throw new InvalidOperationException(string.Format("Could not connect to printer @ {0}", printerAddress));

                _PCL6Printer.Prepare();

                Bitmap listData = ShowToolbox(items, _PCL6Printer.DotsPerLine - 2600, _PCL6Printer.BodyLinePerPage);
                // The list is placed where the body would sit below a header, at 300 + logLength,
                // even though no header is drawn.
                _PCL6Printer.DrawBitmap(listData, 200, 300 + logLength);
                listData.Dispose();

                _PCL6Printer.Finish();
                _PCL6Printer.Send();

                return true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                _PCL6Printer.Disconnect();
            }
            return false;
        }

	}
	#endregion
}
