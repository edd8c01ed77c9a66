using System;
using System.Linq;
using System.Windows.Forms;

using Braneza.Hephaestus.Data;
using Braneza.Thalia.CYSAFEN;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Options
    {
        public static Limit SavePatientProfile(String message)
        {
            // Entries are separated by character 11, and each entry splits into a label and a
            // value at character 12. An entry with no character 12 throws when index 1 is read.
            var txts = message.Split((char)11);
            // This is a blank profile. It is used only if no "Recent3Months" entry replaces it.
            var lim = new Limit();

            // Each entry is matched by a substring of its label, and the first branch that matches
            // in a chain wins. A new label that contains an earlier label as a substring would be
            // caught by the earlier branch.
            foreach (var txt in txts)
            {
                // This branch replaces the whole profile. Any fields set by entries before it are
                // lost, so it must come first in the message for those values to survive.
                if (txt.Contains("Recent3Months"))
                {
                    // The value is an index into the list of available limit types, not a type ID.
                    // It must be within that list's bounds, or the indexer throws.
                    lim = Limits.Instance.GetLastByType
                            (Limits.GetAvailableLimitTypes(CYSAFEN.Current, false, false)[int.Parse(txt.Split((char)12)[1])]);
                    // The date is reset so the copied profile is saved as new rather than keeping
                    // the date of the one it came from.
                    lim.Date = DateTime.Now;
                }
                else if (txt.Contains("Name"))
                    lim.Name = txt.Split((char)12)[1];
                else if (txt.Contains("Systolic Blood Pressure Head of Bed"))
                    lim.A15 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Systolic Blood Pressure Arm"))
                    lim.B15 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Diastolic Blood Pressure Head of Bed"))
                    lim.A17 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Diastolic Blood Pressure Arm"))
                    lim.B17 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Heart Rate Head of Bed"))
                    lim.A23 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Heart Rate Arm"))
                    lim.B23 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Body Temperature Head of Bed"))
                    lim.A27 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Respiratory Rate Head of Bed"))
                    lim.A26 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Respiratory Rate Arm"))
                    lim.B26 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Weight Age: 18-20"))
                    lim.A1 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Weight Age: 20-40"))
                    lim.B1 = double.Parse(txt.Split((char)12)[1]);
                else if (txt.Contains("Weight Age: 40-60"))
                {
                    // A range value holds the low and high bounds separated by character 13, in
                    // that order. A value with only one part throws on txt2[1].
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    // The low bound is divided by the FE factor of the W1 unit, and the high bound
                    // by the BE factor, to convert from display units to stored units. For
                    // example, with a factor of 1000, an entered 2500 is stored as 2.5. Each
                    // factor string must parse as a double. A factor of 0 gives infinity instead
                    // of throwing.
                    lim.L0 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W1.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H0 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W1.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 60-80"))
                {
                    // Same format and conversion as above, with the W2 unit factors for L1 and H1.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L1 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W2.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H1 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W2.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 80-100"))
                {
                    // Same conversion with the W3 unit factors for L2 and H2.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L2 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W3.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H2 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W3.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 100-150"))
                {
                    // Same conversion with the W4 unit factors for L3 and H3.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L3 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W4.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H3 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W4.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 150-200"))
                {
                    // Same conversion with the W5 unit factors for L4 and H4.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L4 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W5.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H4 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W5.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 200-250"))
                {
                    // Same conversion with the W6 unit factors for L5 and H5.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L5 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W6.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H5 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W6.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 250-300"))
                {
                    // Same conversion with the W7 unit factors for L6 and H6.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L6 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W7.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H6 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W7.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 300-350"))
                {
                    // Same conversion with the W8 unit factors for L7 and H7.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L7 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W8.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H7 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W8.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 350-400"))
                {
                    // Same conversion with the W9 unit factors for L8 and H8.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L8 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W9.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H8 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W9.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 400-500"))
                {
                    // Same conversion with the W10 unit factors for L9 and H9.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L9 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W10.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H9 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W10.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 500-800"))
                {
                    // Same conversion with the W11 unit factors for L10 and H10.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L10 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W11.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H10 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W11.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 800-1400"))
                {
                    // Same conversion with the W12 unit factors for L11 and H11.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L11 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W12.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H11 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W12.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 1400-2000"))
                {
                    // Same conversion with the W13 unit factors for L12 and H12.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L12 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W13.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H12 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W13.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 2000-4000"))
                {
                    // Same conversion with the W14 unit factors for L13 and H13.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L13 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W14.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H13 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W14.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 4000-6000"))
                {
                    // Same conversion with the W15 unit factors for L14 and H14.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L14 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W15.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H14 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W15.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 6000-8000"))
                {
                    // Same conversion with the W16 unit factors for L15 and H15.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L15 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W16.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H15 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W16.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }

                // This starts a separate if-chain. Every entry is tested here again, even if a
                // branch above already matched it.
                if (txt.Contains("Weight Age: 8000-10000"))
                {
                    // Same conversion with the W17 unit factors for L16 and H16.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L16 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W17.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H16 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W17.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 10000-13000"))
                {
                    // Same conversion with the W18 unit factors for L17 and H17.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L17 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W18.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H17 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W18.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }

                // This is another separate chain, so every entry is tested again from here.
                if (txt.Contains("Weight Age: 13000-15000"))
                {
                    // Same conversion with the W19 unit factors for L18 and H18.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L18 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W19.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H18 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W19.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 15000-20000"))
                {
                    // Same conversion with the W20 unit factors for L19 and H19.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L19 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W20.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H19 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W20.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Height Age: 24-36"))
                {
                    // Height ranges use the H1 unit factors and fill the 22 slot, not a slot
                    // numbered after the age band.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L22 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H1.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H22 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H1.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Height Age: 36-60"))
                {
                    // Same conversion with the H2 unit factors for L23 and H23.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L23 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H2.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H23 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H2.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }

                // This is another separate chain. Because of it, the "Weight Age: 6-24" and
                // "Weight Age: 24-120" entries are reached only after the height checks below.
                if (txt.Contains("Height Age: 60-96"))
                {
                    // Same conversion with the H3 unit factors for L24 and H24.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L24 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H3.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H24 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H3.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Height Age: 96-120"))
                {
                    // Same conversion with the H4 unit factors for L25 and H25.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L25 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H4.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H25 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.H4.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 6-24"))
                {
                    // This band fills slot 20 and uses the W3_12 unit factors.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L20 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W3_12.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H20 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W3_12.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
                else if (txt.Contains("Weight Age: 24-120"))
                {
                    // This band fills slot 21 and uses the W4_10 unit factors.
                    var txt2 = txt.Split((char)12)[1].Split((char)13);
                    lim.L21 = double.Parse(txt2[0]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W4_10.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.FE));
                    lim.H21 = double.Parse(txt2[1]) / double.Parse(DBView.GetUnitCharacteristicsOfProperty
                        (typeof(Limit).GetProperty(DBView.CMLimits.W4_10.GetUnit().ToString()), DBView.UnitCharacteristicsTypes.BE));
                }
            }
            // The saved result replaces lim, so the ID below comes from the save.
            lim = Limits.Instance.Save(lim);
            // An ID of 0 after saving is treated as a failed save, and the caller gets null
            // instead of the profile.
            return lim.ID != 0 ? lim : null;
        }
    }
}
