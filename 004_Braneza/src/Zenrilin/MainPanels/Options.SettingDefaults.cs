using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Braneza.Charon;
using Braneza.Hephaestus;
using Braneza.Hephaestus.Data;
using Braneza.Thalia;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.MainPanels;
using Microsoft.WindowsCE.Forms;
using OpenNETCF.Net;
using Braneza.Thalia.CYSAFEN;
namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Options
    {
        /// <summary>
        /// Resets every setting to its default by calling SetSetting once per setting with a
        /// setting name, a default value string and a setting type. The name and type are read from
        /// ProcessManager.PublishConfig, and the default value is built inline. The calls split
        /// into two groups. Everything down to the network and LIS server entries, plus the one
        /// branched entry after them, is always applied. The block under the userOnly check runs
        /// only when userOnly is false, so setting userOnly to true leaves those device-level
        /// entries untouched. The overwrite flag is passed through unchanged to every call. Whether
        /// an existing stored value is replaced or kept therefore depends only on how SetSetting
        /// reads that flag, and the flag is the same for every entry in one run.
        /// </summary>
        public static void SetSettingsToDefault(bool userOnly, bool overwrite)
        {
            // Each call reads two neighbouring PublishConfig keys, the lower for the setting name
            // and the one four higher for its type. For example, 66208 supplies the name and 66212
            // the type. A new entry has to keep this stride, or it would pair a name with the
            // wrong type.
            SetSetting((SettingNames)ProcessManager.PublishConfig(66208), StreamEditor.SelectIcon(8738), (SettingTypes)ProcessManager.PublishConfig(66212), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66216), StreamEditor.SelectIcon(25066), (SettingTypes)ProcessManager.PublishConfig(66220), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66224), StreamEditor.SelectIcon(25066), (SettingTypes)ProcessManager.PublishConfig(66228), overwrite);
            // This default is not a plain lookup. It is computed by
            // DeploymentResolver.UncheckSymbol from the current CYSAFEN value and the Unicode bytes of
            // a looked-up string. Encoding.Unicode produces UTF-16 little-endian, two bytes per
            // character, so a 5-character string gives 10 bytes. Because the result depends on
            // CYSAFEN.Current, it can differ between installations.
            SetSetting((SettingNames)ProcessManager.PublishConfig(66232), DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, System.Text.Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))), (SettingTypes)ProcessManager.PublishConfig(66236), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66240), StreamEditor.SelectIcon(25071), (SettingTypes)ProcessManager.PublishConfig(66244), overwrite);
            // Several entries default to an empty string instead of a looked-up value. These
            // settings start blank after a reset. How a blank is then read is left to the code
            // that consumes each setting.
            SetSetting((SettingNames)ProcessManager.PublishConfig(66248), "", (SettingTypes)ProcessManager.PublishConfig(66252), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66256), "", (SettingTypes)ProcessManager.PublishConfig(66260), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66264), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66268), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66272), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66276), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66280), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66284), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66288), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66292), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66296), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66300), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66304), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66308), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66312), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66316), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66320), StreamEditor.SelectIcon(25078), (SettingTypes)ProcessManager.PublishConfig(66324), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66328), StreamEditor.SelectIcon(25087), (SettingTypes)ProcessManager.PublishConfig(66332), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66336), StreamEditor.SelectIcon(25094), (SettingTypes)ProcessManager.PublishConfig(66340), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66344), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66348), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66352), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66356), overwrite);
            // From here on, enum-typed settings store their default as the enum's ToString() form.
            // The int from PublishConfig is cast to the enum first. If that int matches a named
            // member, the stored text is the member name. If it does not, ToString() returns the
            // number as digits, so the stored value would no longer parse back as a name.
            SetSetting((SettingNames)ProcessManager.PublishConfig(66360), ((Languages)ProcessManager.PublishConfig(66364)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66368), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66372), ((Backgrounds)ProcessManager.PublishConfig(66376)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66380), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66384), ((StandbyTimes)ProcessManager.PublishConfig(66388)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66392), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66396), ((ScreensaverTimes)ProcessManager.PublishConfig(66400)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66404), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66408), "", (SettingTypes)ProcessManager.PublishConfig(66412), overwrite);
            // The seven unit settings each take their own default through separate PublishConfig
            // keys, even though all of them are cast to the same Units enum. The units can
            // therefore default to different members, and each one has to be kept on its own key.
            SetSetting((SettingNames)ProcessManager.PublishConfig(66416), ((Units)ProcessManager.PublishConfig(66420)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66424), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66428), ((Units)ProcessManager.PublishConfig(66432)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66436), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66440), ((Units)ProcessManager.PublishConfig(66444)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66448), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66452), ((Units)ProcessManager.PublishConfig(66456)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66460), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66464), ((Units)ProcessManager.PublishConfig(66468)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66472), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66476), ((Units)ProcessManager.PublishConfig(66480)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66484), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66488), ((Units)ProcessManager.PublishConfig(66492)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66496), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66500), StreamEditor.SelectIcon(8323), (SettingTypes)ProcessManager.PublishConfig(66504), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66508), StreamEditor.SelectIcon(25099), (SettingTypes)ProcessManager.PublishConfig(66512), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66516), StreamEditor.SelectIcon(25106), (SettingTypes)ProcessManager.PublishConfig(66520), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66524), "", (SettingTypes)ProcessManager.PublishConfig(66528), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66532), "", (SettingTypes)ProcessManager.PublishConfig(66536), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66540), "", (SettingTypes)ProcessManager.PublishConfig(66544), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66548), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66552), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66556), "", (SettingTypes)ProcessManager.PublishConfig(66560), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66564), StreamEditor.SelectIcon(8738), (SettingTypes)ProcessManager.PublishConfig(66568), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66572), StreamEditor.SelectIcon(8738), (SettingTypes)ProcessManager.PublishConfig(66576), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66580), StreamEditor.SelectIcon(8738), (SettingTypes)ProcessManager.PublishConfig(66584), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66588), StreamEditor.SelectIcon(9104), (SettingTypes)ProcessManager.PublishConfig(66592), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66596), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66600), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66604), ((PrintoutHeaderAlignments)ProcessManager.PublishConfig(66608)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66612), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66616), ((SoundVolumes)ProcessManager.PublishConfig(66620)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66624), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66628), ((QCParameters)ProcessManager.PublishConfig(66632)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66636), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66640), StreamEditor.SelectIcon(4670), (SettingTypes)ProcessManager.PublishConfig(66644), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66648), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66652), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66656), StreamEditor.SelectIcon(25121), (SettingTypes)ProcessManager.PublishConfig(66660), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66664), StreamEditor.SelectIcon(25152), (SettingTypes)ProcessManager.PublishConfig(66668), overwrite);
            // string.Empty and "" are the same value, so this entry is blank like the others that
            // use "".
            SetSetting((SettingNames)ProcessManager.PublishConfig(66672), string.Empty, (SettingTypes)ProcessManager.PublishConfig(66676), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66680), StreamEditor.SelectIcon(25152), (SettingTypes)ProcessManager.PublishConfig(66684), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66688), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66692), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66696), "", (SettingTypes)ProcessManager.PublishConfig(66700), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66704), "", (SettingTypes)ProcessManager.PublishConfig(66708), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66712), ((HL7MessageVersions)ProcessManager.PublishConfig(66716)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66720), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66724), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66728), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66732), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66736), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66740), "", (SettingTypes)ProcessManager.PublishConfig(66744), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66748), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66752), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66756), StreamEditor.SelectIcon(25163), (SettingTypes)ProcessManager.PublishConfig(66760), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66764), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66768), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66772), ((AutoRinseFrequencies)ProcessManager.PublishConfig(66776)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66780), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66784), ((AutoFastblankFrequencies)ProcessManager.PublishConfig(66788)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66792), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66796), ((ClosedCleanCycles)ProcessManager.PublishConfig(66800)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66804), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66808), ((OpenCleanCycles)ProcessManager.PublishConfig(66812)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66816), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66820), ((ClosedCleanFrequencies)ProcessManager.PublishConfig(66824)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66828), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66832), ((OpenCleanFrequencies)ProcessManager.PublishConfig(66836)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66840), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66844), ((DiagnosticalInformationFrequencies)ProcessManager.PublishConfig(66848)).ToString(), (SettingTypes)ProcessManager.PublishConfig(66852), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66856), "", (SettingTypes)ProcessManager.PublishConfig(66860), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66864), StreamEditor.SelectIcon(9167), (SettingTypes)ProcessManager.PublishConfig(66868), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66872), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66876), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66880), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66884), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66888), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66892), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66896), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66900), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66904), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66908), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66912), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66916), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66920), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(66924), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66928), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(66932), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66936), "", (SettingTypes)ProcessManager.PublishConfig(66940), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66944), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(66948), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66952), StreamEditor.SelectIcon(25066), (SettingTypes)ProcessManager.PublishConfig(66956), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66960), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66964), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66968), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66972), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66976), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66980), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66984), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66988), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(66992), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(66996), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67000), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67004), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67008), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67012), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67016), StreamEditor.SelectIcon(8601), (SettingTypes)ProcessManager.PublishConfig(67020), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67024), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67028), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67032), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67036), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67040), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67044), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67048), StreamEditor.SelectIcon(8601), (SettingTypes)ProcessManager.PublishConfig(67052), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67056), ((EnergySavings)ProcessManager.PublishConfig(67060)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67064), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67068), ((DisplayEnergySavings)ProcessManager.PublishConfig(67072)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67076), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67080), ((LISMessageVersions)ProcessManager.PublishConfig(67084)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67088), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67092), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67096), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67100), StreamEditor.SelectIcon(25190), (SettingTypes)ProcessManager.PublishConfig(67104), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67108), ((KeyboardTypes)ProcessManager.PublishConfig(67112)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67116), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67120), ((MenuFormats)ProcessManager.PublishConfig(67124)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67128), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67132), ((DateFormats)ProcessManager.PublishConfig(67136)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67140), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67144), ((TimeFormats)ProcessManager.PublishConfig(67148)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67152), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67156), ((LimitTypes)ProcessManager.PublishConfig(67160)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67164), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67168), "", (SettingTypes)ProcessManager.PublishConfig(67172), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67176), StreamEditor.SelectIcon(25199), (SettingTypes)ProcessManager.PublishConfig(67180), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67184), ((PrinterLanguages)ProcessManager.PublishConfig(67188)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67192), overwrite);
            // This default is built by reflection. The code takes the member names of the type
            // whose handle DirectoryQueue.EnableReference returns, selected by the BindingFlags
            // that PublishConfig supplies. It joins those names with Environment.NewLine and
            // passes the resulting text, together with a looked-up string, to
            // PaneEventArgs.EnableReference. For example, members A, B and C give the text "A",
            // newline, "B", newline, "C". Aggregate without a seed throws
            // InvalidOperationException when the sequence is empty, so the flags must match at
            // least one member. Renaming, adding or removing members of that type changes the
            // stored default.
            SetSetting((SettingNames)ProcessManager.PublishConfig(67196), PaneEventArgs.EnableReference(Type.GetTypeFromHandle(DirectoryQueue.EnableReference()).GetMembers((BindingFlags)ProcessManager.PublishConfig(67200)).ToList().Select((MemberInfo field) => field.Name).Aggregate((string arg1, string arg2) => arg1 + Environment.NewLine + arg2), StreamEditor.SelectIcon(15309)), (SettingTypes)ProcessManager.PublishConfig(67204), overwrite);
            // This uses the same reflection pattern, here over the type given by
            // ImageLoader.EnableReference, with its own BindingFlags key. The same rule applies:
            // if no member matches, Aggregate throws and the reset stops at this point.
            SetSetting((SettingNames)ProcessManager.PublishConfig(67208), PaneEventArgs.EnableReference(Type.GetTypeFromHandle(ImageLoader.EnableReference()).GetMembers((BindingFlags)ProcessManager.PublishConfig(67212)).ToList().Select((MemberInfo field) => field.Name).Aggregate((string arg1, string arg2) => arg1 + Environment.NewLine + arg2), StreamEditor.SelectIcon(15309)), (SettingTypes)ProcessManager.PublishConfig(67216), overwrite);
            // This is the same reflection pattern again, over the type given by
            // QueueSettings.EnableReference. The same empty-sequence failure applies.
            SetSetting((SettingNames)ProcessManager.PublishConfig(67220), PaneEventArgs.EnableReference(Type.GetTypeFromHandle(QueueSettings.EnableReference()).GetMembers((BindingFlags)ProcessManager.PublishConfig(67224)).ToList().Select((MemberInfo field) => field.Name).Aggregate((string arg1, string arg2) => arg1 + Environment.NewLine + arg2), StreamEditor.SelectIcon(15309)), (SettingTypes)ProcessManager.PublishConfig(67228), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67232), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67236), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67240), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67244), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67248), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67252), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67256), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67260), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67264), ((PrintoutFormats)ProcessManager.PublishConfig(67268)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67272), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67276), StreamEditor.SelectIcon(25208), (SettingTypes)ProcessManager.PublishConfig(67280), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67284), StreamEditor.SelectIcon(25237), (SettingTypes)ProcessManager.PublishConfig(67288), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67292), ((EmailServerSecurities)ProcessManager.PublishConfig(67296)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67300), overwrite);
            // These four settings all use PrimaryNetworkTypes, but each reads its default from its
            // own key, so their defaults do not have to be equal.
            SetSetting((SettingNames)ProcessManager.PublishConfig(67304), ((PrimaryNetworkTypes)ProcessManager.PublishConfig(67308)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67312), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67316), ((PrimaryNetworkTypes)ProcessManager.PublishConfig(67320)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67324), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67328), ((PrimaryNetworkTypes)ProcessManager.PublishConfig(67332)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67336), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67340), ((PrimaryNetworkTypes)ProcessManager.PublishConfig(67344)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67348), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67352), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67356), overwrite);
            SetSetting((SettingNames)ProcessManager.PublishConfig(67360), ((LISServerTypes)ProcessManager.PublishConfig(67364)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67368), overwrite);
            // This setting's default depends on the current CYSAFEN value. Both branches write the
            // same setting name key, 67372, and the same type key, 67388. Only the MenuFormats
            // default changes: key 67384 is used when CYSAFEN.Current, cast to int, equals the value
            // at 67376, and key 67380 is used otherwise. The name key for this entry, 67372, sits
            // below the comparison value at 67376. This breaks the usual stride of name, then type
            // four higher, so a new key must not be fitted into this range without checking the
            // layout.
            if ((int)Braneza.Thalia.CYSAFEN.CYSAFEN.Current == ProcessManager.PublishConfig(67376))
            {
                SetSetting((SettingNames)ProcessManager.PublishConfig(67372), ((MenuFormats)ProcessManager.PublishConfig(67384)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67388), overwrite);
            }
            else
            {
                SetSetting((SettingNames)ProcessManager.PublishConfig(67372), ((MenuFormats)ProcessManager.PublishConfig(67380)).ToString(), (SettingTypes)ProcessManager.PublishConfig(67388), overwrite);
            }
            // The settings in this block are reset only for a full reset. When userOnly is true
            // they keep their current values, whatever overwrite says.
            if (!userOnly)
            {
                // The device-level entries keep the same stride, with the name key followed four
                // higher by the type key, continuing from 67392.
                SetSetting((SettingNames)ProcessManager.PublishConfig(67392), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67396), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67400), StreamEditor.SelectIcon(2650), (SettingTypes)ProcessManager.PublishConfig(67404), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67408), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67412), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67416), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67420), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67424), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67428), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67432), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67436), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67440), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67444), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67448), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67452), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67456), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67460), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67464), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67468), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67472), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67476), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67480), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67484), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67488), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67492), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67496), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67500), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67504), StreamEditor.SelectIcon(25244), (SettingTypes)ProcessManager.PublishConfig(67508), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67512), StreamEditor.SelectIcon(25251), (SettingTypes)ProcessManager.PublishConfig(67516), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67520), StreamEditor.SelectIcon(25258), (SettingTypes)ProcessManager.PublishConfig(67524), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67528), StreamEditor.SelectIcon(8875), (SettingTypes)ProcessManager.PublishConfig(67532), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67536), StreamEditor.SelectIcon(25265), (SettingTypes)ProcessManager.PublishConfig(67540), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67544), StreamEditor.SelectIcon(33), (SettingTypes)ProcessManager.PublishConfig(67548), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67552), StreamEditor.SelectIcon(33), (SettingTypes)ProcessManager.PublishConfig(67556), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67560), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67564), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67568), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67572), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67576), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67580), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67584), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67588), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67592), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67596), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67600), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67604), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67608), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67612), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67616), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67620), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67624), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67628), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67632), StreamEditor.SelectIcon(8598), (SettingTypes)ProcessManager.PublishConfig(67636), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67640), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67644), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67648), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67652), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67656), StreamEditor.SelectIcon(8598), (SettingTypes)ProcessManager.PublishConfig(67660), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67664), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67668), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67672), StreamEditor.SelectIcon(8532), (SettingTypes)ProcessManager.PublishConfig(67676), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67680), StreamEditor.SelectIcon(25272), (SettingTypes)ProcessManager.PublishConfig(67684), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67688), StreamEditor.SelectIcon(25281), (SettingTypes)ProcessManager.PublishConfig(67692), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67696), StreamEditor.SelectIcon(25288), (SettingTypes)ProcessManager.PublishConfig(67700), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67704), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67708), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67712), StreamEditor.SelectIcon(3848), (SettingTypes)ProcessManager.PublishConfig(67716), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67720), "", (SettingTypes)ProcessManager.PublishConfig(67724), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67728), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67732), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67736), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67740), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67744), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67748), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67752), StreamEditor.SelectIcon(25293), (SettingTypes)ProcessManager.PublishConfig(67756), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67760), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67764), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67768), StreamEditor.SelectIcon(1066), (SettingTypes)ProcessManager.PublishConfig(67772), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67776), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67780), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67784), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67788), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67792), StreamEditor.SelectIcon(2650), (SettingTypes)ProcessManager.PublishConfig(67796), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67800), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67804), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67808), StreamEditor.SelectIcon(2650), (SettingTypes)ProcessManager.PublishConfig(67812), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67816), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67820), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67824), StreamEditor.SelectIcon(2650), (SettingTypes)ProcessManager.PublishConfig(67828), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67832), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67836), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67840), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67844), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67848), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67852), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67856), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67860), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67864), StreamEditor.SelectIcon(8789), (SettingTypes)ProcessManager.PublishConfig(67868), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67872), StreamEditor.SelectIcon(8738), (SettingTypes)ProcessManager.PublishConfig(67876), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67880), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67884), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67888), StreamEditor.SelectIcon(2650), (SettingTypes)ProcessManager.PublishConfig(67892), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67896), StreamEditor.SelectIcon(25272), (SettingTypes)ProcessManager.PublishConfig(67900), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67904), StreamEditor.SelectIcon(25304), (SettingTypes)ProcessManager.PublishConfig(67908), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67912), StreamEditor.SelectIcon(25313), (SettingTypes)ProcessManager.PublishConfig(67916), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67920), StreamEditor.SelectIcon(25318), (SettingTypes)ProcessManager.PublishConfig(67924), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67928), StreamEditor.SelectIcon(25327), (SettingTypes)ProcessManager.PublishConfig(67932), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67936), StreamEditor.SelectIcon(25336), (SettingTypes)ProcessManager.PublishConfig(67940), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67944), StreamEditor.SelectIcon(25272), (SettingTypes)ProcessManager.PublishConfig(67948), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67952), StreamEditor.SelectIcon(25345), (SettingTypes)ProcessManager.PublishConfig(67956), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67960), StreamEditor.SelectIcon(25354), (SettingTypes)ProcessManager.PublishConfig(67964), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67968), StreamEditor.SelectIcon(885), (SettingTypes)ProcessManager.PublishConfig(67972), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67976), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67980), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67984), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67988), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(67992), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(67996), overwrite);
                // The needle-cleaning count and frequency are enum-typed like the cleaning
                // settings above. They are stored by ToString(), so an unnamed value would be
                // stored as digits.
                SetSetting((SettingNames)ProcessManager.PublishConfig(68000), ((NeedleCleaningCounts)ProcessManager.PublishConfig(68004)).ToString(), (SettingTypes)ProcessManager.PublishConfig(68008), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(68012), ((NeedleCleaningFrequencies)ProcessManager.PublishConfig(68016)).ToString(), (SettingTypes)ProcessManager.PublishConfig(68020), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(68024), StreamEditor.SelectIcon(25363), (SettingTypes)ProcessManager.PublishConfig(68028), overwrite);
                SetSetting((SettingNames)ProcessManager.PublishConfig(68032), StreamEditor.SelectIcon(875), (SettingTypes)ProcessManager.PublishConfig(68036), overwrite);
            }
        }
    }
}
