using System;
using System.Collections.Generic;
using System.Linq;

using Braneza.Zenrilin;
using Braneza.Hephaestus.Data;
using Braneza.Thalia;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using System.Drawing.Imaging;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Options
    {
        internal static void SearchDeployment()
        {
            try
            {
                // The user's last human limit is the source for every profile. If none is
                // returned, the first field copy throws, and the catch turns that into a warning.
                Limit baseLimit = Limits.Instance.GetLastByType(LimitTypes.Human);
                List<LimitTypes> limitTypes = Limits.GetAvailableLimitTypes(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, true);

                // Only types that are both available for the current device and in this fixed list
                // of six are updated; any other available type is left unchanged.
                foreach (var limitType in limitTypes.Intersect(new List<LimitTypes> { LimitTypes.Human, LimitTypes.Dog, LimitTypes.Cat, LimitTypes.Horse, LimitTypes.Male, LimitTypes.Female }))
                {
                    Limit limit;
                    switch (limitType)
                    {
                        case LimitTypes.Blank:
                            limit = Limits.BlankDefault;
                            break;
                        case LimitTypes.Human:
                            limit = Limits.HumanDefault;
                            break;
                        case LimitTypes.Control:
                            limit = Limits.ControlDefault;
                            break;
                        case LimitTypes.Male:
                            limit = Limits.MaleDefault;
                            break;
                        case LimitTypes.Female:
                            limit = Limits.FemaleDefault;
                            break;
                        case LimitTypes.LT4:
                            limit = Limits.LT4Default;
                            break;
                        case LimitTypes.LT7:
                            limit = Limits.LT7Default;
                            break;
                        case LimitTypes.LT8:
                            limit = Limits.LT8Default;
                            break;
                        case LimitTypes.Dog:
                            limit = Limits.DogDefault;
                            break;
                        case LimitTypes.Cat:
                            limit = Limits.CatDefault;
                            break;
                        case LimitTypes.Horse:
                            limit = Limits.HorseDefault;
                            break;
                        case LimitTypes.Foal:
                            limit = Limits.FoalDefault;
                            break;
                        case LimitTypes.Camel:
                            limit = Limits.CamelDefault;
                            break;
                        case LimitTypes.Guinea_Pig:
                            limit = Limits.GuineaPigDefault;
                            break;
                        case LimitTypes.Rabbit:
                            limit = Limits.RabbitDefault;
                            break;
                        case LimitTypes.Mouse_RUO:
                            limit = Limits.MouseDefault;
                            break;
                        case LimitTypes.Rat_RUO:
                            limit = Limits.RatDefault;
                            break;
                        default:
                            throw new Exception("Invalid LimitType: " + limitType);
                    }
                    // Only these reference fields are copied from the base limit. All other fields
                    // keep the default profile's own values, so each profile stays specific to its
                    // sample type.
                    limit.A15 = baseLimit.A15;
                    limit.B15 = baseLimit.B15;
                    limit.A17 = baseLimit.A17;
                    limit.B17 = baseLimit.B17;
                    limit.A23 = baseLimit.A23;
                    limit.B23 = baseLimit.B23;
                    limit.A27 = baseLimit.A27;
                    limit.A26 = baseLimit.A26;
                    limit.B26 = baseLimit.B26;
                    limit.A1 = baseLimit.A1;
                    limit.B1 = baseLimit.B1;
                    limit.Date = DateTime.Now;
                    // Each profile is saved on its own. If one fails, the loop stops and the
                    // profiles already saved stay changed.
                    var save = Limits.Instance.Save(limit);
                }
            }
            catch (Exception ex)
            {
                HintView view = new HintView();
                view.Type = HintType.WARNING;
                view.Header = LogTypes.Error;
                view.DataToTranslate = Strings.LBL_ExceptionCaught;
                view.Data = ex + Environment.NewLine + ex.StackTrace;
                view.IsTechnocratic = true;
                MainPage.SendHint(view);
            }
        }

        public enum RecommendedCleanings
        {
            [IntegerAttribute(5)]
            [Translate(Strings.LBL_Rbc)]
            RBC_CONTAMINATION = 0,

            [IntegerAttribute(3)]
            [Translate(Strings.LBL_Wbc)]
            WBC_CONTAMINATION = 1
        }

        /// <summary>
        /// Each state is a separate bit (0x80 is 128, 0x200 is 512), so several states can be
        /// combined into one value with bitwise OR and tested with AND.
        /// </summary>
        public enum FluidicsState
        {
            INJECTOR_ONTOP = 1,
            DUMMY1 = 2,
            DUMMY2 = 4,
            CLEANER = 8,
            DILUENT = 16,
            LYSE = 32,
            DUMMY3 = 64,
            STARTUP_INIT = 0x80,
            BLANKOK = 0x100,
            INIT = 0x200,
            WASHNEEDLE = 0x400
        }

    }

    public static class OptionsExtension
    {
        /// <summary>
        /// This returns the value of the IntegerAttribute on an enum member, for example 5 for
        /// RecommendedCleanings.RBC_CONTAMINATION.
        /// </summary>
        public static int GetIntegerAttribute(this Enum str)
        {
            try
            {
                var attrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(IntegerAttribute), false);

                if (((IntegerAttribute[])attrs).Length > 0)
                    return ((IntegerAttribute[])attrs)[0].Value;
            }
            catch (Exception)
            {
            }
            // This returns 0 when the member has no IntegerAttribute. It also returns 0 when the
            // lookup throws, such as for a value that is not a named member, because the field
            // lookup then yields null.
            return 0;
        }
    }

    /// <summary>
    /// An integer carried by an enum member, read with GetIntegerAttribute; for the recommended
    /// cleanings it is the counter limit of the cleaning.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class IntegerAttribute : Attribute
    {
        public IntegerAttribute(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }
    }

}
