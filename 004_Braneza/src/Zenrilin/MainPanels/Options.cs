using System;
using System.IO;
using Braneza.Hephaestus.Data;
using Braneza.Hermes.IO;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.External_Interfaces;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Options
    {
        private static bool sessionInitialized = false;

        public static LimitTypes CurrentNormalRange
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this also drives the LIS link, but only while the LISEnabled setting is present
        /// and exactly "True"; otherwise only the flag changes.
        /// </summary>
        public static bool NetworkIsConnected
        {
            get
            {
                return sessionInitialized;
            }
            set
            {
                sessionInitialized = value;

                if (Settings.Instance[SettingNames.ASTMServerActive] != null
                    && Settings.Instance[SettingNames.ASTMServerActive].Value == "True")
                {
                    // The flag is stored before this branch, so the getter already reflects the
                    // new value when LIS is called.
                    if (sessionInitialized == false)
                    {
                        LIS.EditStore();
                    }

                    else
                    {
                        LIS.StartListening();
                    }
                }
            }
        }

        private static void ConnectStub(Limit limit)
        {
            // Only the last stored limit of the same type is considered.
            Limit LastLimit = Limits.Instance.GetLastByType(limit.Type);

            // If it's a new limit.
            if (LastLimit == null)
                Limits.Instance.Save(limit);
            else if (LastLimit.Name != "")
            {
                LastLimit.Name = limit.Name;
                Limits.Instance.Modify(LastLimit);
            }
        }

        public static void CopyProfileSettingsFromUSB()
        {
            // Target is the Profile folder beside the running executable.
            DirectoryInfo Target = new DirectoryInfo(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName)
                                                   + "\\Profile");
            // Fixed removable-storage path; a missing folder raises DirectoryNotFoundException
            // before any copying.
            DirectoryInfo Source = new DirectoryInfo(@"\Hard Disk\Profile");

            if (!Source.Exists)
                throw new DirectoryNotFoundException();

            IO.CopyDirectory(Source.FullName, Target.FullName);
        }
    }
}
