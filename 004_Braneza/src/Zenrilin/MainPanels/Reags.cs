using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Braneza.Thalia.Globalization;
using Braneza.Thalia.CYSAFEN;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using Braneza.Charon.Pneumatics;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// 시약의 정보를 보여주는 패널
    /// 일반 시약(pack=false)를 대상으로 한다.
    /// </summary>
    public static partial class Reags
    {
        #region 필드

        /// <summary>
        /// Paging state is static, so every caller shares one cursor for the lot-distinct list and
        /// one for the bulk list.
        /// </summary>
        private static int pageSize;
        private static int reagentIndex;
        private static int bulkPageSize;
        private static int bulkIndex;
        /// <summary>
        /// Set only by GetBulkReagentListView with a non-null type; until then it holds the enum's
        /// default value.
        /// </summary>
        private static ReagentContainerTypes bulkContainerType;
        private static ReagentConsumptionPeriods consumptionPeriod;

        #endregion

        #region 구성자

        static Reags()
        {
            // Page sizes come from configuration and are used as divisors below, so they must be
            // positive.
            pageSize = ProcessManager.PublishConfig(62652);
            reagentIndex = 0;
            bulkPageSize = ProcessManager.PublishConfig(62660);
            bulkIndex = 0;
            consumptionPeriod = ReagentConsumptionPeriods.None;
            // Both detail caches start as empty arrays, never null, so later code can test Length
            // without a null check.
            LastPackDetailedReagent = new Reagent[0];
            LastBulkDetailedReagent = new Reagent[0];
        }

        #endregion

        #region 속성

        /// <summary>
        /// 마지막으로 상세 확인한 시약객체들
        /// </summary>
        public static Reagent[] LastPackDetailedReagent { get; set; }

        #endregion

        #region 일반 시약 관련
        
        /// <summary>
        /// 표시할 시약의 처음 인덱스 설정
        /// </summary>
        /// <param name="ind">설정할 인덱스</param>
        public static void SetIndex(int ind)
        {
            reagentIndex = ind;
        }

        /// <summary>
        /// 일반 시약 요청 테이블 조각
        /// </summary>
        /// <returns>일반 시약 요청 테이블 조각</returns>
        private static ReagentListView GetReagentListPage()
        {
            var reagents = new List<Reagent>();
            // One row per lot, because Distinct compares by Lot. The page is cut from this
            // filtered list.
            var tempReags = Reagents.Instance.GetItems().Where(RegisterRegistry).Distinct(new QueueToken(r => r.Lot)).ToList();
            // If the list shrank under the cursor, step back whole pages until the cursor falls
            // inside it. For example, pageSize 5, 7 items and cursor 10 gives cursor 5.
            while (reagentIndex > 0 && reagentIndex >= tempReags.Count)
                reagentIndex -= pageSize;

            // A cursor that is not a multiple of pageSize can step below zero. The view then
            // carries no rows and page numbers taken from configuration.
            if (reagentIndex < 0) return new ReagentListView(reagents, ProcessManager.PublishConfig(61052), ProcessManager.PublishConfig(61056));

            // GetRange is only called on a non-empty list. Its count is clipped to the items left,
            // so the last page may be short.
            if (tempReags.Count > 0)
                reagents = tempReags.GetRange(reagentIndex, Math.Min(pageSize, tempReags.Count - reagentIndex));

            // Page numbers are 1-based. With pageSize 5, cursor 5 and 7 items this gives page 2 of
            // 2. With 0 items, (-1)/5 truncates to 0, so it shows 1 page.
            return new ReagentListView(reagents, reagentIndex / pageSize + 1, (tempReags.Count - 1) / pageSize + 1);
        }

        /// <summary>
        /// 일반 시약 요청 테이블 조각
        /// </summary>
        public static ReagentListView GetReagentListView()
        {   
            return GetReagentListPage();
        }

        /// <summary>
        /// 다음 번 일반 시약 요청 테이블 조각
        /// </summary>
        public static ReagentListView GetNextReagentListView()
        {
            var prevIND = reagentIndex;
            var tempReags = Reagents.Instance.GetItems().Where(RemoveServer);
            // Moves forward only when a further page exists. With 12 lots and pageSize 5, cursor 5
            // becomes 10, and cursor 10 stays.
            if (prevIND < tempReags.Distinct(new QueueToken(r => r.Lot)).Count() - pageSize) reagentIndex += pageSize;
            return GetReagentListPage();
        }

        /// <summary>
        /// 이전 번 일반 시약 요청 테이블 조각
        /// </summary>
        public static ReagentListView GetPreviousReagentListView()
        {
            // Steps back one page, or snaps to the first page when the cursor is inside it. At 0
            // it stays.
            if (reagentIndex >= pageSize) reagentIndex -= pageSize;
            else if (reagentIndex > 0) reagentIndex = 0;
            return GetReagentListPage();
        }

        #endregion

        #region 벌크 시약 관련

        /// <summary>
        /// 마지막으로 상세 확인한 벌크시약객체들
        /// </summary>
        public static Reagent[] LastBulkDetailedReagent { get; set; }

        /// <summary>
        /// 표시할 시약의 처음 인덱스 설정
        /// </summary>
        /// <param name="ind">설정할 인덱스</param>
        public static void SetBulkIndex(int ind)
        {
            bulkIndex = ind;
        }

        /// <summary>
        /// 벌크 시약 요청 테이블 조각
        /// </summary>
        /// <returns>벌크 시약 요청 테이블 조각</returns>
        private static ReagentListView GetBulkReagentListPage()
        {
            var reagents = new List<Reagent>();
            // Bulk rows are reagents with Pack true of the selected container type. Unlike the
            // general list they are not made distinct by lot.
            var tempReags = Reagents.Instance.GetItems().Where(r => r.Browsable && r.ContainerType == bulkContainerType && r.Pack == true).ToList();
            // Same page clamp as the general list, with bulkPageSize.
            while (bulkIndex > 0 && bulkIndex >= tempReags.Count)
                bulkIndex -= bulkPageSize;

            // Here the page numbers are computed from the negative cursor itself.
            if (bulkIndex < 0) return new ReagentListView(reagents, bulkIndex / bulkPageSize + 1, (tempReags.Count - 1) / bulkPageSize + 1);

            if (tempReags.Count > 0) reagents = tempReags.GetRange(bulkIndex, Math.Min(bulkPageSize, tempReags.Count - bulkIndex));

            return new ReagentListView(reagents, bulkIndex / bulkPageSize + 1, (tempReags.Count - 1) / bulkPageSize + 1);
        }

        /// <summary>
        /// 벌크 시약 요청 테이블 조각
        /// </summary>
        /// <param name="type">벌크 시약 종류</param>
        public static ReagentListView GetBulkReagentListView(string type)
        {
            // A null type keeps the current container type and cursor, so callers pass null to
            // refresh the list already shown.
            if (type != null)
            {
                // IsDefined matches names exactly, so only exact-case names reach the
                // case-insensitive Parse.
                if (Enum.IsDefined(typeof(ReagentContainerTypes), type))
                    bulkContainerType = (ReagentContainerTypes)Enum.Parse(typeof(ReagentContainerTypes), type, true);
                else
                    throw new ArgumentException(StreamEditor.SelectIcon(22705));

                // A new container type always restarts at the first page.
                SetBulkIndex(0);
            }
            return GetBulkReagentListPage();
        }

        /// <summary>
        /// 다음 번 벌크 시약 요청 테이블 조각
        /// </summary>
        public static ReagentListView GetNextBulkReagentListView()
        {
            int prevIND = bulkIndex;
            var tempReags = Reagents.Instance.GetItems().Where(r => r.Browsable && r.ContainerType == bulkContainerType && r.Pack == true);
            // Advances only if another bulk page exists, using the same filter as the page itself.
            if (prevIND < tempReags.Count() - bulkPageSize) bulkIndex += bulkPageSize;
            return GetBulkReagentListPage();
        }

        /// <summary>
        /// 이전 번 벌크 시약 요청 테이블 조각
        /// </summary>
        public static ReagentListView GetPreviousBulkReagentListView()
        {
            if (bulkIndex >= bulkPageSize) bulkIndex -= bulkPageSize;
            else if (bulkIndex > 0) bulkIndex = 0;
            return GetBulkReagentListPage();
        }

        #endregion

        #region FRACAS용 시약군

        /// Lot으로 Reagent[] 생성.
        internal static Reagent[] GetReagentsByLot(string lot)
        {
            // Returns an empty array, never null, when no reagent has the lot.
            return Reagents.Instance.GetItems().Where(r => r.Lot == lot).ToArray();
        }

        /// Reagent[] 생성
        internal static Reagent[] GetCurrentReagents()
        {
            var tempReags = Reagents.Instance.GetItems();
            return tempReags.Where(ExitAddin).ToArray();
        }

        /// <summary>
        /// Rows of the general reagent list: visible reagents that are not bulk (Pack) bottles.
        /// </summary>
        private static bool RegisterRegistry(Reagent r) { return r.Browsable && r.Pack == false; }

        /// <summary>
        /// Same filter as RegisterRegistry, for the paging of the general list.
        /// </summary>
        private static bool RemoveServer(Reagent r) { return r.Browsable && r.Pack == false; }

        /// <summary>
        /// The reagents in use: those OpenReagentLot made active.
        /// </summary>
        private static bool ExitAddin(Reagent r) { return r.Active; }

        #endregion

        #region FRACAS용 옵션
        /// Insert용.  지정된 시약(RawStack, Clean, Lyse)의 ID를 log에 설정
        internal static void SetReagentKeys(Log log)
        {
            // SingleOrDefault throws if two current reagents share a container type. At most one
            // current reagent per type is required here.
            var sigs = GetCurrentReagents();
            var diluent = sigs.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Diluent);
            var cleans = sigs.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Cleaner);
            var lyse = sigs.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Lyse);

            // A missing reagent of a type is logged with a configured placeholder key instead of
            // an ID.
            log.ReagentKey_Diluent = diluent == null ? ProcessManager.PublishConfig(61172) : diluent.ID;
            log.ReagentKey_Cleaner = cleans == null ? ProcessManager.PublishConfig(61176) : cleans.ID;
            log.ReagentKey_Lyse = lyse == null ? ProcessManager.PublishConfig(61180) : lyse.ID;
        }
        
        /// 지정한 시약(RawStack, Clean, Lyse)의 UsedVolume 증가
        internal static void ConsumeReagents(FluidicsFunctions function, int diluentVolume, int cleanerVolume, int lyseVolume)
        {
            // Any exception, including a duplicate reagent type or an unparsable setting value,
            // ends in a failure hint and is not rethrown. Changes saved before the failure remain.
            try
            {
                var sigs = GetCurrentReagents();
                var setting = Settings.Instance[SettingNames.DeviceVolume];
                var dil = sigs.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Diluent);
                var clean = sigs.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Cleaner);
                var lysis = sigs.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Lyse);
                if (dil != null)
                {
                    // Only reagents found in the current set are charged; a missing type is
                    // skipped silently.
                    dil.UsedVolume += diluentVolume;
                    // UsedVolume is capped at Volume. For example, Volume 1000, used 990 and 25
                    // more gives 1000, not 1015.
                    dil.UsedVolume = Math.Min(dil.UsedVolume, dil.Volume);
                    // The measurement counter is chosen by the fluidics function. Other functions
                    // consume volume without counting.
                    switch (function)
                    {
                        case FluidicsFunctions.StressMeasurement: case FluidicsFunctions.StressMeasurementLoC:
                            dil.MeasCountStress++; break;
                        case FluidicsFunctions.OpenMeasurementBlank:
                            dil.MeasCountFastBlank++; break;
                        case FluidicsFunctions.OpenMeasurementCalibration:
                            dil.MeasCountCalibration++; break;
                        case FluidicsFunctions.OpenMeasurementQC:
                            dil.MeasCountQC++; break;
                        case FluidicsFunctions.OpenMeasurementVet:
                            dil.MeasCountVet++; break;
                        default: break;
                    }
                    Reagents.Instance.Modify(dil);
                    // The device-wide total is kept as a string setting. It adds the uncapped
                    // volume, so it can exceed what the reagents record.
                    setting.Value = (int.Parse(setting.Value) + diluentVolume).ToString();
                }
                if (clean != null)
                {
                    clean.UsedVolume += cleanerVolume;
                    clean.UsedVolume = Math.Min(clean.UsedVolume, clean.Volume);
                    switch (function)
                    {
                        case FluidicsFunctions.StressMeasurement: case FluidicsFunctions.StressMeasurementLoC:
                            clean.MeasCountStress++; break;
                        case FluidicsFunctions.OpenMeasurementBlank:
                            clean.MeasCountFastBlank++; break;
                        case FluidicsFunctions.OpenMeasurementCalibration:
                            clean.MeasCountCalibration++; break;
                        case FluidicsFunctions.OpenMeasurementQC:
                            clean.MeasCountQC++; break;
                        case FluidicsFunctions.OpenMeasurementVet:
                            clean.MeasCountVet++; break;
                        default: break;
                    }
                    Reagents.Instance.Modify(clean);
                    setting.Value = (int.Parse(setting.Value) + cleanerVolume).ToString();
                }
                if (lysis != null)
                {
                    lysis.UsedVolume += lyseVolume;
                    lysis.UsedVolume = Math.Min(lysis.UsedVolume, lysis.Volume);
                    switch (function)
                    {
                        case FluidicsFunctions.StressMeasurement: case FluidicsFunctions.StressMeasurementLoC:
                            lysis.MeasCountStress++; break;
                        case FluidicsFunctions.OpenMeasurementBlank:
                            lysis.MeasCountFastBlank++; break;
                        case FluidicsFunctions.OpenMeasurementCalibration:
                            lysis.MeasCountCalibration++; break;
                        case FluidicsFunctions.OpenMeasurementQC:
                            lysis.MeasCountQC++; break;
                        case FluidicsFunctions.OpenMeasurementVet:
                            lysis.MeasCountVet++; break;
                        default: break;
                    }
                    Reagents.Instance.Modify(lysis);
                    setting.Value = (int.Parse(setting.Value) + lyseVolume).ToString();
                }
                // The setting is saved once, after all three additions.
                Settings.Instance.Modify(setting);
                MainPage.FormatReference();
                var msg = new StringBuilder(StreamEditor.SelectIcon(22853));

                var uiData = new UIData { ID = UIDataIDs.DeviceVolume };
                // 13 pieces are concatenated in the order diluent, lysis, cleaner. Each volume is
                // divided by a looked-up factor and formatted.
                var uiData_Main = new string[13];
                uiData_Main[0] = function.ToString();
                uiData_Main[1] = StreamEditor.SelectIcon(8128);
                uiData_Main[2] = Strings.Diluent.Translate();
                uiData_Main[3] = StreamEditor.SelectIcon(803);
                uiData_Main[4] = (diluentVolume / ProcessManager.SearchLine(61292)).ToString(StreamEditor.SelectIcon(22872));
                uiData_Main[5] = StreamEditor.SelectIcon(22885);
                uiData_Main[6] = Strings.Lysis.Translate();
                uiData_Main[7] = StreamEditor.SelectIcon(803);
                uiData_Main[8] = (lyseVolume / ProcessManager.SearchLine(61320)).ToString(StreamEditor.SelectIcon(22872));
                uiData_Main[9] = StreamEditor.SelectIcon(22885);
                uiData_Main[10] = Strings.Cleaner.Translate();
                uiData_Main[11] = StreamEditor.SelectIcon(803);
                uiData_Main[12] = (cleanerVolume / ProcessManager.SearchLine(61348)).ToString(StreamEditor.SelectIcon(22872));
                uiData.DataMain = string.Concat(uiData_Main);
                CyclopsInterface.PostMessage<UIData>(msg, uiData);
            }
            catch (Exception)
            {
                var hintView = new HintView { Type = HintType.Bar, Header = LogTypes.Failures, DataToTranslate = Strings.Failure_ReagentState, Data = StreamEditor.SelectIcon(22892) };
                MainPage.SendHint(hintView);
            }
        }

        /// Batch로 읽어들인 시약의 바코드 스트링으로 부터 시약을 생성하여 DB에 집어넣기.
        /// 같은 Lot으로 DB에서 찾았다면 찾은 시약을 준비
        /// 같은 Lot으로 DB에서 찾지 못했다면 새 시약을 만들어 DB에 집어넣기
        internal static System.Tuple<bool, Strings, string> RegisterReagentBarcode(string barcode, out string lot)
        {
            // lot stays empty unless a reagent is saved or made visible again.
            lot = string.Empty;
            var reagsStr = barcode;
            var reagInfo = reagsStr.Split(',');
            
            // A wrong field count returns a barcode error. Field parsing below throws on
            // non-numeric text, and the caller receives the exception.
            if (reagInfo.Length == ProcessManager.PublishConfig(61380))
            {
                var diluentVolume = int.Parse(reagInfo[ProcessManager.PublishConfig(61388)]);
                var cleanerVolume = int.Parse(reagInfo[ProcessManager.PublishConfig(61392)]);
                var lyseVolume = int.Parse(reagInfo[ProcessManager.PublishConfig(61396)]);

                // A fixed character at a configured position of one field must match, or the
                // barcode is rejected by exception.
                if (reagInfo[ProcessManager.PublishConfig(61400)][ProcessManager.PublishConfig(61404)] != (char)ProcessManager.PublishConfig(61408))
                    throw new NetworkResolver(string.Empty);

                // Which field and value are checked depends on the installed region. Regions not
                // listed skip this check.
                switch (CYSAFEN.Current)
                {
                    case IWNs.Domestic:
                        if (reagInfo[ProcessManager.PublishConfig(61416)] != StreamEditor.SelectIcon(22933) && reagInfo[ProcessManager.PublishConfig(61420)] != StreamEditor.SelectIcon(22944))
                            throw new NetworkResolver(string.Empty);
                        break;
                    case IWNs.Overseas: case IWNs.OverseasVet:
                        if (reagInfo[ProcessManager.PublishConfig(61432)] != StreamEditor.SelectIcon(22933) && reagInfo[ProcessManager.PublishConfig(61436)] != StreamEditor.SelectIcon(22944))
                            throw new NetworkResolver(string.Empty);
                        break;
                    case IWNs.PartnerA: case IWNs.PartnerB:
                        if (reagInfo[ProcessManager.PublishConfig(61448)] != StreamEditor.SelectIcon(22955))
                            throw new NetworkResolver(string.Empty);
                        break;
                    case IWNs.PartnerC:
                        if (reagInfo[ProcessManager.PublishConfig(61456)] != StreamEditor.SelectIcon(22966))
                            throw new NetworkResolver(string.Empty);
                        break;
                }

                // All three volumes non-zero means a kit of three bottles. Otherwise the first
                // non-zero volume, in the order diluent then cleaner, picks a single bottle. All
                // zeros falls through to a lyse bottle.
                if (diluentVolume != 0 && cleanerVolume != 0 && lyseVolume != 0)
                {
                    var diluent = CreateReagent(reagInfo, ReagentTypes.Kit, ReagentContainerTypes.Diluent);
                    var cleaner = CreateReagent(reagInfo, ReagentTypes.Kit, ReagentContainerTypes.Cleaner);
                    var lyse = CreateReagent(reagInfo, ReagentTypes.Kit, ReagentContainerTypes.Lyse);

                    // 같은 Lot으로 DB에서 찾았다면 찾은 시약을 준비
                    var finded = Reagents.Instance.GetItems().SingleOrDefault(r => r.Lot == diluent.Lot && r.ContainerType == ReagentContainerTypes.Diluent);
                    if (finded == null)
                    {
                        // 같은 Lot으로 DB에서 찾지 못했다면 새 시약을 만들어 DB에 집어넣기
                        diluent = Reagents.Instance.Save(diluent);
                        cleaner = Reagents.Instance.Save(cleaner);
                        lyse = Reagents.Instance.Save(lyse);
                        lot = diluent.Lot;
                        return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, diluent.Lot);
                    }
                    // A hidden kit is made visible again with every reagent of its lot. A visible
                    // one is reported as already present, and nothing is changed.
                    if (finded.Browsable == false)
                    {
                        var reags = GetReagentsByLot(finded.Lot);
                        if (reags != null)
                        {
                            foreach (Reagent r in reags)
                            {
                                r.Browsable = true;
                                Reagents.Instance.Modify(r);
                            }
                            lot = diluent.Lot;
                            return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, diluent.Lot);
                        }
                    }
                    else return new System.Tuple<bool, Strings, string>(false, Strings.Notification_SameExistence, finded.Lot);
                }
                else if (diluentVolume != 0)
                {
                    var diluent = CreateReagent(reagInfo, ReagentTypes.Individual, ReagentContainerTypes.Diluent);
                    // A single bottle is matched by lot alone, across all container types.
                    var finded = Reagents.Instance.GetItems().SingleOrDefault(r => r.Lot == diluent.Lot);
                    if (finded == null)
                    {
                        diluent = Reagents.Instance.Save(diluent);
                        lot = diluent.Lot;
                        return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, diluent.Lot);
                    }
                    if (finded.Browsable == false)
                    {
                        finded.Browsable = true;
                        Reagents.Instance.Modify(finded);
                        lot = finded.Lot;
                        return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, finded.Lot);
                    }
                    return new System.Tuple<bool, Strings, string>(false, Strings.Notification_SameExistence, finded.Lot);
                }
                else if (cleanerVolume != 0)
                {
                    var cleaner = CreateReagent(reagInfo, ReagentTypes.Individual, ReagentContainerTypes.Cleaner);
                    var finded = Reagents.Instance.GetItems().SingleOrDefault(r => r.Lot == cleaner.Lot);
                    if (finded == null)
                    {
                        cleaner = Reagents.Instance.Save(cleaner);
                        lot = cleaner.Lot;
                        return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, cleaner.Lot);
                    }
                    if (finded.Browsable == false)
                    {
                        finded.Browsable = true;
                        Reagents.Instance.Modify(finded);
                        lot = finded.Lot;
                        return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, finded.Lot);
                    }
                    return new System.Tuple<bool, Strings, string>(false, Strings.Notification_SameExistence, finded.Lot);
                }
                else
                {
                    var lyse = CreateReagent(reagInfo, ReagentTypes.Individual, ReagentContainerTypes.Lyse);
                    var finded = Reagents.Instance.GetItems().SingleOrDefault(r => r.Lot == lyse.Lot);
                    if (finded == null)
                    {
                        lyse = Reagents.Instance.Save(lyse);
                        lot = lyse.Lot;
                        return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, lyse.Lot);
                    }
                    if (finded.Browsable == false)
                    {
                        finded.Browsable = true;
                        Reagents.Instance.Modify(finded);
                        lot = finded.Lot;
                        return new System.Tuple<bool, Strings, string>(true, Strings.New_Add, finded.Lot);
                    }
                    return new System.Tuple<bool, Strings, string>(false, Strings.Notification_SameExistence, finded.Lot);
                }
            }
            return new System.Tuple<bool, Strings, string>(false, Strings.BacrodeErrorMessage, string.Empty);
        }

        /// Batch로 읽어들인 시약의 바코드 스트링으로 부터 시약을 생성하여 반환.  DB에 집어넣기는 별도로 해야함.
        private static Reagent CreateReagent(string[] fields, ReagentTypes reagentType, ReagentContainerTypes containerType)
        {
            var bcrFull = new Reagent();
            bcrFull.Date = DateTime.Now;
            bcrFull.Header = fields[0];
            bcrFull.Lot = fields[1];
            // The first two digits of the field are years after 2000 and the next two the month.
            // The day is always 1, and the same applies to expiry below.
            bcrFull.ManufacturingDate = new DateTime(2000 + int.Parse(fields[2].Substring(0, 2)), int.Parse(fields[2].Substring(2, 2)), 1);
            bcrFull.ExpirationDate = new DateTime(2000 + int.Parse(fields[4].Substring(0, 2)), int.Parse(fields[4].Substring(2, 2)), 1);
            bcrFull.OpenStability = int.Parse(fields[6]);
            // The field index is 7 plus the enum value of the container type, so the barcode
            // layout depends on that enum's numbering. Volume is in thousandths of the barcode
            // unit: "5" gives 5000.
            bcrFull.Volume = int.Parse(fields[7 + (int)containerType]) * 1000;
            bcrFull.OEMCode = fields[8];
            // Only the text before the first space is kept.
            bcrFull.SerialNumber = fields[9].Split(' ')[0];
            bcrFull.QCID = fields[10];
            bcrFull.Active = true;
            bcrFull.UsedVolume = 0;
            // Pack is true for single bottles and false for kit members.
            bcrFull.Pack = (reagentType == ReagentTypes.Individual);
            bcrFull.ContainerType = containerType;
            bcrFull.MeasCountFastBlank = 0;
            bcrFull.MeasCountCalibration = 0;
            bcrFull.MeasCountQC = 0;
            bcrFull.MeasCountVet = 0;
            bcrFull.MeasCountStress = 0;
            return bcrFull;
        }

        /// UI의 Open버튼 누름으로 발생
        internal static void OpenReagentLot(string lot)
        {
            var opened = GetReagentsByLot(lot);

            if (opened != null && opened.Length > 0)
            {
                try
                {
                    foreach (var reagent in opened)
                    {
                        // If any member of the lot has expired, nothing is activated or
                        // deactivated.
                        if (reagent.ExpirationDate <= DateTime.Now)
                        {
                            var hintView = new HintView { Type = HintType.Title, Header = LogTypes.Failures, DataToTranslate = Strings.Failure_OpenReagentExpiration };
                            MainPage.SendHint(hintView);
                            return;
                        }
                    }

                    Func<Reagent, bool> finder;
                    // Opening a kit deactivates every active single bottle and every active
                    // reagent of any container type in the kit. Opening a single bottle
                    // deactivates every active reagent.
                    if (opened[0].Pack == false)
                        finder = r => r.Active == true && (r.Pack == true || opened.Any(o => o.ContainerType == r.ContainerType));
                    else
                        finder = r => r.Active;

                    // Deactivation runs before activation, so reagents of the opened lot that are
                    // also in this list end up active.
                    var others = Reagents.Instance.GetItems().Where(finder).ToList();

                    // 기존에 활성화되어 있던 시약은 비활성화
                    others.ForEach(delegate(Reagent r) { r.Active = false; });

                    // 요청대로 모두 수집되었다면 이제 DB에 저장
                    others.ForEach(delegate(Reagent r) { Reagents.Instance.Modify(r); });

                    // 이전 걸 갱신하자
                    var reags = opened.ToList();

                    // 연 시약은 활성화
                    reags.ForEach(delegate(Reagent r) { r.Active = true; });

                    // 요청대로 모두 수집되었다면 이제 DB에 저장
                    reags.ForEach(delegate(Reagent r) { Reagents.Instance.Modify(r); });

                    // The message target depends on whether the opened lot is single bottles or a
                    // kit.
                    CyclopsInterface.PostMessage<ReagentView>(new StringBuilder(opened[0].Pack ? StreamEditor.SelectIcon(3609) : StreamEditor.SelectIcon(3566)), new ReagentView(opened));
                    if (opened[0].Pack == false)
                    {
                        if (LastPackDetailedReagent.Length > 0)
                        {
                            // The cached detail is reloaded by lot so its Active flags match what
                            // was just saved.
                            LastPackDetailedReagent = GetReagentsByLot(LastPackDetailedReagent[0].Lot);
                            CyclopsInterface.PostMessage<ReagentView>(new StringBuilder(StreamEditor.SelectIcon(3609)), new ReagentView(LastPackDetailedReagent));
                        }
                    }
                    else
                    {
                        if (LastBulkDetailedReagent.Length > 0)
                        {
                            LastBulkDetailedReagent = GetReagentsByLot(LastBulkDetailedReagent[0].Lot);
                            CyclopsInterface.PostMessage<ReagentView>(new StringBuilder(StreamEditor.SelectIcon(3566)), new ReagentView(LastBulkDetailedReagent));
                        }
                    }

                    // 목록도 갱신
                    CyclopsInterface.PostMessage<ReagentListView>(new StringBuilder(StreamEditor.SelectIcon(3566)), GetBulkReagentListView(null));
                    CyclopsInterface.PostMessage<ReagentListView>(new StringBuilder(StreamEditor.SelectIcon(3609)), GetReagentListView());

                    // 통계도 보냄
                    CyclopsInterface.PostMessage<ReagentGroupView>(new StringBuilder(StreamEditor.SelectIcon(3566)), GetReagentGroupView());

                    // 시약 상황 업데이트
                    var reagentState = Settings.Instance[SettingNames.TestState];
                    // Resets the test-state setting after a lot is opened.
                    reagentState.Value = StreamEditor.SelectIcon(875);
                    Settings.Instance.Modify(reagentState);
                    CyclopsInterface.PostMessage<UIData>(new StringBuilder(StreamEditor.SelectIcon(806)), Options.ClearAssistant());
                }
                finally
                {
                    // Runs on every exit from the try, including the early return for an expired
                    // lot and any exception.
                    MainPage.FormatReference();
                }
            }
            else
            {
                var hintView = new HintView { Type = HintType.Bar, Header = LogTypes.Failures, DataToTranslate = Strings.Failure_Open };
                MainPage.SendHint(hintView);
            }
        }

        /// UI의 체크버튼 누름으로 발생
        internal static void HideReagentLot(string command, string lot)
        {
            var reagsByLot = GetReagentsByLot(lot);
            if (reagsByLot != null)
            {
                foreach (Reagent r in reagsByLot)
                {
                    // Hiding keeps the rows in the store. Registering the same barcode again makes
                    // them visible instead of adding a new lot.
                    r.Active = false;
                    r.Browsable = false;
                    Reagents.Instance.Modify(r);
                }
                CyclopsInterface.PostMessage<ReagentView>(new StringBuilder(command), new ReagentView(reagsByLot));
                // 변경이 발생했으므로 목록도 갱신 필요
                CyclopsInterface.PostMessage<ReagentListView>(new StringBuilder(command), command.Contains(StreamEditor.SelectIcon(22977))
                    ? GetBulkReagentListView(null) : GetReagentListView());
            }
        }

        /// 통계 전체
        internal static ReagentGroupView GetReagentGroupView()
        {
            var statistics = new List<System.Tuple<string, string, string>>();
            var reags = GetCurrentReagents();

            // Statistics cover kit reagents only. Current single bottles are ignored, and each
            // type must be unique or SingleOrDefault throws.
            var sub = reags.Where(r => r.Pack == false);
            var diluent = sub.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Diluent);
            var clean = sub.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Cleaner);
            var lyse = sub.SingleOrDefault(r => r.ContainerType == ReagentContainerTypes.Lyse);

            var dils = diluent == null ? ReagentStates.NotRegisted : GetReagentState(diluent);
            var cles = clean == null ? ReagentStates.NotRegisted : GetReagentState(clean);
            var lyss = lyse == null ? ReagentStates.NotRegisted : GetReagentState(lyse);

            statistics.Add(new System.Tuple<string, string, string>(ReagentContainerTypes.Diluent.GetTranslateAttribute().Translate(), dils.GetTranslateAttribute().Translate(), dils.ToString()));
            statistics.Add(new System.Tuple<string, string, string>(ReagentContainerTypes.Cleaner.GetTranslateAttribute().Translate(), cles.GetTranslateAttribute().Translate(), cles.ToString()));
            statistics.Add(new System.Tuple<string, string, string>(ReagentContainerTypes.Lyse.GetTranslateAttribute().Translate(), lyss.GetTranslateAttribute().Translate(), lyss.ToString()));

            // 인디비주얼 시약은 추가로 표시하지 않음
            return new ReagentGroupView(statistics);
        }

        /// <summary>
        /// The state of one reagent by the rules of the set state below: expired (past its expiry
        /// date or its open stability), finished (fully used), short of stock (less volume left
        /// than the percentage limit) or normal.
        /// </summary>
        internal static ReagentStates GetReagentState(Reagent reagent)
        {
            if (!(reagent.ExpirationDate > DateTime.Now && reagent.Date.AddDays(reagent.OpenStability) > DateTime.Now))
                return ReagentStates.Expired;
            if (reagent.UsedVolume == reagent.Volume)
                return ReagentStates.Empty;
            if ((reagent.Volume - reagent.UsedVolume) * 100.0 / reagent.Volume < ProcessManager.PublishConfig(62160))
                return ReagentStates.Stock_Break;
            return ReagentStates.Normal;
        }

        /// 시약의 상태를 판단하고 UI 패킷으로 반환
        public static UIData GetReagentState(out int lessRemainingPercent)
        {
            lessRemainingPercent = 0;
            var uiData = new UIData { ID = UIDataIDs.ReagentState };
            var reags = GetCurrentReagents();

            var reagsState = ReagentStates.Normal;
            var leastMeasurementCount = 0;

            // A usable set is exactly three current reagents of the same Pack value with three
            // different container types. Anything else is NotRegisted.
            if (reags.Length == 3 && reags[0].Pack == reags[1].Pack && reags[1].Pack == reags[2].Pack
                && reags[0].ContainerType != reags[1].ContainerType && reags[0].ContainerType != reags[2].ContainerType && reags[1].ContainerType != reags[2].ContainerType)
            {
                // Differing QCIDs mean the three came from different kits.
                if (reags[0].QCID == reags[1].QCID && reags[1].QCID == reags[2].QCID)
                {
                    // Expiry and open stability both count. Open stability is the registration
                    // Date plus OpenStability days.
                    if (reags.All(r => r.ExpirationDate > DateTime.Now) && reags.All(r => r.Date.AddDays(r.OpenStability) > DateTime.Now))
                    {
                        // A single fully used reagent makes the whole set Finish.
                        if (reags.All(r => r.UsedVolume != r.Volume))
                        {
                            // 퍼센티지 확인
                            var distribution = GetRemainingUsage(reags, ReagentUsageTypes.MaximumLifetime);
                            // Indices 0 to 2 are remaining measurement counts and 3 to 5 remaining
                            // percentages. The lowest of each decides the state.
                            leastMeasurementCount = Math.Min(distribution[0], Math.Min(distribution[1], distribution[2]));
                            lessRemainingPercent = Math.Min(distribution[3], Math.Min(distribution[4], distribution[5]));

                            // Low percentage or low count means Stock_Break, which is checked
                            // before the wider caution threshold.
                            if (lessRemainingPercent < ProcessManager.PublishConfig(62160) || leastMeasurementCount <= ProcessManager.PublishConfig(62164)) reagsState = ReagentStates.Stock_Break;
                            else if (leastMeasurementCount < ProcessManager.PublishConfig(62176))
                            {
                                reagsState = ReagentStates.AlmostEmpty;
                            }
                        }
                        else reagsState = ReagentStates.Empty;
                    }
                    else reagsState = ReagentStates.Expired;
                }
                else reagsState = ReagentStates.MultipleLot;
            }
            else reagsState = ReagentStates.NotRegisted;

            uiData.DataMain = reagsState.ToString();
            // MultipleLot and NotRegisted leave DataSub and DataDetail unset. ExpireWithinOneWeek
            // is never assigned above.
            switch (reagsState)
            {
                case ReagentStates.Normal:
                    uiData.DataSub = leastMeasurementCount.ToString();
                    uiData.DataDetail = StreamEditor.SelectIcon(1066);
                    break;
                case ReagentStates.Empty:
                    uiData.DataSub = Strings.Maintenance_PleaseChangeReagent.Translate();
                    uiData.DataDetail = StreamEditor.SelectIcon(885);
                    break;
                case ReagentStates.Stock_Break: case ReagentStates.Expired: case ReagentStates.AlmostEmpty:
                    uiData.DataSub = reagsState.GetTranslateAttribute().Translate();
                    uiData.DataDetail = StreamEditor.SelectIcon(885);
                    break;
                case ReagentStates.ExpireWithinOneWeek:
                    uiData.DataSub = Strings.Failure_ReagentState_ExpireInWeek.Translate();
                    uiData.DataDetail = StreamEditor.SelectIcon(885);
                    break;
            }
            return uiData;
        }

        /// 시약의 잔여량 혹은 잔여 측정 횟수 계산. 별도로 예외 처리 혹은 범위 지정은 되어있지 않음
        internal static int[] GetRemainingUsage(Reagent[] reagents, ReagentUsageTypes usageType)
        {
            // Single throws unless exactly one reagent of each of the three types is passed.
            var diluent = reagents.Single(r => r.ContainerType == ReagentContainerTypes.Diluent);
            var clean = reagents.Single(r => r.ContainerType == ReagentContainerTypes.Cleaner);
            var lyse = reagents.Single(r => r.ContainerType == ReagentContainerTypes.Lyse);

            // The per-measurement volume is an enum value whose name is built from usageType.
            // Enum.Parse throws if no such name exists.
            var divDil = (int)Enum.Parse(typeof(ReagentUsages), string.Format(StreamEditor.SelectIcon(22986), usageType.ToString()));
            var divCle = (int)Enum.Parse(typeof(ReagentUsages), string.Format(StreamEditor.SelectIcon(23013), usageType.ToString()));
            var divLys = (int)Enum.Parse(typeof(ReagentUsages), string.Format(StreamEditor.SelectIcon(23036), usageType.ToString()));

            // Remaining volume divided by the per-measurement volume gives measurements left,
            // never below zero. A non-positive divisor gives 0. For example, 20000 minus 5000
            // used, divided by 30, gives 500.
            var contDil = divDil > 0 ? Math.Max(diluent.Volume - diluent.UsedVolume, 0) / divDil : 0;
            var contCle = divCle > 0 ? Math.Max(clean.Volume - clean.UsedVolume, 0) / divCle : 0;
            var contLys = divLys > 0 ? Math.Max(lyse.Volume - lyse.UsedVolume, 0) / divLys : 0;

            // At or above a threshold, the count is rounded down to a multiple of a step. With
            // step 10, 503 becomes 500.
            contDil = contDil < ProcessManager.PublishConfig(62280) ? contDil : contDil - contDil % ProcessManager.PublishConfig(62284);
            contCle = contCle < ProcessManager.PublishConfig(62288) ? contCle : contCle - contCle % ProcessManager.PublishConfig(62292);
            contLys = contLys < ProcessManager.PublishConfig(62296) ? contLys : contLys - contLys % ProcessManager.PublishConfig(62300);

            // Percentage of volume left: 5000 used of 20000 is 75.0, truncated to int below. A
            // Volume of 0 is not guarded.
            var parcentageDil = (diluent.Volume - diluent.UsedVolume) * 100.0 / diluent.Volume;
            var parcentageCle = (clean.Volume - clean.UsedVolume) * 100.0 / clean.Volume;
            var parcentageLys = (lyse.Volume - lyse.UsedVolume) * 100.0 / lyse.Volume;

            var result = new int[6];
            result[0] = contDil;
            // Result order is diluent, lyse, cleaner, not the order in which the reagents were
            // read.
            result[1] = contLys;
            result[2] = contCle;

            result[3] = (int)parcentageDil;
            result[4] = (int)parcentageLys;
            result[5] = (int)parcentageCle;
            return result;
        }

        #region FRACAS용 Cycle

        /// 일반 시약 통합 통계의 기간을 다음으로 변경
        public static void SetNextReagentConsumption()
        {
            // Cycles None, OneMonth, ThreeMonth, then back to None.
            switch (consumptionPeriod)
            {
                case ReagentConsumptionPeriods.None:
                    consumptionPeriod = ReagentConsumptionPeriods.OneMonth;
                    break;
                case ReagentConsumptionPeriods.OneMonth:
                    consumptionPeriod = ReagentConsumptionPeriods.ThreeMonth;
                    break;
                case ReagentConsumptionPeriods.ThreeMonth:
                    consumptionPeriod = ReagentConsumptionPeriods.None;
                    break;
                default:
                    break;
            }
        }

        /// 일반 시약 통합 통계의 기간을 이전으로 변경
        public static void SetPreviousReagentConsumption()
        {
            // Cycles the same periods in reverse order.
            switch (consumptionPeriod)
            {
                case ReagentConsumptionPeriods.None:
                    consumptionPeriod = ReagentConsumptionPeriods.ThreeMonth;
                    break;
                case ReagentConsumptionPeriods.OneMonth:
                    consumptionPeriod = ReagentConsumptionPeriods.None;
                    break;
                case ReagentConsumptionPeriods.ThreeMonth:
                    consumptionPeriod = ReagentConsumptionPeriods.OneMonth;
                    break;
                default:
                    break;
            }
        }

        /// 일반 시약 통합 통계를 스택트 차트에 의하여 보여지게 하는 시스템에 사용하기 위한 문자열과 범례를 반환
        public static System.Tuple<string, string> GetReagentConsumptionToStackedChart(string lot)
        {   
            var lotScope = new ReagentLotScope();
            lotScope.Items = GetReagentsByLot(lot);

            var contRetur = string.Empty;
            var dataRetur = string.Empty;

            // finder is declared outside the loop. A part of an unlisted type reuses the previous
            // part's finder, so the break only triggers when the first such part comes before any
            // match.
            Func<Outcome, bool> finder = null;
            var usedAmounts = new List<string>();
            var contents = new List<string>();
            var contAmounts = new List<List<int>>();

            var partScope = new ReagentPartScope();
            partScope.LotScope = lotScope;
            // The index lives in partScope because the finder predicates read Items[Index] when
            // they run. The deferred queries must therefore be consumed before Index changes.
            for (partScope.Index = 0; partScope.Index < lotScope.Items.Length; partScope.Index++)
            {
                var dayScope = new ConsumptionDayScope();
                dayScope.PartScope = partScope;
                dayScope.LotScope = lotScope;

                var reagent = lotScope.Items[partScope.Index];
                var usageName = reagent.ContainerType.ToString();
                if (reagent.ContainerType == ReagentContainerTypes.Diluent)
                {
                    finder = partScope.IsDiluentOf;
                    // Diluent uses a different name for the usage lookup than its container type
                    // name.
                    usageName = StreamEditor.SelectIcon(23053);
                }
                else if (reagent.ContainerType == ReagentContainerTypes.Cleaner) finder = partScope.IsCleanerOf;
                else if (reagent.ContainerType == ReagentContainerTypes.Lyse) finder = partScope.IsLyseOf;

                if (finder == null) break;

                // 통합시킬 마지막 날
                dayScope.EndDate = DateTime.Now <= reagent.ExpirationDate ? DateTime.Now : reagent.ExpirationDate;
                if (dayScope.EndDate >= reagent.Date.AddDays(reagent.OpenStability)) dayScope.EndDate = reagent.Date.AddDays(reagent.OpenStability);

                // 시작 날짜 설정
                dayScope.StartDate = consumptionPeriod == ReagentConsumptionPeriods.None ? reagent.Date : consumptionPeriod == ReagentConsumptionPeriods.OneMonth ? dayScope.EndDate.AddMonths(-1) : dayScope.EndDate.AddMonths(-3);

                var endDay = new DeploymentInvoker<int, int, int>(dayScope.EndDate.Year, dayScope.EndDate.Month, dayScope.EndDate.Day);

                // 데이터 수집
                var byDay = Outcomes.Instance.GetItems().Where(dayScope.SearchLine).Where(finder).GroupBy(r => new DeploymentInvoker<int, int, int>(r.Date.Year, r.Date.Month, r.Date.Day));

                var dayOffset = 0;
                var index = dayScope.StartDate.AddDays(dayOffset++);
                dayScope.CurrentDay = new DeploymentInvoker<int, int, int>(index.Year, index.Month, index.Day);
                var contAmount = new List<int>();   // 들어갈 데이터용
                // The loop also runs on the end's calendar day, so a partial last day is included.
                // For a start at day 1 midnight and an end at day 3 afternoon, days 1, 2 and 3 are
                // counted.
                while (index < dayScope.EndDate || dayScope.CurrentDay.Equals(endDay))   // 날짜 소비
                {
                    var amount = byDay.FirstOrDefault(dayScope.IsCurrentDay);

                    int blankCount = amount == null ? 0 : amount.Count(r => r.SamplingMode == SamplingModes.RowBlank);
                    int changeCount = amount == null ? 0 : amount.Count(r => r.SamplingMode == SamplingModes.Change);
                    // Daily usage is blanks times the per-blank volume plus changes times the
                    // per-change volume. Both are enum values looked up by name.
                    contAmount.Add(blankCount * (int)Enum.Parse(typeof(ReagentUsages), string.Format(StreamEditor.SelectIcon(23072), usageName))
                        + changeCount * (int)Enum.Parse(typeof(ReagentUsages), string.Format(StreamEditor.SelectIcon(23115), usageName)));

                    // 범례는 첫 번째 시약으로만 작성
                    if (partScope.Index == 0)
                    {
                        if (dayScope.CurrentDay.d == 1)
                            contents.Add(dayScope.CurrentDay.d.ToString(StreamEditor.SelectIcon(3848)) + Environment.NewLine + index.ToString(StreamEditor.SelectIcon(23154)));
                        else if (dayScope.CurrentDay.d % ProcessManager.PublishConfig(62468) == 0 && dayScope.CurrentDay.d != ProcessManager.PublishConfig(62472))
                            contents.Add(dayScope.CurrentDay.d.ToString(StreamEditor.SelectIcon(3848)));
                        else contents.Add(StreamEditor.SelectIcon(803));
                    }

                    index = dayScope.StartDate.AddDays(dayOffset++);
                    dayScope.CurrentDay = new DeploymentInvoker<int, int, int>(index.Year, index.Month, index.Day);
                }
                contAmounts.Add(contAmount);
            }

            if (contAmounts.Count > 0)
            {
                // Totals are sized by the first part. Every part must have at least as many days,
                // or indexing fails.
                var totals = new int[contAmounts[0].Count];
                for (int part = 0; part < contAmounts.Count; part++)
                    for (int day = 0; day < contAmounts[0].Count; day++)
                        totals[day] += contAmounts[part][day];
                // The scale is the largest daily total summed over all parts.
                var maxAmount = totals.Length > 0 ? totals.Max() : 0;

                foreach (var amount in contAmounts)
                {
                    if (amount.Count > 0)
                        usedAmounts.Add(amount.Select(a => maxAmount == 0 ? StreamEditor.SelectIcon(875) : (a * ProcessManager.PublishConfig(92832) / maxAmount).ToString())
                            .Aggregate((a, b) => a + StreamEditor.SelectIcon(4769) + b));
                }
            }

            if (usedAmounts.Count > 0)
                contRetur = usedAmounts.Aggregate((a, b) => a + StreamEditor.SelectIcon(907) + b);
            if (contents.Count > 0)
                dataRetur = contents.Aggregate((a, b) => a + StreamEditor.SelectIcon(907) + b);

            return new System.Tuple<string, string>(contRetur, dataRetur);
        }

        #endregion
        #endregion

        public enum ReagentConsumptionPeriods { None, OneMonth, ThreeMonth }

        /// <summary>
        /// Holds the lot's reagents for the predicates, so they need no captured locals.
        /// </summary>
        private sealed class ReagentLotScope
        {
            public Reagent[] Items;
        }

        private sealed class ReagentPartScope
        {
            public ReagentLotScope LotScope;
            public int Index;

            /// <summary>
            /// These match an outcome to the reagent at the current Index by the stored reagent
            /// key.
            /// </summary>
            public bool IsDiluentOf(Outcome outcome) { return outcome.ReagentKey_Diluent == LotScope.Items[Index].ID; }

            public bool IsCleanerOf(Outcome outcome) { return outcome.ReagentKey_Cleaner == LotScope.Items[Index].ID; }

            public bool IsLyseOf(Outcome outcome) { return outcome.ReagentKey_Lyse == LotScope.Items[Index].ID; }
        }

        private sealed partial class ConsumptionDayScope
        {
            public ReagentPartScope PartScope;
            public ReagentLotScope LotScope;
            public DateTime EndDate;
            public DateTime StartDate;
            public DeploymentInvoker<int, int, int> CurrentDay;

            /// <summary>
            /// Matches a day group by year, month and day. The time of day is already dropped by
            /// the grouping key.
            /// </summary>
            public bool IsCurrentDay(IGrouping<DeploymentInvoker<int, int, int>, Outcome> group) { return group.Key.y == CurrentDay.y && group.Key.m == CurrentDay.m && group.Key.d == CurrentDay.d; }

            /// <summary>
            /// An outcome measured within the consumption period, StartDate to EndDate.
            /// </summary>
            public bool SearchLine(Outcome outcome) { return outcome.Date >= StartDate && outcome.Date <= EndDate; }
        }
    }
}
