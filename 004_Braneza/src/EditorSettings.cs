using Braneza.Hephaestus.Data;
using Braneza;
using Braneza.Thalia.Globalization;
using System;
using System.Diagnostics;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;

namespace Braneza
{
    /// <summary>
    /// Plays notification sounds and writes the volume settings to the registry. Failures are
    /// logged and never propagate to the caller.
    /// </summary>
    internal static class EditorSettings
    {
        [DllImport("coredll.dll", EntryPoint = "waveOutGetVolume")]
        private static extern int WaveOutGetVolume(IntPtr device, out uint volume);

        [DllImport("coredll.dll", EntryPoint = "waveOutSetVolume")]
        private static extern int WaveOutSetVolume(IntPtr device, uint volume);

        [DllImport("coredll.dll", EntryPoint = "AudioUpdateFromRegistry", SetLastError = true)]
        private static extern void AudioUpdateFromRegistry();

        /// <summary>
        /// This shared player also serves as the lock, so single and looping playback never overlap
        /// on it.
        /// </summary>
        private static SoundPlayer player = new SoundPlayer();
        /// <summary>
        /// Keeps the repeat loop in PathEventArgs.Run going while true. Clearing it stops the loop
        /// after the current sound finishes.
        /// </summary>
        public static bool nextPath = NetworkInfo.CloneGroup(6576) != 0;

        static EditorSettings()
        {
        }

        public enum WindowSite
        {
            activeVariable = 0,
            nextPath = 1,
            lastNode = 2
        }

        /// <summary>
        /// Plays the sound for the given kind once, without waiting for it to finish.
        /// </summary>
        public static void GenerateMenu(WindowSite sound)
        {
            try
            {
                lock (EditorSettings.player)
                {
                    String soundPath = string.Empty;
                    switch (sound)
                    {
                        case WindowSite.activeVariable:
                            soundPath = Activity.ExtractIcon(3465);
                            break;

                        case WindowSite.nextPath:
                            soundPath = Activity.ExtractIcon(3566);
                            break;

                        case WindowSite.lastNode:
                            soundPath = Activity.ExtractIcon(3675);
                            break;
                    }

                    // When the comparison matches, this returns silently, so an unknown kind or a
                    // missing path plays nothing.
                    if ((String.IsNullOrEmpty(soundPath) ? 1 : 0) != NetworkInfo.CloneGroup(6476))
                        return;

                    EditorSettings.player.SoundLocation = soundPath;
                    EditorSettings.player.Play();
                }
            }
            catch (Exception e)
            {
                Logs logs = Logs.Instance;
                logs.Save(new Log
                {
                    Type = (LogTypes)NetworkInfo.CloneGroup(6480),
                    DataToTranslate = (Strings)NetworkInfo.CloneGroup(6484),
                    Data = e.Message,
                    Level = (LogLevels)NetworkInfo.CloneGroup(6488),
                });
            }
        }

        /// <summary>
        /// Writes three volume values to the registry, applies the first one to the wave device,
        /// and asks the audio system to reload from the registry. An unrecognised level falls into
        /// the Loud values.
        /// </summary>
        public static void AllocateMethod(SoundVolumes volume, Boolean restart)
        {
            try
            {
                var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Activity.ExtractIcon(3794), NetworkInfo.CloneGroup(6492) != 0);
                if (key != ResourceSerializer.activeVariable)
                {
                    uint firstVolume = (uint)NetworkInfo.CloneGroup(6496);
                    uint secondVolume = (uint)NetworkInfo.CloneGroup(6500);
                    uint thirdVolume = (uint)NetworkInfo.CloneGroup(6504);

                    switch (volume)
                    {
                        case SoundVolumes.Muted:
                            firstVolume = (uint)NetworkInfo.CloneGroup(6508);
                            secondVolume = (uint)NetworkInfo.CloneGroup(6512);
                            thirdVolume = (uint)NetworkInfo.CloneGroup(6516);
                            break;

                        case SoundVolumes.Quiet:
                            firstVolume = (uint)NetworkInfo.CloneGroup(6520);
                            secondVolume = (uint)NetworkInfo.CloneGroup(6524);
                            thirdVolume = (uint)NetworkInfo.CloneGroup(6528);
                            break;

                        case SoundVolumes.Loud:
                        default:
                            firstVolume = (uint)NetworkInfo.CloneGroup(6532);
                            secondVolume = (uint)NetworkInfo.CloneGroup(6536);
                            thirdVolume = (uint)NetworkInfo.CloneGroup(6540);
                            break;
                    }

                    key.SetValue(Activity.ExtractIcon(3833), unchecked((int)firstVolume), Microsoft.Win32.RegistryValueKind.DWord);
                    key.SetValue(Activity.ExtractIcon(3846), secondVolume, (Microsoft.Win32.RegistryValueKind)NetworkInfo.CloneGroup(6544));
                    key.SetValue(Activity.ExtractIcon(3859), thirdVolume, (Microsoft.Win32.RegistryValueKind)NetworkInfo.CloneGroup(6548));
                    // The key is closed before AudioUpdateFromRegistry runs, so the reload sees
                    // the written values.
                    key.Close();

                    // A device call that fails turns into an exception, which the catch below
                    // logs. The reload and the restart are then skipped.
                    if ((WaveOutSetVolume(IntPtr.Zero, firstVolume) > NetworkInfo.CloneGroup(6552) ? 1 : 0) != NetworkInfo.CloneGroup(6556))
                        throw new Exception(Activity.ExtractIcon(3868));

                    AudioUpdateFromRegistry();

                    if ((restart ? 1 : 0) != NetworkInfo.CloneGroup(6560))
                    {
                        // Blocks the calling thread until the started program exits, so avoid
                        // calling this with a restart from the UI thread.
                        var process = Process.Start(Activity.ExtractIcon(3901), Activity.ExtractIcon(3922));

                        try
                        {
                            process.WaitForExit();
                        }
                        finally
                        {
                            if (process != NetworkManager.activeVariable)
                                process.Dispose();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logs logs = Logs.Instance;
                logs.Save(new Log
                {
                    Type = (LogTypes)NetworkInfo.CloneGroup(6564),
                    DataToTranslate = (Strings)NetworkInfo.CloneGroup(6568),
                    Data = e.Message,
                    Level = (LogLevels)NetworkInfo.CloneGroup(6572),
                });
            }
        }

        /// <summary>
        /// Starts playback on a new thread so the caller never waits. That thread keeps repeating
        /// while nextPath is true.
        /// </summary>
        public static void LoadEditor(WindowSite sound)
        {
            PathEventArgs runner = new PathEventArgs ();
            runner.sound = sound;
            // Resets the repeat flag before the thread starts, so any earlier request to stop does
            // not cancel this new loop, and a later one is kept.
            EditorSettings.nextPath = NetworkInfo.CloneGroup(64492) != 0;
            new Thread(runner.Run).Start();
        }

        /// <summary>
        /// Carries the sound kind onto the playback thread, because Thread takes a parameterless
        /// method here.
        /// </summary>
        sealed private class PathEventArgs
        {
            public WindowSite sound;

            public PathEventArgs()
            {
            }

            public void Run()
            {
                do
                {
                    try
                    {
                        lock (EditorSettings.player)
                        {
                            String soundPath = String.Empty;
                            switch (sound)
                            {
                                case WindowSite.activeVariable:
                                    soundPath = Activity.ExtractIcon(3465);
                                    break;

                                case WindowSite.nextPath:
                                    soundPath = Activity.ExtractIcon(3566);
                                    break;

                                case WindowSite.lastNode:
                                    soundPath = Activity.ExtractIcon(3675);
                                    break;
                            }

                            // Leaves the loop entirely when there is no playable path, which
                            // avoids spinning on an empty sound.
                            if ((string.IsNullOrEmpty(soundPath) ? 1 : 0) != NetworkInfo.CloneGroup(64496))
                                break;

                            EditorSettings.player.SoundLocation = soundPath;
                            // PlaySync holds the lock for the whole sound, so GenerateMenu waits
                            // until it ends. Each pass through the loop plays the sound once.
                            EditorSettings.player.PlaySync();
                        }
                    }
                    catch (Exception e)
                    {
                        // A failed play is logged and the loop ends, so a persistent error
                        // is logged once.
                        Logs logs = Logs.Instance;
                        logs.Save(new Log
                        {
                            Type = (LogTypes)NetworkInfo.CloneGroup(64500),
                            DataToTranslate = (Strings)NetworkInfo.CloneGroup(64504),
                            Data = e.Message,
                            Level = (LogLevels)NetworkInfo.CloneGroup(64508),
                        });
                        break;
                    }
                } while (EditorSettings.nextPath);
            }
        }
    }
}
