using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Braneza.Charon;
using Braneza.Hephaestus;
using Braneza.Thalia;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.External_Interfaces
{
	public partial class Printing : IDisposable
	{
		/// <summary>
		/// Renders the scatter chart into a new bitmap of the given width and height and returns
		/// it. The caller owns the returned bitmap and must dispose it; every other GDI object
		/// created here is released before returning.
		/// </summary>
		public static Bitmap GenerateScatter(User_Interface.OutcomeView o, int pixelsPerLine, int height)
		{
			// The margin is both the axis offset from the left and bottom edges and the height of
			// the label band under the x axis, so changing it moves the axes, the label and the
			// plotted area together.
			var margin = ProcessManager.PublishConfig(51124);
			var ret = new Bitmap(pixelsPerLine, height, (PixelFormat) ProcessManager.PublishConfig(51128));
			var g = Graphics.FromImage(ret);
			try
			{
				g.Clear(Color.White);
				// Only used as a presence check; decoding below reads a clone of the same
				// property, so this reference is never decoded.
				var mem = o.WBCScatter;
				var brush = new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(51132),
				                     (FontStyle) ProcessManager.PublishConfig(51136));
				try
				{
					var format = new StringFormat
					             {
						             LineAlignment = (StringAlignment) ProcessManager.PublishConfig(51140),
						             Alignment = (StringAlignment) ProcessManager.PublishConfig(51144)
					             };
					var p = new Pen(Color.Black, ProcessManager.QuoteProcess(51148));
					try
					{
						// The horizontal axis runs from the left margin to the full bitmap width
						// at height minus margin. The vertical axis shares its bottom point, so
						// the two always meet at one corner.
						g.DrawLine(p, margin, height - margin, pixelsPerLine, height - margin);
						g.DrawLine(p, margin, ProcessManager.PublishConfig(51152), margin, height - margin);
						var titleFont = NavigateFile(g, StreamEditor.SelectIcon(21620), ProcessManager.PublishConfig(51156));
						try
						{
							// The title is drawn with its own font from NavigateFile and a
							// separate StringFormat. It is placed at a fraction of the height
							// rather than inside the margin band.
							g.DrawString(TranslateExtension.Translate((Strings) ProcessManager.PublishConfig(51160)), titleFont,
							             new SolidBrush(Color.Black), margin,
							             height / ProcessManager.PublishConfig(51164),
							             new StringFormat((StringFormatFlags) ProcessManager.PublishConfig(51168)));
							// The axis label is laid out in the strip below the x axis, which is
							// exactly margin pixels high and spans from the left margin to the
							// right edge.
							g.DrawString(TranslateExtension.Translate((Strings) ProcessManager.PublishConfig(51172)), brush,
							             new SolidBrush(Color.Black),
							             new RectangleF(margin, height - margin, pixelsPerLine - margin, margin), format);
						}
						finally
						{
							// Disposal is skipped when the reference equals the shared sentinel
							// object, so that shared instance is never disposed here. The same
							// pattern guards every Dispose in this method.
							if (!ReferenceEquals(titleFont, BookmarkContext.sessionInitialized))
								titleFont.Dispose();
						}
					}
					finally
					{
						if (!ReferenceEquals(p, OptionsLoader.sessionInitialized))
							p.Dispose();
					}
					// When the scatter data is the sentinel, only the axes and labels are drawn
					// and the plot area stays white.
					if (!ReferenceEquals(mem, BookmarkProvider.sessionInitialized))
					{
						// Points are drawn into a fixed-size off-screen bitmap first and scaled
						// into the chart area afterwards. Point sizes and positions therefore
						// depend only on this bitmap's size, not on the printer width.
						var b = new Bitmap(ProcessManager.PublishConfig(51176), ProcessManager.PublishConfig(51180),
						                   (PixelFormat) ProcessManager.PublishConfig(51184));
						var gf = Graphics.FromImage(b);
						try
						{
							gf.Clear(Color.White);
							// Decoding repeatedly replaces _mem with shorter arrays, so it works
							// on a converted clone and leaves the stored result data unchanged.
							var _mem = ServerType.EnableReference(o.WBCScatter.Clone());
							var type = _mem[ProcessManager.PublishConfig(51188)];
							// The type byte selects one of two encodings. Any other value falls
							// through the switch and leaves the plot blank without an error.
							switch (type - ProcessManager.PublishConfig(51192))
							{
								case 0:
									{
										// The entry count comes from the header. The same two
										// constants are subtracted wherever count is used, so
										// count minus those constants is the number of segments.
										var count = _mem[ProcessManager.PublishConfig(51196)] + ProcessManager.PublishConfig(51200) +
										            ProcessManager.PublishConfig(51204);
										// seg holds one length per segment. Each length says how
										// many following entries belong to that segment.
										var seg = OutlineSet.EnableReference(count - ProcessManager.PublishConfig(51208) -
										                                     ProcessManager.PublishConfig(51212));
										// Drops the header so that index 0 is the first byte of
										// the length table.
										_mem = _mem.Skip(ProcessManager.PublishConfig(51216)).ToArray();
										for (var i = ProcessManager.PublishConfig(51220);
											i < (count - ProcessManager.PublishConfig(51256) - ProcessManager.PublishConfig(51260)) *
											    ProcessManager.PublishConfig(51264);
											i += ProcessManager.PublishConfig(51252))
										{
											// Each segment length is built from four consecutive
											// entries, each shifted into its own position and
											// added. The loop step and the divisor must match the
											// four-entry width, or lengths land in the wrong
											// slots.
											seg[i / ProcessManager.PublishConfig(51224)] = _mem[i] +
											                                               (_mem[i + ProcessManager.PublishConfig(51228)] << ProcessManager.PublishConfig(51232)) +
											                                               (_mem[i + ProcessManager.PublishConfig(51236)] << ProcessManager.PublishConfig(51240)) +
											                                               (_mem[i + ProcessManager.PublishConfig(51244)] << ProcessManager.PublishConfig(51248));
										}
										// Drops the whole length table, so _mem now starts at the
										// first segment's data.
										_mem = _mem.Skip((count - ProcessManager.PublishConfig(51268) - ProcessManager.PublishConfig(51272)) *
										                 ProcessManager.PublishConfig(51276)).ToArray();
										var b1 = new SolidBrush(Color.Black);
										try
										{
											for (var i = ProcessManager.PublishConfig(51280);
												i < count - ProcessManager.PublishConfig(51356) - ProcessManager.PublishConfig(51360);
												i += ProcessManager.PublishConfig(51352))
											{
												// x is the running cell position and restarts for
												// every segment. e records whether the previous
												// entry already advanced x.
												var x = ProcessManager.PublishConfig(51284);
												var e = ProcessManager.PublishConfig(51288) != 0;
												for (var i2 = ProcessManager.PublishConfig(51292);
													i2 < seg[i];
													i2 += ProcessManager.PublishConfig(51348))
												{
													// An entry with the flag bit set is a skip: its
													// remaining bits are added to x and no point is
													// drawn.
													if (((_mem[i2] & ProcessManager.PublishConfig(51296)) > ProcessManager.PublishConfig(51300) ? 1 : 0) !=
													    ProcessManager.PublishConfig(51304))
													{
														x += _mem[i2] & ProcessManager.PublishConfig(51308);
														e = ProcessManager.PublishConfig(51312) != 0;
													}
													else
													{
														// Any other entry is a point. If the previous entry
														// was also a point, x first advances by one step so
														// that consecutive points occupy consecutive cells,
														// while a point right after a skip lands exactly
														// where the skip ended.
														if ((e ? 1 : 0) != ProcessManager.PublishConfig(51316))
															x += ProcessManager.PublishConfig(51320);
														// x wraps into a column by the modulo and gives the
														// row by the division. Both are scaled to the
														// off-screen bitmap, and each point is a fixed
														// fraction of the bitmap's size.
														gf.FillRectangle(b1,
														                 x % ProcessManager.PublishConfig(51324) * b.Width /
														                 ProcessManager.PublishConfig(51328),
														                 x * b.Height / ProcessManager.PublishConfig(51332),
														                 b.Width / ProcessManager.PublishConfig(51336),
														                 b.Height / ProcessManager.PublishConfig(51340));
														e = ProcessManager.PublishConfig(51344) != 0;
													}
												}
												// The inner loop indexes from zero, so after each
												// segment its entries are dropped. The next segment
												// then also starts at index zero.
												_mem = _mem.Skip(seg[i]).ToArray();
											}
										}
										finally
										{
											if (!ReferenceEquals(b1, AddinLoader.sessionInitialized))
												b1.Dispose();
										}
										break;
									}
								case 1:
									{
										// The second encoding has no segment table: the count
										// comes from the data as a whole, and all entries are read
										// in one pass with a single running x.
										var count = (int) StreamService.EnableReference(_mem) - ProcessManager.PublishConfig(51364);
										// Drops the header so that index 0 is the first data
										// entry.
										_mem = _mem.Skip(ProcessManager.PublishConfig(51368)).ToArray();
										var b1 = new SolidBrush(Color.Black);
										try
										{
											var x = ProcessManager.PublishConfig(51372);
											var e = ProcessManager.PublishConfig(51376) != 0;
											// Each of b2 to b9 is one colour group with nine
											// shades. The group is picked by the low bits of a
											// point entry and the shade by its high bits.
											var b2 = OptionsStack.EnableReference(ProcessManager.PublishConfig(51380));
											b2[ProcessManager.PublishConfig(51384)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51388), ProcessManager.PublishConfig(51392), ProcessManager.PublishConfig(51396)));
											b2[ProcessManager.PublishConfig(51400)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51404), ProcessManager.PublishConfig(51408), ProcessManager.PublishConfig(51412)));
											b2[ProcessManager.PublishConfig(51416)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51420), ProcessManager.PublishConfig(51424), ProcessManager.PublishConfig(51428)));
											b2[ProcessManager.PublishConfig(51432)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51436), ProcessManager.PublishConfig(51440), ProcessManager.PublishConfig(51444)));
											b2[ProcessManager.PublishConfig(51448)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51452), ProcessManager.PublishConfig(51456), ProcessManager.PublishConfig(51460)));
											b2[ProcessManager.PublishConfig(51464)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51468), ProcessManager.PublishConfig(51472), ProcessManager.PublishConfig(51476)));
											b2[ProcessManager.PublishConfig(51480)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51484), ProcessManager.PublishConfig(51488), ProcessManager.PublishConfig(51492)));
											b2[ProcessManager.PublishConfig(51496)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51500), ProcessManager.PublishConfig(51504), ProcessManager.PublishConfig(51508)));
											b2[ProcessManager.PublishConfig(51512)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51516), ProcessManager.PublishConfig(51520), ProcessManager.PublishConfig(51524)));
											var b3 = OptionsStack.EnableReference(ProcessManager.PublishConfig(51528));
											b3[ProcessManager.PublishConfig(51532)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51536), ProcessManager.PublishConfig(51540), ProcessManager.PublishConfig(51544)));
											b3[ProcessManager.PublishConfig(51548)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51552), ProcessManager.PublishConfig(51556), ProcessManager.PublishConfig(51560)));
											b3[ProcessManager.PublishConfig(51564)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51568), ProcessManager.PublishConfig(51572), ProcessManager.PublishConfig(51576)));
											b3[ProcessManager.PublishConfig(51580)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51584), ProcessManager.PublishConfig(51588), ProcessManager.PublishConfig(51592)));
											b3[ProcessManager.PublishConfig(51596)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51600), ProcessManager.PublishConfig(51604), ProcessManager.PublishConfig(51608)));
											b3[ProcessManager.PublishConfig(51612)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51616), ProcessManager.PublishConfig(51620), ProcessManager.PublishConfig(51624)));
											b3[ProcessManager.PublishConfig(51628)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51632), ProcessManager.PublishConfig(51636), ProcessManager.PublishConfig(51640)));
											b3[ProcessManager.PublishConfig(51644)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51648), ProcessManager.PublishConfig(51652), ProcessManager.PublishConfig(51656)));
											b3[ProcessManager.PublishConfig(51660)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51664), ProcessManager.PublishConfig(51668), ProcessManager.PublishConfig(51672)));
											var b4 = OptionsStack.EnableReference(ProcessManager.PublishConfig(51676));
											b4[ProcessManager.PublishConfig(51680)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51684), ProcessManager.PublishConfig(51688), ProcessManager.PublishConfig(51692)));
											b4[ProcessManager.PublishConfig(51696)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51700), ProcessManager.PublishConfig(51704), ProcessManager.PublishConfig(51708)));
											b4[ProcessManager.PublishConfig(51712)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51716), ProcessManager.PublishConfig(51720), ProcessManager.PublishConfig(51724)));
											b4[ProcessManager.PublishConfig(51728)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51732), ProcessManager.PublishConfig(51736), ProcessManager.PublishConfig(51740)));
											b4[ProcessManager.PublishConfig(51744)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51748), ProcessManager.PublishConfig(51752), ProcessManager.PublishConfig(51756)));
											b4[ProcessManager.PublishConfig(51760)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51764), ProcessManager.PublishConfig(51768), ProcessManager.PublishConfig(51772)));
											b4[ProcessManager.PublishConfig(51776)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51780), ProcessManager.PublishConfig(51784), ProcessManager.PublishConfig(51788)));
											b4[ProcessManager.PublishConfig(51792)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51796), ProcessManager.PublishConfig(51800), ProcessManager.PublishConfig(51804)));
											b4[ProcessManager.PublishConfig(51808)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51812), ProcessManager.PublishConfig(51816), ProcessManager.PublishConfig(51820)));
											var b5 = OptionsStack.EnableReference(ProcessManager.PublishConfig(51824));
											b5[ProcessManager.PublishConfig(51828)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51832), ProcessManager.PublishConfig(51836), ProcessManager.PublishConfig(51840)));
											b5[ProcessManager.PublishConfig(51844)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51848), ProcessManager.PublishConfig(51852), ProcessManager.PublishConfig(51856)));
											b5[ProcessManager.PublishConfig(51860)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51864), ProcessManager.PublishConfig(51868), ProcessManager.PublishConfig(51872)));
											b5[ProcessManager.PublishConfig(51876)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51880), ProcessManager.PublishConfig(51884), ProcessManager.PublishConfig(51888)));
											b5[ProcessManager.PublishConfig(51892)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51896), ProcessManager.PublishConfig(51900), ProcessManager.PublishConfig(51904)));
											b5[ProcessManager.PublishConfig(51908)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51912), ProcessManager.PublishConfig(51916), ProcessManager.PublishConfig(51920)));
											b5[ProcessManager.PublishConfig(51924)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51928), ProcessManager.PublishConfig(51932), ProcessManager.PublishConfig(51936)));
											b5[ProcessManager.PublishConfig(51940)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51944), ProcessManager.PublishConfig(51948), ProcessManager.PublishConfig(51952)));
											b5[ProcessManager.PublishConfig(51956)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51960), ProcessManager.PublishConfig(51964), ProcessManager.PublishConfig(51968)));
											var b6 = OptionsStack.EnableReference(ProcessManager.PublishConfig(51972));
											b6[ProcessManager.PublishConfig(51976)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51980), ProcessManager.PublishConfig(51984), ProcessManager.PublishConfig(51988)));
											b6[ProcessManager.PublishConfig(51992)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(51996), ProcessManager.PublishConfig(52000), ProcessManager.PublishConfig(52004)));
											b6[ProcessManager.PublishConfig(52008)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52012), ProcessManager.PublishConfig(52016), ProcessManager.PublishConfig(52020)));
											b6[ProcessManager.PublishConfig(52024)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52028), ProcessManager.PublishConfig(52032), ProcessManager.PublishConfig(52036)));
											b6[ProcessManager.PublishConfig(52040)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52044), ProcessManager.PublishConfig(52048), ProcessManager.PublishConfig(52052)));
											b6[ProcessManager.PublishConfig(52056)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52060), ProcessManager.PublishConfig(52064), ProcessManager.PublishConfig(52068)));
											b6[ProcessManager.PublishConfig(52072)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52076), ProcessManager.PublishConfig(52080), ProcessManager.PublishConfig(52084)));
											b6[ProcessManager.PublishConfig(52088)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52092), ProcessManager.PublishConfig(52096), ProcessManager.PublishConfig(52100)));
											b6[ProcessManager.PublishConfig(52104)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52108), ProcessManager.PublishConfig(52112), ProcessManager.PublishConfig(52116)));
											var b7 = OptionsStack.EnableReference(ProcessManager.PublishConfig(52120));
											b7[ProcessManager.PublishConfig(52124)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52128), ProcessManager.PublishConfig(52132), ProcessManager.PublishConfig(52136)));
											b7[ProcessManager.PublishConfig(52140)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52144), ProcessManager.PublishConfig(52148), ProcessManager.PublishConfig(52152)));
											b7[ProcessManager.PublishConfig(52156)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52160), ProcessManager.PublishConfig(52164), ProcessManager.PublishConfig(52168)));
											b7[ProcessManager.PublishConfig(52172)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52176), ProcessManager.PublishConfig(52180), ProcessManager.PublishConfig(52184)));
											b7[ProcessManager.PublishConfig(52188)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52192), ProcessManager.PublishConfig(52196), ProcessManager.PublishConfig(52200)));
											b7[ProcessManager.PublishConfig(52204)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52208), ProcessManager.PublishConfig(52212), ProcessManager.PublishConfig(52216)));
											b7[ProcessManager.PublishConfig(52220)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52224), ProcessManager.PublishConfig(52228), ProcessManager.PublishConfig(52232)));
											b7[ProcessManager.PublishConfig(52236)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52240), ProcessManager.PublishConfig(52244), ProcessManager.PublishConfig(52248)));
											b7[ProcessManager.PublishConfig(52252)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52256), ProcessManager.PublishConfig(52260), ProcessManager.PublishConfig(52264)));
											var b8 = OptionsStack.EnableReference(ProcessManager.PublishConfig(52268));
											b8[ProcessManager.PublishConfig(52272)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52276), ProcessManager.PublishConfig(52280), ProcessManager.PublishConfig(52284)));
											b8[ProcessManager.PublishConfig(52288)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52292), ProcessManager.PublishConfig(52296), ProcessManager.PublishConfig(52300)));
											b8[ProcessManager.PublishConfig(52304)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52308), ProcessManager.PublishConfig(52312), ProcessManager.PublishConfig(52316)));
											b8[ProcessManager.PublishConfig(52320)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52324), ProcessManager.PublishConfig(52328), ProcessManager.PublishConfig(52332)));
											b8[ProcessManager.PublishConfig(52336)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52340), ProcessManager.PublishConfig(52344), ProcessManager.PublishConfig(52348)));
											b8[ProcessManager.PublishConfig(52352)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52356), ProcessManager.PublishConfig(52360), ProcessManager.PublishConfig(52364)));
											b8[ProcessManager.PublishConfig(52368)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52372), ProcessManager.PublishConfig(52376), ProcessManager.PublishConfig(52380)));
											b8[ProcessManager.PublishConfig(52384)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52388), ProcessManager.PublishConfig(52392), ProcessManager.PublishConfig(52396)));
											b8[ProcessManager.PublishConfig(52400)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52404), ProcessManager.PublishConfig(52408), ProcessManager.PublishConfig(52412)));
											var b9 = OptionsStack.EnableReference(ProcessManager.PublishConfig(52416));
											b9[ProcessManager.PublishConfig(52420)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52424), ProcessManager.PublishConfig(52428), ProcessManager.PublishConfig(52432)));
											b9[ProcessManager.PublishConfig(52436)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52440), ProcessManager.PublishConfig(52444), ProcessManager.PublishConfig(52448)));
											b9[ProcessManager.PublishConfig(52452)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52456), ProcessManager.PublishConfig(52460), ProcessManager.PublishConfig(52464)));
											b9[ProcessManager.PublishConfig(52468)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52472), ProcessManager.PublishConfig(52476), ProcessManager.PublishConfig(52480)));
											b9[ProcessManager.PublishConfig(52484)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52488), ProcessManager.PublishConfig(52492), ProcessManager.PublishConfig(52496)));
											b9[ProcessManager.PublishConfig(52500)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52504), ProcessManager.PublishConfig(52508), ProcessManager.PublishConfig(52512)));
											b9[ProcessManager.PublishConfig(52516)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52520), ProcessManager.PublishConfig(52524), ProcessManager.PublishConfig(52528)));
											b9[ProcessManager.PublishConfig(52532)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52536), ProcessManager.PublishConfig(52540), ProcessManager.PublishConfig(52544)));
											b9[ProcessManager.PublishConfig(52548)] = new SolidBrush(Color.FromArgb(ProcessManager.PublishConfig(52552), ProcessManager.PublishConfig(52556), ProcessManager.PublishConfig(52560)));
											// single starts as the sentinel, so points in group 0
											// seen before any coloured point are not drawn.
											SolidBrush single = AddinLoader.sessionInitialized;
											for (var i2 = ProcessManager.PublishConfig(52564);
												i2 < count;
												i2 += ProcessManager.PublishConfig(52644))
											{
												// The skip and point rules are the same as in the
												// first encoding: a flagged entry advances x, and
												// back-to-back points advance by one step.
												if (((_mem[i2] & ProcessManager.PublishConfig(52568)) > ProcessManager.PublishConfig(52572) ? 1 : 0) !=
												    ProcessManager.PublishConfig(52576))
												{
													x += _mem[i2] & ProcessManager.PublishConfig(52580);
													e = ProcessManager.PublishConfig(52584) != 0;
												}
												else
												{
													if ((e ? 1 : 0) != ProcessManager.PublishConfig(52588))
														x += ProcessManager.PublishConfig(52592);
													// The high bits carry the shade. They are divided
													// into bands and clamped between the configured
													// minimum and maximum before the offset is
													// subtracted, so any shade value maps to an index
													// inside the nine-entry arrays.
													var shade = _mem[i2] >> ProcessManager.PublishConfig(52596);
													var i3 = Math.Max(ProcessManager.PublishConfig(52600),
													                  Math.Min(ProcessManager.PublishConfig(52604),
													                           shade / ProcessManager.PublishConfig(52608))) -
													         ProcessManager.PublishConfig(52612);
													// The low bits pick the colour group. Group 0 keeps
													// whatever brush was last chosen, and any value
													// above 7 uses the last group.
													switch (_mem[i2] & ProcessManager.PublishConfig(52616))
													{
														case 0:
															break;
														case 1:
															single = b2[i3];
															break;
														case 2:
															single = b3[i3];
															break;
														case 3:
															single = b4[i3];
															break;
														case 4:
															single = b5[i3];
															break;
														case 5:
															single = b6[i3];
															break;
														case 6:
															single = b7[i3];
															break;
														case 7:
															single = b8[i3];
															break;
														default:
															single = b9[i3];
															break;
													}
													// Nothing is drawn while no brush has been chosen
													// yet.
													if (!ReferenceEquals(single, AddinLoader.sessionInitialized))
														gf.FillRectangle(single,
														                 x % ProcessManager.PublishConfig(52620) * b.Width /
														                 ProcessManager.PublishConfig(52624),
														                 x * b.Height / ProcessManager.PublishConfig(52628),
														                 b.Width / ProcessManager.PublishConfig(52632),
														                 b.Height / ProcessManager.PublishConfig(52636));
													e = ProcessManager.PublishConfig(52640) != 0;
												}
											}
											foreach (var group in new[] { b2, b3, b4, b5, b6, b7, b8, b9 })
												foreach (var shadeBrush in group)
													shadeBrush?.Dispose();
										}
										finally
										{
											if (!ReferenceEquals(b1, AddinLoader.sessionInitialized))
												b1.Dispose();
										}
										break;
									}
							}
						}
						finally
						{
							if (!ReferenceEquals(gf, StubStream.sessionInitialized))
								gf.Dispose();
						}
						// Scales the whole off-screen bitmap into the area right of the vertical
						// axis and above the horizontal axis. The destination size follows the
						// output size, so the same scatter stretches to fit any pixelsPerLine and
						// height.
						g.DrawImage(b,
						            new Rectangle(margin + ProcessManager.PublishConfig(52648),
						                          ProcessManager.PublishConfig(52652),
						                          pixelsPerLine - margin - ProcessManager.PublishConfig(52656),
						                          height - margin - ProcessManager.PublishConfig(52660)),
						            new Rectangle(ProcessManager.PublishConfig(52664),
						                          ProcessManager.PublishConfig(52668), b.Width, b.Height),
						            (GraphicsUnit) ProcessManager.PublishConfig(52672));
						// The off-screen bitmap is released once it has been copied into ret.
						b.Dispose();
					}
				}
				finally
				{
					if (!ReferenceEquals(brush, BookmarkContext.sessionInitialized))
						brush.Dispose();
				}
			}
			finally
			{
				if (!ReferenceEquals(g, StubStream.sessionInitialized))
					g.Dispose();
			}
			// ret is returned after its Graphics has been disposed, so all drawing is already
			// committed to the bitmap.
			return ret;
		}
	}
}
