/*
 * Builds a new list of 52 UIData entries each time it is called and returns it. Each entry takes
 * three values from successive ProcessManager.PublishConfig keys: its ID, its DataSub and the kind
 * of detail to read. DataMain comes from StreamEditor.SelectIcon, and DataDetail comes from
 * DBView.GetUnitCharacteristicsOfProperty, applied to one property of the type whose handle
 * PcitureInfo.EnableReference returns. The entries form 26 adjacent pairs. Both rows of a pair
 * share the same DataMain key and the same property, and differ only in their three config-derived
 * values. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        /// <summary>
        /// Returns the entries in the order they are added. Within one entry the config keys rise
        /// by 4: ID uses n, DataSub uses n+4 and the detail kind uses n+8. From one entry to the
        /// next they rise by 12. So the first entry uses 22852, 22856 and 22860, and the
        /// fifty-second uses 22852 + 51 × 12 = 23464, then 23468 and 23472. The keys are written as
        /// literals, not computed from position, so moving an entry changes only list order.
        /// </summary>
        public static List<UIData> GetResultsNormalRanges()
        {
            // The accumulator is local and never cached. Every call therefore repeats every helper
            // call and reflection lookup, and each caller gets its own list.
            List<UIData> i_conts = new List<UIData>();

            // This is the first row of pair 1, tied to SelectIcon(14010) and property key 2121. A
            // cast to an enum type does not check for a named member. If PublishConfig yields a
            // value that UIDataIDs or UIItemTypes does not name, the cast still succeeds, and
            // ToString for DataSub gives the value's digits instead of a member name.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22852),
                DataMain = StreamEditor.SelectIcon(14010),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22856)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2121)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22860))
            });

            // This is the second row of pair 1. It has the same DataMain and the same property,
            // but keys 22864, 22868 and 22872 give it its own ID, DataSub and detail kind. So
            // DataDetail reads the same property again with a different characteristics type.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22864),
                DataMain = StreamEditor.SelectIcon(14010),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22868)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2121)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22872))
            });

            // Pair 2 begins, keyed by 14027 and property key 2126. The detail argument is
            // evaluated inside out. EnableReference supplies a RuntimeTypeHandle,
            // Type.GetTypeFromHandle turns it into a Type, and SelectIcon(2126) supplies the
            // property name. GetProperty then matches that name exactly and case-sensitively among
            // public properties, yielding null when none matches. Whatever it returns, null
            // included, goes straight to DBView.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22876),
                DataMain = StreamEditor.SelectIcon(14027),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22880)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2126)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22884))
            });

            // This is the partner row of pair 2. Its ID key 22888 is 12 past 22876, the spacing
            // every entry follows.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22888),
                DataMain = StreamEditor.SelectIcon(14027),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22892)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2126)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22896))
            });

            // Pair 3, keyed by 14044 and property key 2131. The initializer sets all four
            // properties, so no entry is left with a default ID, DataMain, DataSub or DataDetail.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22900),
                DataMain = StreamEditor.SelectIcon(14044),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22904)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2131)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22908))
            });

            // The second row for 14044/2131 takes its detail kind from key 22920.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22912),
                DataMain = StreamEditor.SelectIcon(14044),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22916)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2131)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22920))
            });

            // Pair 4, keyed by 14061 and property key 2136. No PropertyInfo is stored for reuse,
            // so each call runs 52 GetTypeFromHandle and 52 GetProperty lookups, two for each of
            // the 26 properties.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22924),
                DataMain = StreamEditor.SelectIcon(14061),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22928)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2136)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22932))
            });

            // The partner row for 14061/2136 uses keys 22936, 22940 and 22944.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22936),
                DataMain = StreamEditor.SelectIcon(14061),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22940)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2136)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22944))
            });

            // Pair 5, keyed by 14078 and property key 2141. The DataMain keys have risen by 17 per
            // pair so far, and the property keys by 5.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22948),
                DataMain = StreamEditor.SelectIcon(14078),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22952)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2141)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22956))
            });

            // The second row for 14078/2141 uses keys 22960 to 22968.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22960),
                DataMain = StreamEditor.SelectIcon(14078),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22964)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2141)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22968))
            });

            // Pair 6, keyed by 14095 and property key 2146. If any helper throws while an entry is
            // built, the exception leaves the method and the partly filled local list is dropped.
            // A caller never receives a shortened list.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22972),
                DataMain = StreamEditor.SelectIcon(14095),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22976)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2146)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22980))
            });

            // The partner row for 14095/2146 uses keys 22984, 22988 and 22992.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22984),
                DataMain = StreamEditor.SelectIcon(14095),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(22988)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2146)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(22992))
            });

            // Pair 7, keyed by 14114 and property key 2151. The DataMain key steps by 19 here
            // (14095 to 14114), while the property key keeps its step of 5.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(22996),
                DataMain = StreamEditor.SelectIcon(14114),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23000)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2151)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23004))
            });

            // The second row for 14114/2151 starts at ID key 23008.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23008),
                DataMain = StreamEditor.SelectIcon(14114),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23012)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2151)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23016))
            });

            // Pair 8, keyed by 14135 and property key 2156. The DataMain step widens to 21 and
            // stays at 21 for the next pair.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23020),
                DataMain = StreamEditor.SelectIcon(14135),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23024)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2156)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23028))
            });

            // The partner row for 14135/2156 uses keys 23032, 23036 and 23040.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23032),
                DataMain = StreamEditor.SelectIcon(14135),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23036)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2156)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23040))
            });

            // Pair 9, keyed by 14156 and property key 2161. DataSub is captured as text when the
            // list is built. If PublishConfig(23048) later returns something else, this entry's
            // string stays as it was.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23044),
                DataMain = StreamEditor.SelectIcon(14156),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23048)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2161)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23052))
            });

            // The partner row for 14156/2161 uses keys 23056 to 23064.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23056),
                DataMain = StreamEditor.SelectIcon(14156),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23060)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2161)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23064))
            });

            // Pair 10, keyed by 14173 and property key 2166. The DataMain step returns to 17 for
            // this and the next two pairs.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23068),
                DataMain = StreamEditor.SelectIcon(14173),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23072)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2166)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23076))
            });

            // The second row for 14173/2166 uses keys 23080, 23084 and 23088.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23080),
                DataMain = StreamEditor.SelectIcon(14173),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23084)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2166)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23088))
            });

            // Pair 11, keyed by 14190 and property key 2171. This is the last property key reached
            // by a step of 5; from the next pair on, the property key rises by 7.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23092),
                DataMain = StreamEditor.SelectIcon(14190),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23096)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2171)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23100))
            });

            // The partner row for 14190/2171 uses keys 23104 to 23112.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23104),
                DataMain = StreamEditor.SelectIcon(14190),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23108)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2171)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23112))
            });

            // Pair 12, keyed by 14207 and property key 2178, which is 2171 + 7. Each row depends
            // only on its own literal arguments, so editing one key changes that row alone.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23116),
                DataMain = StreamEditor.SelectIcon(14207),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23120)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2178)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23124))
            });

            // The second row for 14207/2178 uses keys 23128, 23132 and 23136.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23128),
                DataMain = StreamEditor.SelectIcon(14207),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23132)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2178)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23136))
            });

            // Pair 13, keyed by 14228 and property key 2185. The DataMain step is 21 again.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23140),
                DataMain = StreamEditor.SelectIcon(14228),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23144)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2185)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23148))
            });

            // The partner row for 14228/2185 uses keys 23152 to 23160.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23152),
                DataMain = StreamEditor.SelectIcon(14228),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23156)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2185)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23160))
            });

            // Pair 14, keyed by 14249 and property key 2192. The step is 21 on DataMain and 7 on
            // the property.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23164),
                DataMain = StreamEditor.SelectIcon(14249),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23168)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2192)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23172))
            });

            // The second row for 14249/2192 uses keys 23176, 23180 and 23184.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23176),
                DataMain = StreamEditor.SelectIcon(14249),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23180)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2192)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23184))
            });

            // Pair 15, keyed by 14266 and property key 2199. The DataMain step drops back to 17.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23188),
                DataMain = StreamEditor.SelectIcon(14266),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23192)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2199)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23196))
            });

            // The partner row for 14266/2199 uses keys 23200 to 23208.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23200),
                DataMain = StreamEditor.SelectIcon(14266),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23204)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2199)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23208))
            });

            // Pair 16, keyed by 14291 and property key 2206. From here the DataMain keys alternate
            // steps of 25 and 27 for the next six pairs.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23212),
                DataMain = StreamEditor.SelectIcon(14291),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23216)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2206)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23220))
            });

            // The second row for 14291/2206 uses keys 23224, 23228 and 23232.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23224),
                DataMain = StreamEditor.SelectIcon(14291),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23228)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2206)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23232))
            });

            // Pair 17, keyed by 14318 (14291 + 27) and property key 2213.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23236),
                DataMain = StreamEditor.SelectIcon(14318),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23240)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2213)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23244))
            });

            // The partner row for 14318/2213 uses keys 23248 to 23256.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23248),
                DataMain = StreamEditor.SelectIcon(14318),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23252)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2213)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23256))
            });

            // Pair 18, keyed by 14343 (14318 + 25) and property key 2220.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23260),
                DataMain = StreamEditor.SelectIcon(14343),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23264)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2220)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23268))
            });

            // The second row for 14343/2220 uses keys 23272, 23276 and 23280.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23272),
                DataMain = StreamEditor.SelectIcon(14343),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23276)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2220)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23280))
            });

            // Pair 19, keyed by 14370 (14343 + 27) and property key 2227.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23284),
                DataMain = StreamEditor.SelectIcon(14370),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23288)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2227)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23292))
            });

            // The partner row for 14370/2227 uses keys 23296 to 23304.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23296),
                DataMain = StreamEditor.SelectIcon(14370),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23300)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2227)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23304))
            });

            // Pair 20, keyed by 14395 (14370 + 25) and property key 2234.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23308),
                DataMain = StreamEditor.SelectIcon(14395),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23312)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2234)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23316))
            });

            // The second row for 14395/2234 uses keys 23320, 23324 and 23328.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23320),
                DataMain = StreamEditor.SelectIcon(14395),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23324)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2234)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23328))
            });

            // Pair 21, keyed by 14422 (14395 + 27) and property key 2241. This ends the run of
            // alternating 25 and 27 steps.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23332),
                DataMain = StreamEditor.SelectIcon(14422),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23336)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2241)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23340))
            });

            // The partner row for 14422/2241 uses keys 23344 to 23352.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23344),
                DataMain = StreamEditor.SelectIcon(14422),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23348)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2241)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23352))
            });

            // Pair 22, keyed by 14441 and property key 2248. The DataMain step is 19 here and
            // again for the next pair.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23356),
                DataMain = StreamEditor.SelectIcon(14441),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23360)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2248)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23364))
            });

            // The second row for 14441/2248 uses keys 23368, 23372 and 23376.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23368),
                DataMain = StreamEditor.SelectIcon(14441),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23372)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2248)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23376))
            });

            // Pair 23, keyed by 14460 (14441 + 19) and property key 2255.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23380),
                DataMain = StreamEditor.SelectIcon(14460),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23384)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2255)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23388))
            });

            // The partner row for 14460/2255 uses keys 23392 to 23400.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23392),
                DataMain = StreamEditor.SelectIcon(14460),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23396)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2255)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23400))
            });

            // Pair 24, keyed by 14485 (14460 + 25) and property key 2262.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23404),
                DataMain = StreamEditor.SelectIcon(14485),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23408)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2262)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23412))
            });

            // The second row for 14485/2262 uses keys 23416, 23420 and 23424.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23416),
                DataMain = StreamEditor.SelectIcon(14485),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23420)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2262)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23424))
            });

            // Pair 25, keyed by 14512 (14485 + 27) and property key 2269.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23428),
                DataMain = StreamEditor.SelectIcon(14512),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23432)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2269)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23436))
            });

            // The partner row for 14512/2269 uses keys 23440 to 23448.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23440),
                DataMain = StreamEditor.SelectIcon(14512),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23444)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2269)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23448))
            });

            // Pair 26 is the final pair, keyed by 14537 (14512 + 25) and property key 2276, with
            // config keys 23452, 23456 and 23460.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23452),
                DataMain = StreamEditor.SelectIcon(14537),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23456)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2276)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23460))
            });

            // The last entry uses keys 23464, 23468 and 23472. After it is added the list holds
            // exactly 52 entries.
            i_conts.Add(new UIData()
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(23464),
                DataMain = StreamEditor.SelectIcon(14537),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(23468)).ToString(),
                DataDetail = DBView.GetUnitCharacteristicsOfProperty(Type.GetTypeFromHandle(PcitureInfo.EnableReference()).GetProperty(StreamEditor.SelectIcon(2276)), (DBView.UnitCharacteristicsTypes)ProcessManager.PublishConfig(23472))
            });

            // Returns the list itself. Nothing else keeps a reference to it, so the caller may
            // change it freely.
            return i_conts;
        }
    }
}
