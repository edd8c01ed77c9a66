namespace Braneza.Zenrilin.MainPanels
{
    using Braneza.Hephaestus.Data;
    using Braneza.Thalia.Globalization;
    using Braneza.Zenrilin.User_Interface;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public static partial class Options
    {
        // Delegates cached on first use by ListToolbox and PrintEditor.
        private static Func<MemberInfo, string> queryCache;
        private static Func<string, string, string> cancelMap;
        private static Func<LimitTypes, string> rootVersion;
        private static Func<string, string, string> parentId;
        // Delegates cached on first use by JoinMenu.
        private static Func<MemberInfo, string> childSyncObject;
        private static Func<MemberInfo, string> pathHandle;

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

        /// <summary>
        /// The name of a UI identifier, as JoinMenu collects it.
        /// </summary>
        private static string DeleteAssembly(MemberInfo member)
        {
            return member.Name;
        }

        /// <summary>
        /// The name of a UI variable, as JoinMenu collects it.
        /// </summary>
        private static string GenerateConfig(MemberInfo member)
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
        /// Collects, for JoinMenu, the UI's items per screen address: each CyclopsIdentifier
        /// attribute of a UI identifier or variable gives one entry under its Address, with the
        /// member's name, the item type, and the item's text (the translation, or the translation
        /// list joined by its separator; for a variable, the parameter it fills).
        /// </summary>
        private sealed class StoreService
        {
            public Dictionary<string, List<UIData>> sessionInitialized;

            public void SelectIcon(string name)
            {
                foreach (CyclopsIdentifierAttribute attribute in ((UIItemIDs)Enum.Parse(typeof(UIItemIDs), name)).GetCyclopsIdentifierAttributes())
                {
                    this.Add(attribute.Address, new UIData
                    {
                        DataMain = name,
                        DataSub = attribute.Type.ToString(),
                        DataDetail = attribute.TranslationList.Length > 0
                            ? string.Join(attribute.TranslationListSeparator, attribute.TranslationList.Select(text => text.Translate()).ToArray())
                            : attribute.Translation.Translate()
                    });
                }
            }

            public void PublishConfig(string name)
            {
                foreach (CyclopsIdentifierAttribute attribute in ((UIItemVariables)Enum.Parse(typeof(UIItemVariables), name)).GetCyclopsIdentifierAttributes())
                {
                    this.Add(attribute.Address, new UIData
                    {
                        DataMain = name,
                        DataSub = attribute.Type.ToString(),
                        DataDetail = attribute.Parameter
                    });
                }
            }

            private void Add(string address, UIData item)
            {
                if (!this.sessionInitialized.ContainsKey(address))
                    this.sessionInitialized.Add(address, new List<UIData>());

                this.sessionInitialized[address].Add(item);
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
