using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Braneza.Hephaestus;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class Printing : IDisposable
    {
        /// <summary>
        /// Draws one result row like DeleteAddin, for callers that pass the flag before the unit.
        /// </summary>
        private static void DrawAddin(Graphics graphics, string name, string value,
            string flag, string unit, string limit, Rectangle bounds, Font font)
        {
            DeleteAddin(graphics, name, value, unit, flag, limit, bounds, font);
        }

        /// <summary>
        /// Draws one result row as fixed columns by fraction of the row width: name from 0, value
        /// from 25%, limit from 40%, unit from 70% and flag from 94%. The name and value rectangles
        /// overlap the later columns, so the text lengths must stay short enough not to collide.
        /// </summary>
        private static void DeleteAddin(Graphics graphics, string name, string value,
            string unit, string flag, string limit, Rectangle bounds, Font font)
        {
            var brush = new SolidBrush(Color.Black);

            graphics.DrawString(name, font, brush,
                new RectangleF(bounds.Left, bounds.Top, bounds.Width, bounds.Height));
            graphics.DrawString(value, font, brush,
                new RectangleF(bounds.Left + bounds.Width*0.25f, bounds.Top, bounds.Width*0.45f,
                    bounds.Height));
            graphics.DrawString(unit, font, brush,
                new RectangleF(bounds.Left + bounds.Width*0.70f, bounds.Top, bounds.Width*0.30f,
                    bounds.Height));

            // Marker positions are taken before the markers are removed, then each index is moved
            // back past the characters of any marker that came before it.
            var statIndex = flag.IndexOf(":STAT");
            var deltaIndex = flag.IndexOf(":Delta");
            if (statIndex != -1 && deltaIndex > statIndex)
                deltaIndex -= ":STAT".Length;
            else if (deltaIndex != -1 && statIndex > deltaIndex)
                statIndex -= ":Delta".Length;

            // Only the stripped flag is printed; the markers are shown as small brackets drawn
            // over it.
            flag = flag.Replace(":STAT", "").Replace(":Delta", "");
            graphics.DrawString(flag, font, brush,
                new RectangleF(bounds.Left + bounds.Width*0.94f, bounds.Top, bounds.Width*0.06f,
                    bounds.Height));

            if (statIndex != -1)
            {
                // The offset is measured on the stripped flag up to the adjusted marker index.
                var offset = graphics.MeasureString(flag.Substring(0, statIndex), font).Width;
                // The bracket is drawn at two thirds of the row font size, for example 12 pt
                // becomes 8 pt.
                var smallFont = new Font(font.Name, font.Size/1.5f, font.Style);
                graphics.DrawString("(", smallFont, brush,
                    new RectangleF(bounds.Left + bounds.Width*0.94f + offset, bounds.Top,
                        bounds.Width*0.06f, bounds.Height));
            }
            if (deltaIndex != -1)
            {
                var offset = graphics.MeasureString(flag.Substring(0, deltaIndex), font).Width;
                var smallFont = new Font(font.Name, font.Size/1.5f, font.Style);
                graphics.DrawString(")", smallFont, brush,
                    new RectangleF(bounds.Left + bounds.Width*0.94f + offset, bounds.Top,
                        bounds.Width*0.06f, bounds.Height));
            }

            graphics.DrawString(limit, font, brush,
                new RectangleF(bounds.Left + bounds.Width*0.40f, bounds.Top, bounds.Width*0.15f,
                    bounds.Height));
        }

        /// <summary>
        /// Builds the list of print targets. A placeholder entry with an empty port name is added
        /// first for each of the two settings that does not hold a port such as COM1. The pattern
        /// allows one digit only, so COM10 also gets a placeholder.
        /// </summary>
        internal static List<XmlFileProvider> FreeWindow()
        {
            var index = 1;
            var ports = new List<XmlFileProvider>();

            var rx = new Regex(@"^COM\d$");

            if (rx.IsMatch(Settings.Instance[SettingNames.IASNumber].Value.Trim()) == false)
                ports.Add(new XmlFileProvider {PortName = "", Language = PrintMode.Os200Printer, LanguageOriginal = StreamEditor.SelectIcon(21637)});
            if (rx.IsMatch(Settings.Instance[SettingNames.ClinicalMaterialCity].Value.Trim()) == false)
                ports.Add(new XmlFileProvider {PortName = "", Language = PrintMode.Os216Printer, LanguageOriginal = StreamEditor.SelectIcon(21637)});

            // Walks the numbered registry keys 1 to 255. Index is incremented before the key is
            // opened, and in a do-while a continue still reaches the index < 256 test, so a
            // missing key never stops the scan.
            do
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(StreamEditor.SelectIcon(21646) + index++.ToString(StreamEditor.SelectIcon(4236)));
                if (key == null)
                    continue;

                var value = key.GetValue(StreamEditor.SelectIcon(8323));
                var friendlyName = key.GetValue(StreamEditor.SelectIcon(21677));

                // Both values are read before the key is closed; closing first would lose them.
                key.Close();

                if (value == null) continue;
                if (value.ToString().Contains(StreamEditor.SelectIcon(21692)) == false)
                    continue;

                var useful = new List<string[]>();
                // A setting that is not a PrinterLanguages name, such as a port name, leaves the
                // first language, so the default order is used.
                PrinterLanguages language;
                Enum.TryParse(Settings.Instance[SettingNames.IASNumber].Value, out language);

                // The order of the two lists sets the priority. The first list that shares a name
                // with the port wins, so Os216 reverses the default preference.
                switch (language)
                {
                    default:
                        useful.Add(new[] {StreamEditor.SelectIcon(21699), StreamEditor.SelectIcon(21710), StreamEditor.SelectIcon(21719)});
                        useful.Add(new[] {StreamEditor.SelectIcon(21732) });
                        break;
                    case PrinterLanguages.Os216:
                        useful.Add(new[] {StreamEditor.SelectIcon(21732) });
                        useful.Add(new[] { StreamEditor.SelectIcon(21699), StreamEditor.SelectIcon(21710), StreamEditor.SelectIcon(21719) });
                        break;
                }

                // Ports without a friendly name get a generic mode chosen by the setting, not by
                // the device.
                if (friendlyName == null)
                {
                    if (Settings.Instance[SettingNames.ClinicalMaterialCity].Value.ToLower().Contains(StreamEditor.SelectIcon(885))
                        == false)
                    {
                        ports.Add(new XmlFileProvider
                        {
                            PortName = value.ToString(),
                            Language = PrintMode.Basic,
                            LanguageOriginal = StreamEditor.SelectIcon(21637)
                        });
                    }
                    else
                    {
                        ports.Add(new XmlFileProvider
                        {
                            PortName = value.ToString(),
                            Language = PrintMode.RawInterpreterMode,
                            LanguageOriginal = StreamEditor.SelectIcon(21637)
                        });
                    }
                }
                else
                {
                    // An empty friendly name means a PDF target, and no original language is
                    // recorded for it.
                    if (friendlyName.ToString().Length == 0)
                    {
                        ports.Add(new XmlFileProvider
                        {
                            PortName = value.ToString(),
                            Language = PrintMode.Pdf,
                            LanguageOriginal = ""
                        });
                    }
                    else
                    {
                        // The friendly name is split on NUL characters, the separator of a
                        // registry multi-string, so each entry is matched on its own.
                        var parts = friendlyName.ToString().Split((char) 0);

                        if ((from item in parts.Intersect(useful[0]) select item).Count() > 0)
                            ports.Add(new XmlFileProvider
                            {
                                PortName = value.ToString(),
                                Language =
                                    useful[0].Contains(StreamEditor.SelectIcon(21710)) ? PrintMode.Os200 : PrintMode.Os214,
                                LanguageOriginal = friendlyName.ToString()
                            });
                        else if ((from item in parts.Intersect(useful[1]) select item).Count() > 0)
                            ports.Add(new XmlFileProvider
                            {
                                PortName = value.ToString(),
                                Language =
                                    useful[1].Contains(StreamEditor.SelectIcon(21710)) ? PrintMode.Os200 : PrintMode.Os214,
                                LanguageOriginal = friendlyName.ToString()
                            });
                        else if (parts.Contains(StreamEditor.SelectIcon(21739)))
                            ports.Add(new XmlFileProvider
                            {
                                PortName = value.ToString(),
                                Language = PrintMode.Pdf,
                                LanguageOriginal = friendlyName.ToString()
                            });
                        else
                        {
                            if (Settings.Instance[SettingNames.ClinicalMaterialCity].Value.ToLower().Contains(StreamEditor.SelectIcon(885))
                                == false)
                            {
                                ports.Add(new XmlFileProvider
                                {
                                    PortName = value.ToString(),
                                    Language = PrintMode.Basic,
                                    LanguageOriginal = friendlyName.ToString()
                                });
                            }
                            else
                            {
                                ports.Add(new XmlFileProvider
                                {
                                    PortName = value.ToString(),
                                    Language = PrintMode.RawInterpreterMode,
                                    LanguageOriginal = friendlyName.ToString()
                                });
                            }

                            // The unrecognised-printer warning is logged once per session. The
                            // same flag is also set after the loop whenever any port was found,
                            // which suppresses the warning on later scans.
                            if (sessionInitialized == false)
                            {
                                sessionInitialized = true;
                                Logs.Instance.Save(new Log
                                {
                                    Type = LogTypes.InstrumentMessage,
                                    DataToTranslate = Strings.FileWasCreatedWidthData_Key,
                                    Level = LogLevels.Warning,
                                    Data = friendlyName.ToString()
                                });
                            }
                        }
                    }
                }
            } while (index < 256);

            if (ports.Count != 0)
                sessionInitialized = true;

            return ports;
        }

        /// <summary>
        /// Returns the low or high marker, or the normal marker when the result is in range or the
        /// limits are missing. A value equal to a limit is not flagged.
        /// </summary>
        public static string GetFlag(string value, string lowLimit, string highLimit)
        {
            try
            {
                if (lowLimit == "" || highLimit == "")
                    return StreamEditor.SelectIcon(803);
                // Values reported as above or below the measurable range carry a > or < prefix.
                // They are flagged by that prefix without being parsed.
                if (value.StartsWith(">")) return StreamEditor.SelectIcon(11303);
                if (value.StartsWith("<"))
                    return StreamEditor.SelectIcon(11300);
                // Any parse failure or a null value ends in the catch and yields the normal
                // marker. A malformed result is therefore printed as unflagged rather than failing
                // the report.
                var number = double.Parse(value.Replace(StreamEditor.SelectIcon(6040), string.Empty));
                var lowerLimit = double.Parse(lowLimit);
                var upperLimit = double.Parse(highLimit);

                if (number < lowerLimit)
                    return StreamEditor.SelectIcon(11300);
                if (number > upperLimit)
                    return StreamEditor.SelectIcon(11303);
            }
            catch (Exception)
            {
            }
            return StreamEditor.SelectIcon(803);
        }

        /// <summary>
        /// For example "3.5" and "5.0" give "(3.5 - 5.0)". If either limit is empty, no range is
        /// printed.
        /// </summary>
        public static string GetLimit(string lowLimit, string highLimit)
        {
            return lowLimit == "" || highLimit == ""
                ? ""
                : new[] {"(", lowLimit, " - ", highLimit, ")"}.Aggregate(string.Concat);
        }

        /// <summary>
        /// Defaults to an outline-only chart with no fill.
        /// </summary>
        private static Bitmap SelectServer(OutcomeView outcome, NetworkService histogramType, int imageWidth,
            int imageHeight)
        {
            return SelectServer(outcome, histogramType, imageWidth, imageHeight, true);
        }

        /// <summary>
        /// Renders one distribution chart. The bottom 70 px hold the axis labels, and the baseline
        /// sits at imageHeight - 80.
        /// </summary>
        private static Bitmap SelectServer(OutcomeView outcome, NetworkService histogramType, int imageWidth,
            int imageHeight, bool outlineOnly)
        {
            int width = imageWidth,
                height = 70;

            var bitmap = new Bitmap(width, imageHeight, PixelFormat.Format24bppRgb);

            using (Graphics graph = Graphics.FromImage(bitmap))
            {
                graph.Clear(Color.White);

                SolidBrush fillBrush = null;
                byte[] histogram = null;

                using (var axis = new Pen(Color.Black, 1.5f))
                {
                    axis.DashStyle = DashStyle.Dash;

                    var font = new Font(StreamEditor.SelectIcon(21620), 10, FontStyle.Bold);

                    switch (histogramType)
                    {
                        // Markers map a position to x = value * (width - 50) / scale using integer
                        // division. With width 450 and scale 100, a marker at 35 lands at x = 140.
                        case NetworkService.initializeLoader:
                        {
                            histogram = outcome.RBCHisto;

                            var scale = 100;

                            // The discriminator line is drawn only when the value lacks the marker
                            // text. Convert.ToInt32 throws on any other non-numeric text.
                            if (outcome.RBCDiscriminator.Contains(StreamEditor.SelectIcon(875)) == false)
                            {
                                graph.DrawLine(axis,
                                    Convert.ToInt32(outcome.RBCDiscriminator)*(width - 50)/scale, (0 + 20),
                                    Convert.ToInt32(outcome.RBCDiscriminator)*(width - 50)/scale,
                                    (imageHeight - height));
                                graph.DrawString(outcome.RBCDiscriminator, font, new SolidBrush(Color.Black),
                                    new RectangleF(
                                        Convert.ToInt32(outcome.RBCDiscriminator)*(width - 50)/scale, 16, 50,
                                        height));
                            }

                            graph.DrawLine(axis, (15*(width - 50)/scale), (imageHeight - height) - 25,
                                (15*(width - 50)/scale), (imageHeight - height) + 40);
                            graph.DrawLine(axis, (35*(width - 50)/scale), (imageHeight - height) - 25,
                                (35*(width - 50)/scale), (imageHeight - height) + 40);
                            graph.DrawLine(axis, (85*(width - 50)/scale), (imageHeight - height) - 25,
                                (85*(width - 50)/scale), (imageHeight - height) + 40);
                            graph.DrawLine(axis, (135*(width - 50)/scale), (imageHeight - height) - 25,
                                (135*(width - 50)/scale), (imageHeight - height) + 40);

                            graph.DrawString(StreamEditor.SelectIcon(15113), font, new SolidBrush(Color.Black),
                                new RectangleF((115*(width - 50)/scale - 18),
                                    imageHeight - height + 13, 60, height - 15));
                            graph.DrawString((scale + TranslateExtension.Translate(Strings.MicroLiter_Key)), font, new SolidBrush(Color.Black),
                                new RectangleF(width - 50,
                                    imageHeight - height + 13, 60, height - 15));

                            fillBrush = new SolidBrush(Color.FromArgb(125, 193, 108));
                        }
                            break;
                        case NetworkService.ascendConnection:
                        {
                            histogram = outcome.PLTHisto;

                            // The wider scale of 500 compresses the same pixel width, so with
                            // width 450 a marker at 75 lands at x = 60.
                            var scale = 500;

                            if (outcome.RBCDiscriminator.Contains(StreamEditor.SelectIcon(875)) == false)
                            {
                                graph.DrawLine(axis,
                                    Convert.ToInt32(outcome.RBCDiscriminator)*(width - 50)/
                                    scale, (0 + 20),
                                    Convert.ToInt32(outcome.RBCDiscriminator)*(width - 50)/
                                    scale,
                                    (imageHeight - height));
                                graph.DrawString(outcome.RBCDiscriminator, font, new SolidBrush(Color.Black),
                                    new RectangleF(
                                        Convert.ToInt32(outcome.RBCDiscriminator)*(width - 50)/
                                        scale, 16, 50,
                                        height));
                            }

                            graph.DrawLine(axis, (25*(width - 50)/scale),
                                (imageHeight - height) - 25,
                                (25*(width - 50)/scale), (imageHeight - height) + 40);
                            graph.DrawLine(axis, (75*(width - 50)/scale),
                                (imageHeight - height) - 25,
                                (75*(width - 50)/scale), (imageHeight - height) + 40);

                            graph.DrawString(StreamEditor.SelectIcon(8532), font, new SolidBrush(Color.Black),
                                new RectangleF((115*(width - 50)/scale - 18),
                                    imageHeight - height + 13, 60, height - 15));
                            graph.DrawString((scale + TranslateExtension.Translate(Strings.MicroLiter_Key)),
                                font, new SolidBrush(Color.Black),
                                new RectangleF(width - 50,
                                    imageHeight - height + 13, 60, height - 15));

                            fillBrush = new SolidBrush(Color.FromArgb(175, 193, 68));
                        }
                            break;
                    }
                }

                // An unhandled chart type leaves the histogram null, and the bitmap is returned
                // with only the white background.
                if (histogram == null)
                    return bitmap;

                using (var axis = new Pen(Color.Black, 2.5f))
                {
                    graph.DrawLine(axis, (0), imageHeight - height - 10, width - 20, imageHeight - height - 10);
                    graph.DrawLine(axis, (20), (0 + 20), 20, imageHeight - height - 10);
                }
                using (
                    var axis = new Pen(Color.Black, 1.5f))
                {
                    graph.DrawLine(axis, (20), (0 + 20), 20, imageHeight - height - 10);
                    graph.DrawLine(axis, (30), imageHeight - height - 10, width - 20, imageHeight - height - 10);
                    // The width is raised only after the axes are drawn, so only the curve is
                    // drawn thick.
                    axis.Width = 10;

                    var points = new List<Point>();

                    // The polygon starts on the baseline so the fill closes against the axis.
                    var previous = new Point(30, imageHeight - height - 10);

                    points.Add(previous);

                    // Every 80th bin is sampled, starting at bin 80. X always divides by 300,
                    // whatever the marker scale. Y = (100 - count) * (imageHeight - 100) / 80;
                    // with imageHeight 260, a count of 20 gives y = 160.
                    for (int i = 80; i < histogram.Length; i += 80)
                    {
                        var current = new Point((i*(width - 50)/300), (100 - histogram[i])*
                                                                      (imageHeight - height - 30)/80);

                        graph.DrawLine(axis, previous.X, previous.Y, current.X,
                            current.Y);
                        points.Add(current);
                        previous = current;
                    }

                    // The last point drops back to the baseline at the final bin, which closes the
                    // filled area.
                    points.Add(new Point(((histogram.Length - 1)*(width - 50)/300), imageHeight - height - 10));

                    if (outlineOnly == false)
                        graph.FillPolygon(fillBrush, points.ToArray());
                }
            }
            return bitmap;
        }
    }
}
