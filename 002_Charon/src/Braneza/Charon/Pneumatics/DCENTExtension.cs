/*
 * Reads attributes attached to enum members by reflection. It looks up the field named by the
 * value's ToString and reads that field's own LINAttribute or ReagentConsumptionAttribute
 * instances, not inherited ones. Any failure falls back to None, false or null instead of
 * throwing, including a value that matches no named member.
 */
namespace Braneza.Charon.Pneumatics
{
    using Braneza.Charon.Communication;
    using System;
    using System.Linq;

    public static class DCENTExtension
    {
        public static SerialPortTypes GetLINAttributeType(this Enum str)
        {
            Object[] attrs;
            try
            {
                // GetField returns null for a value that is no named member (a combined or cast
                // number), so the call throws and the catch returns None.
                attrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(LINAttribute), false);
                // Only the first LINAttribute is consulted, so if several are attached to one
                // member, the later ones are ignored.
                if (attrs.Length > 0)
                    return ((LINAttribute)attrs[0]).DCentType;
                else
                    return SerialPortTypes.None;
            }
            catch (Exception)
            {
                return SerialPortTypes.None;
            }
        }

        public static bool GetLINAttributeIsHidden(this Enum str)
        {
            Object[] attrs;
            try
            {
                attrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(LINAttribute), false);
                // A member with no LINAttribute counts as not hidden, the same answer as when the
                // lookup throws.
                if (attrs.Length > 0)
                    return ((LINAttribute)attrs[0]).IsHidden;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // this function gets a ReagentConsumption attribute for a certain Valve state
        public static ReagentConsumptionAttribute GetReagentConsumptionAttribute(this Enum str, int valveState)
        {
            Object[] attrs;
            try
            {
                attrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(ReagentConsumptionAttribute), false);
                // SingleOrDefault gives null when no attribute matches valveState: with attributes
                // for states 0 and 1, asking for 2 returns null. Two attributes with the same
                // ValveState make it throw, and the catch then also returns null.
                return attrs.Select(o => o as ReagentConsumptionAttribute)
                            .SingleOrDefault(o => o?.ValveState == valveState);
            }
            catch (Exception)
            {
                return null;
            }

        }
    }
}
