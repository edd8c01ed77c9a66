namespace Braneza.Zenrilin.MainPanels
{
    using Braneza.Hephaestus.Data;
    using Braneza.Thalia.Globalization;
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public static partial class Options
    {
        // Delegates cached on first use by ListToolbox and PrintEditor.
        private static Func<MemberInfo, string> queryCache;
        private static Func<string, string, string> cancelMap;
        private static Func<LimitTypes, string> rootVersion;
        private static Func<string, string, string> parentId;

        #region Choice lists of GetExterior, ListToolbox and PrintEditor
        /// <summary>
        /// The name of a language, as the exterior page lists it.
        /// </summary>
        private static string InsertComponent(Languages language)
        {
            return language.ToString();
        }

        /// <summary>
        /// The name of an enum member, as a choice list shows it.
        /// </summary>
        private static string UpdateOptions(MemberInfo member)
        {
            return member.Name;
        }

        private static string FindDirectory(MemberInfo member)
        {
            return member.Name;
        }

        private static string UnregisterPath(MemberInfo member)
        {
            return member.Name;
        }

        private static string DisableView(MemberInfo member)
        {
            return member.Name;
        }

        private static string FreeBitmap(MemberInfo member)
        {
            return member.Name;
        }

        private static string PublishLine(LimitTypes limitType)
        {
            return limitType.ToString();
        }

        /// <summary>
        /// Joins two choices with the resource separator; an empty side still leaves the separator
        /// in the result.
        /// </summary>
        private static string SearchPane(string left, string right)
        {
            return left + Properties.Resources.SEPARATOR + right;
        }

        private static string AttachServer(string left, string right)
        {
            return left + Properties.Resources.SEPARATOR + right;
        }

        private static string ProcessView(string left, string right)
        {
            return left + Properties.Resources.SEPARATOR + right;
        }

        private static string ResolvePath(string left, string right)
        {
            return left + Properties.Resources.SEPARATOR + right;
        }

        private static string EnablePackage(string left, string right)
        {
            return left + Properties.Resources.SEPARATOR + right;
        }

        private static string ReduceNetwork(string left, string right)
        {
            return left + Properties.Resources.SEPARATOR + right;
        }

        private static string EditView(string left, string right)
        {
            return left + Properties.Resources.SEPARATOR + right;
        }
        #endregion

        /// <summary>
        /// Checks the characters of a new setting value for SetOption: the flag stays set only
        /// while every character is white space, so after the last one it tells a blank value.
        /// </summary>
        private sealed class ActionConverter
        {
            public bool sessionInitialized;

            public void SelectIcon(char character)
            {
                if (!char.IsWhiteSpace(character))
                    this.sessionInitialized = false;
            }
        }

        /// <summary>
        /// Collects the names of the fluidics states whose flag is set.
        /// </summary>
        private sealed class WindowSettings
        {
            public List<string> sessionInitialized;

            public void SelectIcon(string name)
            {
                if (Options.ClearDisk((FluidicsState)Enum.Parse(typeof(FluidicsState), name)))
                    this.sessionInitialized.Add(name);
            }
        }

        /// <summary>
        /// Collects the names of the available limit types.
        /// </summary>
        private sealed class DialogSet
        {
            public List<string> sessionInitialized;

            public void SelectIcon(string name)
            {
                this.sessionInitialized.Add(name);
            }
        }
    }
}
