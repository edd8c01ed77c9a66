using System;
using System.Runtime.InteropServices;
using System.Media;
using System.Threading;

using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Microsoft.Win32;
using System.Diagnostics;

namespace Braneza
{
    /// <summary>
    /// Plays alarm sounds once or in a loop and applies volume presets; all playback goes through
    /// one shared SoundPlayer.
    /// </summary>
    static class ViewScope
    {
        private static SoundPlayer dtnPlayer;
        /// <summary>
        /// Loop flag for DialogAttribute.ResolvePane; the loop repeats while it stays true, so
        /// clearing it from another thread ends a looping sound after the current play finishes.
        /// </summary>
        public static bool intervalTimeNotSatisfied;

        [DllImport("coredll.dll")]
        private static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);

        [DllImport("coredll.dll")]
        private static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern void AudioUpdateFromRegistry();

        static ViewScope()
        {
            dtnPlayer = new SoundPlayer();

            // Initialised from configuration before any sound is played.
            intervalTimeNotSatisfied = PackageList.IncreaseConfig(1608) != 0;
        }

        /// <summary>
        /// uses supplied alarm id to clear any current playing sounds
        /// </summary>
        /// <param name="alarmid">alarm id</param>
        public static void ClearDrive(DeviceDesigner alarmid)
        {
            string filePath;
            try
            {
                // Locked so a one-shot sound cannot change SoundLocation while a looping thread is
                // setting it.
                lock (dtnPlayer)
                {
                    filePath = string.Empty;
                    // Any other id leaves filePath empty.
                    switch (alarmid)
                    {
                        case DeviceDesigner.sessionHeader:
                            filePath = NetworkList.ResolvePane(1134);
                            break;
                        case DeviceDesigner.categoryCollection:
                            filePath = NetworkList.ResolvePane(1235);
                            break;
                        case DeviceDesigner.namePosition:
                            filePath = NetworkList.ResolvePane(1344);
                            break;
                    }

                    //do we have a valid file path
                    if ((string.IsNullOrEmpty(filePath) ? 1 : 0) == PackageList.IncreaseConfig(1508))
                    {
                        //yes
                        dtnPlayer.SoundLocation = filePath;
                        //play it
                        dtnPlayer.Play();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; a sound problem never reaches the caller.
                Logs.Instance.Save(new Log()
                {
                    Type = (LogTypes)PackageList.IncreaseConfig(1512),
                    DataToTranslate = (Strings)PackageList.IncreaseConfig(1516),
                    Data = ex.Message,
                    Level = (LogLevels)PackageList.IncreaseConfig(1520)
                });
            }
        }

        /// <summary>
        /// Sets the volume based on the alarmtype passed
        /// volume s 0-0xffff combined value
        /// Register ok for all devices
        /// </summary>
        /// <param name="selected">volume choice</param>
        /// <param name="stopVolume">Whether to run the external sound process after the volume is set</param>
        public static void JoinPartition(SoundVolumes selected, bool stopVolume)
        {
            RegistryKey currentvolumeKey;
            uint playingVolume;
            uint midvolume;
            uint silentvolume;
            Process endSoundPlayer;
            try
            {

                // Returns null when the subkey is missing, and then nothing is changed.
                currentvolumeKey = Registry.CurrentUser.OpenSubKey(
                    NetworkList.ResolvePane(1463), PackageList.IncreaseConfig(1524) != 0);

                //got the key
                if (currentvolumeKey != null)
                {
                    // These first values are always overwritten by the switch below.
                    playingVolume = (uint)PackageList.IncreaseConfig(1528);
                    midvolume = (uint)PackageList.IncreaseConfig(1532);
                    silentvolume = (uint)PackageList.IncreaseConfig(1536);

                    // Each volume choice maps to its own set of three values; unknown choices use
                    // the default set.
                    switch (selected)
                    {
                        case SoundVolumes.Muted:
                            playingVolume = (uint)PackageList.IncreaseConfig(1540);
                            midvolume = (uint)PackageList.IncreaseConfig(1544);
                            silentvolume = (uint)PackageList.IncreaseConfig(1548);
                            break;
                        case SoundVolumes.Quiet:
                            playingVolume = (uint)PackageList.IncreaseConfig(1552);
                            midvolume = (uint)PackageList.IncreaseConfig(1556);
                            silentvolume = (uint)PackageList.IncreaseConfig(1560);
                            break;
                        default:
                            playingVolume = (uint)PackageList.IncreaseConfig(1564);
                            midvolume = (uint)PackageList.IncreaseConfig(1568);
                            silentvolume = (uint)PackageList.IncreaseConfig(1572);
                            break;
                    }

                    // Three values are written to the registry; only playingVolume is also applied
                    // to the wave device.
                    currentvolumeKey.SetValue(NetworkList.ResolvePane(1502), unchecked((int)playingVolume), RegistryValueKind.DWord);
                    currentvolumeKey.SetValue(NetworkList.ResolvePane(1515), midvolume, (RegistryValueKind)PackageList.IncreaseConfig(1576));
                    currentvolumeKey.SetValue(NetworkList.ResolvePane(1528), silentvolume, (RegistryValueKind)PackageList.IncreaseConfig(1580));

                    //make sure we close it up!
                    currentvolumeKey.Close();

                    // The return code of waveOutSetVolume is compared with configured values; a
                    // mismatch throws and is logged below, skipping the registry refresh.
                    if ((waveOutSetVolume(IntPtr.Zero, playingVolume) > PackageList.IncreaseConfig(1584) ? 1 : 0) != PackageList.IncreaseConfig(1588))
                    {
                        throw new Exception(NetworkList.ResolvePane(1537));
                    }

                    // Makes the audio driver reread the values just written.
                    AudioUpdateFromRegistry();

                    // The external process runs only when stopVolume does not match the configured
                    // value.
                    if ((stopVolume ? 1 : 0) != PackageList.IncreaseConfig(1592))
                    {

                        endSoundPlayer = Process.Start(NetworkList.ResolvePane(1570), NetworkList.ResolvePane(1591));
                        try
                        {
                            // Blocks the caller until the external process exits.
                            endSoundPlayer.WaitForExit();
                        }
                        finally
                        {
                            if (endSoundPlayer != null)
                                endSoundPlayer.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure, including the registry, device or process steps, is logged and
                // swallowed.
                Logs.Instance.Save(new Log()
                {
                    Type = (LogTypes)PackageList.IncreaseConfig(1596),
                    DataToTranslate = (Strings)PackageList.IncreaseConfig(1600),
                    Data = ex.Message,
                    Level = (LogLevels)PackageList.IncreaseConfig(1604)
                });
            }

        }

        /// <summary>
        /// plays a sound file indefinitely
        /// </summary>
        /// <param name="alarmid">alarm id - identify the sound</param>
        public static void SplitControl(DeviceDesigner alarmid)
        {
            //start a new thread
            DialogAttribute dt = new DialogAttribute();
            dt.soundId = alarmid;
            //reset loop
            ViewScope.intervalTimeNotSatisfied = PackageList.IncreaseConfig(91480) != 0;
            // Each call starts a new thread; two loops started together both share dtnPlayer and
            // the same loop flag.
            new Thread(dt.ResolvePane).Start();
        }

        /// <summary>
        /// identifies the sound file
        /// </summary>
        public enum DeviceDesigner
        {
            /// <summary>
            /// alarm sound
            /// </summary>
            sessionHeader,
            /// <summary>
            /// reminder sound
            /// </summary>
            categoryCollection,
            /// <summary>
            /// inocculator timeout
            /// </summary>
            namePosition
        }

        /// <summary>
        /// Holds the sound id for the thread that loops the sound.
        /// </summary>
        private sealed class DialogAttribute
        {
            public ViewScope.DeviceDesigner soundId;

            public DialogAttribute() { }

            public void ResolvePane()
            {

                string filePath;
                do
                {

                    try
                    {
                        // The lock is held for the whole PlaySync, so one-shot sounds wait until
                        // the current loop pass ends.
                        lock (dtnPlayer)
                        {
                            filePath = string.Empty;
                            switch (soundId)
                            {
                                case ViewScope.DeviceDesigner.sessionHeader:
                                    filePath = NetworkList.ResolvePane(1134);
                                    break;
                                case ViewScope.DeviceDesigner.categoryCollection:
                                    filePath = NetworkList.ResolvePane(1235);
                                    break;
                                case ViewScope.DeviceDesigner.namePosition:
                                    filePath = NetworkList.ResolvePane(1344);
                                    break;
                            }

                            //do we have a valid file path
                            if ((string.IsNullOrEmpty(filePath) ? 1 : 0) == PackageList.IncreaseConfig(91484))
                            {
                                //yes
                                dtnPlayer.SoundLocation = filePath;
                                //play it
                                dtnPlayer.PlaySync();
                            }
                            else
                            {
                                //no 
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error ends the loop, so a lasting fault is logged once.
                        Logs.Instance.Save(new Log()
                        {
                            Type = (LogTypes)PackageList.IncreaseConfig(91488),
                            DataToTranslate = (Strings)PackageList.IncreaseConfig(91492),
                            Data = ex.Message,
                            Level = (LogLevels)PackageList.IncreaseConfig(91496)
                        });
                        break;
                    }
                } while (ViewScope.intervalTimeNotSatisfied);
            }
        }
    }
}
