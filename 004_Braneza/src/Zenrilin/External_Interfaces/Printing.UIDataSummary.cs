using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using Braneza.Hermes.Print;
using System.Drawing;
using Braneza.Zenrilin.User_Interface;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.MainPanels;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class Printing : IDisposable
    {
        #region ThermalPrintingMethods

        private static void OpenMethod(Graphics graphics, string text, int x, int y, int width, int height)
        {
            Font font = new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(59200), (FontStyle)ProcessManager.PublishConfig(59204));
            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat();
            format.Alignment = (StringAlignment)ProcessManager.PublishConfig(59208);
            graphics.DrawString(text, font, brush, new Rectangle(x, y, width, height), format);
        }

        /// <summary>
        /// Prints the summary on the PCL5 printer: connect, prepare, draw the page at the
        /// configured offset, finish, then send. Any failure returns false rather than throwing.
        /// </summary>
        private static bool SaveMenu(string portName, List<UIData> data)
        {
            try
            {
                if (!_PCL5Printer.Connect(portName))
                {
                    throw new InvalidOperationException(StreamEditor.SelectIcon(21589) + portName);
                }

                _PCL5Printer.Prepare();
                Bitmap page = ShowToolbox(data, _PCL5Printer.DotsPerLine, _PCL5Printer.BodyLinePerPage);
                // The vertical offset adds logLength to a configured base, so the page is drawn
                // below the log area.
                _PCL5Printer.DrawBitmap(page, ProcessManager.PublishConfig(59516), ProcessManager.PublishConfig(59520) + logLength);
                // Disposed right after drawing; the printer is not expected to read the bitmap
                // after DrawBitmap returns.
                page.Dispose();
                _PCL5Printer.Finish();
                _PCL5Printer.Send();

                return true;
            }
            catch (Exception)
            {

            }
            finally
            {
                // Disconnect runs on success and failure alike, so the port is released even when
                // Connect fails or any later step throws.
                _PCL5Printer.Disconnect();
            }
            return false;
        }

        /// <summary>
        /// Sends the summary to the print server as a one-image job. The page uses the PCL5
        /// printer's dimensions even though that printer is not connected here.
        /// </summary>
        private static bool RegisterRegistry(List<UIData> data)
        {
            try
            {
                Bitmap page = ShowToolbox(data, _PCL5Printer.DotsPerLine, _PCL5Printer.BodyLinePerPage);
                global::Zenrilin.PrintImage[] images = new global::Zenrilin.PrintImage[1];
                images[0] = new global::Zenrilin.PrintImage()
                {
                    Body = page
                };
                global::Zenrilin.PrintServer.Send(images);
                // The page is disposed only after Send returns; on an exception it stays
                // undisposed and false is returned.
                page.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Renders the summary onto a white bitmap of width by height pixels; rows past the height
        /// are clipped, not wrapped, and the caller owns and must dispose the returned bitmap.
        /// </summary>
        private static Bitmap ShowToolbox(List<UIData> data, int width, int height)
        {
            Bitmap stTmp = new Bitmap(width, height, (System.Drawing.Imaging.PixelFormat)ProcessManager.PublishConfig(59548));
            Font imgTemp = new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(59552), (FontStyle)ProcessManager.PublishConfig(59556));
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            using (Graphics gTemp = Graphics.FromImage(stTmp))
            {
                gTemp.Clear(Color.White);

                using (Pen pen = new Pen(Color.Black, ProcessManager.QuoteProcess(59560)))
                {
                    StringFormat s_format = new StringFormat();
                    s_format.LineAlignment = (StringAlignment)ProcessManager.PublishConfig(59564);
                    s_format.Alignment = (StringAlignment)ProcessManager.PublishConfig(59568);

                    Int32 row = ProcessManager.PublishConfig(59572);
                    // Each row is one line slot: text sits at row times the line step, and a
                    // separator is drawn within its own slot, so every DrawLine and DrawString
                    // advances row exactly once.
                    gTemp.DrawLine(pen, ProcessManager.PublishConfig(59576), row * ProcessManager.PublishConfig(59580) + ProcessManager.PublishConfig(59584), width, row++ * ProcessManager.PublishConfig(59592) + ProcessManager.PublishConfig(59596));
                    // Single throws when no item, or more than one item, matches the predicate, so
                    // each header field must appear exactly once in data; here that exception is
                    // not caught locally and reaches the caller's catch.
                    gTemp.DrawString(StreamEditor.SelectIcon(21798) + data.Single(childName ?? (childName = ViewDirectory)).DataDetail, imgTemp, solidBrush, ProcessManager.QuoteProcess(59600), (row++) * ProcessManager.PublishConfig(59608));
                    gTemp.DrawString(StreamEditor.SelectIcon(21827) + data.Single(currentId ?? (currentId = LoadNode)).DataDetail, imgTemp, solidBrush, ProcessManager.QuoteProcess(59612), (row++) * ProcessManager.PublishConfig(59620));
                    gTemp.DrawString(StreamEditor.SelectIcon(21864) + data.Single(keywordsInstance ?? (keywordsInstance = ReplaceResource)).DataDetail, imgTemp, solidBrush, ProcessManager.QuoteProcess(59624), (row++) * ProcessManager.PublishConfig(59632));
                    gTemp.DrawString(StreamEditor.SelectIcon(21901) + MainPage.QuoteEditor(DateTime.Now), imgTemp, solidBrush, ProcessManager.QuoteProcess(59636), (row++) * ProcessManager.PublishConfig(59644));
                    gTemp.DrawLine(pen, ProcessManager.PublishConfig(59648), row * ProcessManager.PublishConfig(59652) + ProcessManager.PublishConfig(59656), width, row++ * ProcessManager.PublishConfig(59664) + ProcessManager.PublishConfig(59668));
                    gTemp.DrawString(StreamEditor.SelectIcon(21924) + data.Single(currentValues ?? (currentValues = IncreaseControl)).DataDetail, imgTemp, solidBrush, ProcessManager.QuoteProcess(59672), (row++) * ProcessManager.PublishConfig(59680));
                    gTemp.DrawLine(pen, ProcessManager.PublishConfig(59684), row * ProcessManager.PublishConfig(59688) + ProcessManager.PublishConfig(59692), width, row++ * ProcessManager.PublishConfig(59700) + ProcessManager.PublishConfig(59704));

                    try
                    {
                        // Names and readings are paired by index: the list is printed only when
                        // both split into the same number of parts, and a mismatch or any failure
                        // here skips the list without failing the render.
                        string[] estTmp = data.Single(captionCount ?? (captionCount = ProcessComponent)).DataDetail.Replace(Environment.NewLine, StreamEditor.SelectIcon(21957)).Split(new char[] { (char)ProcessManager.PublishConfig(59716) });
                        string[] soTmp = data.Single(nodeToken ?? (nodeToken = ConnectBitmap)).DataDetail.Replace(Environment.NewLine, StreamEditor.SelectIcon(21957)).Split(new char[] { (char)ProcessManager.PublishConfig(59728) });
                        if (estTmp.Length == soTmp.Length)
                        {
                            for (Int32 i = 0; i < estTmp.Length; i++)
                            {
                                gTemp.DrawString(estTmp[i] + StreamEditor.SelectIcon(15031) + soTmp[i],
                                    imgTemp, solidBrush, ProcessManager.QuoteProcess(59740), (row++) * ProcessManager.PublishConfig(59748));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return stTmp;
        }

        /// <summary>
        /// Prints the summary on the 80 mm receipt printer: render, send the bitmap, feed lines,
        /// then cut. Returns false on any failure, and the port is always disconnected.
        /// </summary>
        private static bool RemoveServer(string portName, List<UIData> data)
        {
            try
            {

                #region connect

                if (!_80mmPrinter.Connect(portName))
                {
                    throw new InvalidOperationException(StreamEditor.SelectIcon(21589) + portName);
                }

                // Line spacing is set before the bitmap is sent so that the printer's default
                // spacing does not stretch the image rows.
                _80mmPrinter.SetLineSpacing((byte)ProcessManager.PublishConfig(59756));

                #endregion
                #region bitmap generating

                int dotsPerLine = _80mmPrinter.DotsPerLine;
                // The receipt height is a fixed configured value, not derived from the number of
                // rows, so a long values list is cut off at the bottom.
                Bitmap receipt = new Bitmap(dotsPerLine, ProcessManager.PublishConfig(59760), (System.Drawing.Imaging.PixelFormat)ProcessManager.PublishConfig(59764));

                Font font = new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(59768), (FontStyle)ProcessManager.PublishConfig(59772));
                SolidBrush brush = new SolidBrush(Color.Black);
                int lineHeight = ProcessManager.PublishConfig(59776); //perline

                using (Graphics graphics = Graphics.FromImage(receipt))
                {
                    graphics.Clear(Color.White);
                    using (Pen pen = new Pen(Color.Black, ProcessManager.QuoteProcess(59780)))
                    {
                        Int32 row = ProcessManager.PublishConfig(59784);
                        // The separator takes a row of its own and sits part way down that slot
                        // (lineHeight divided by a configured value), so the text rows below keep
                        // a uniform pitch.
                        graphics.DrawLine(pen, ProcessManager.PublishConfig(59788), row * lineHeight + lineHeight / ProcessManager.PublishConfig(59792), dotsPerLine, row * lineHeight + lineHeight / ProcessManager.PublishConfig(59800));
                        row++;
                        // The predicate delegate is created on first use and cached in the static
                        // field, so later receipts reuse it instead of allocating a new one.
                        graphics.DrawString(StreamEditor.SelectIcon(21798) + data.Single(parentFilter ?? (parentFilter = RegisterView)).DataDetail, font, brush, ProcessManager.QuoteProcess(59804), (row++) * lineHeight);
                        graphics.DrawString(StreamEditor.SelectIcon(21827) + data.Single(addressList ?? (addressList = CleanMethod)).DataDetail, font, brush, ProcessManager.QuoteProcess(59812), (row++) * lineHeight);
                        graphics.DrawString(StreamEditor.SelectIcon(21864) + data.Single(windowCount ?? (windowCount = FreeAssembly)).DataDetail, font, brush, ProcessManager.QuoteProcess(59820), (row++) * lineHeight);
                        graphics.DrawString(StreamEditor.SelectIcon(21901) + MainPage.QuoteEditor(DateTime.Now), font, brush, ProcessManager.QuoteProcess(59828), (row++) * lineHeight);

                        graphics.DrawLine(pen, ProcessManager.PublishConfig(59836), row * lineHeight + lineHeight / ProcessManager.PublishConfig(59840), dotsPerLine, row * lineHeight + lineHeight / ProcessManager.PublishConfig(59848));
                        row++;
                        graphics.DrawString(StreamEditor.SelectIcon(21924) + data.Single(syncObjectEnabled ?? (syncObjectEnabled = ConnectStub)).DataDetail, font, brush, ProcessManager.QuoteProcess(59852), (row++) * lineHeight);

                        graphics.DrawLine(pen, ProcessManager.PublishConfig(59860), row * lineHeight + lineHeight / ProcessManager.PublishConfig(59864), dotsPerLine, row * lineHeight + lineHeight / ProcessManager.PublishConfig(59872));
                        row++;
                        // Names and readings are paired by index; if their part counts differ, the
                        // whole list is left off the receipt, though the header and separator
                        // lines still print.
                        string[] names = data.Single(valuesID ?? (valuesID = SortTemplate)).DataDetail.Replace(Environment.NewLine, StreamEditor.SelectIcon(21957)).Split(new char[] { (char)ProcessManager.PublishConfig(59884) });
                        string[] values = data.Single(logMap ?? (logMap = EditAssistant)).DataDetail.Replace(Environment.NewLine, StreamEditor.SelectIcon(21957)).Split(new char[] { (char)ProcessManager.PublishConfig(59896) });
                        if (names.Length == values.Length)
                        {
                            for (Int32 i = 0; i < names.Length; i++)
                            {
                                graphics.DrawString(names[i] + StreamEditor.SelectIcon(15031) + values[i],
                                    font, brush, ProcessManager.QuoteProcess(59908), (row++) * lineHeight);
                            }
                        }
                    }
                }

                #endregion

                #region bitmap printing

                _80mmPrinter.SendBitmap(receipt);
                receipt.Dispose();

                #endregion

                // The paper is fed forward before cutting so the last printed row clears the
                // cutter.
                _80mmPrinter.SkipLine(ProcessManager.PublishConfig(59920));
                _80mmPrinter.CutPaper(ProcessManager.PublishConfig(59924));

                return true;
            }
            catch (Exception)
            {
            }
            finally
            {
                _80mmPrinter.Disconnect();
            }

            return false;
        }

        #endregion

        #region GetTimeMethods

        private static System.DateTime TestTextFile(Outcome outcome)
        {
            return outcome.Date;
        }

        private static System.DateTime RemoveSolution(Outcome outcome)
        {
            return outcome.Date;
        }

        #endregion

        /// <summary>
        /// True when the provider language equals one configured language code.
        /// </summary>
        private static bool PublishFile(XmlFileProvider provider) => (int)provider.Language == ProcessManager.PublishConfig(59936);

        /// <summary>
        /// Same check as PublishFile, against a second configured language code.
        /// </summary>
        private static bool ExitAddin(XmlFileProvider provider) => (int)provider.Language == ProcessManager.PublishConfig(59940);

        /// <summary>
        /// Header predicates match an item by its DataMain key; the four thermal predicates below
        /// repeat these same keys for the receipt layout.
        /// </summary>
        private static bool ViewDirectory(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(17213));

        private static bool LoadNode(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(17302));

        private static bool ReplaceResource(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(17350));

        private static bool IncreaseControl(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(20798));

        /// <summary>
        /// The key here is the enum member's name, so renaming that UIDataIDs member changes which
        /// item matches.
        /// </summary>
        private static bool ProcessComponent(UIData item) => item.DataMain.Equals(((UIDataIDs)ProcessManager.PublishConfig(59944)).ToString());

        private static bool ConnectBitmap(UIData item) => item.DataMain.Equals(((UIDataIDs)ProcessManager.PublishConfig(59948)).ToString());

        private static bool RegisterView(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(17213));

        private static bool CleanMethod(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(17302));

        private static bool FreeAssembly(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(17350));

        private static bool ConnectStub(UIData item) => item.DataMain.Equals(StreamEditor.SelectIcon(20798));

        private static bool SortTemplate(UIData item) => item.DataMain.Equals(((UIDataIDs)ProcessManager.PublishConfig(59952)).ToString());

        private static bool EditAssistant(UIData item) => item.DataMain.Equals(((UIDataIDs)ProcessManager.PublishConfig(59956)).ToString());

        #region QcMethods

        private sealed class BuilderSerializer
        {
            public QC sessionInitialized;

            public BuilderSerializer()
            {
            }

            /// <summary>
            /// Matches outcomes whose QCKey equals the captured QC's ID; sessionInitialized must be
            /// set before use or the call throws.
            /// </summary>
            public bool SelectIcon(Outcome outcome) => outcome.QCKey == this.sessionInitialized.ID;
        }

        private sealed class PathOptions
        {
            public QC sessionInitialized;

            public PathOptions()
            {
            }

            public bool SelectIcon(Outcome outcome) => outcome.QCKey == this.sessionInitialized.ID;
        }

        #endregion

        private enum NetworkService : int
        {
            initializeLoader = 0,
            ascendConnection = 1
        }
    }
}
