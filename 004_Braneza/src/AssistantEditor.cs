using Microsoft.Win32;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System;
using System.Diagnostics;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using theFramework;

namespace Braneza
{
    internal static class AssistantEditor
    {
        public enum PaneSettings
        {
            QC,
            Alarm,
            Startup
        }


        /// <summary>
        /// One player is shared by both playback paths. Locking on it keeps the sound location and
        /// playback from being changed by two threads at once.
        /// </summary>
        private static SoundPlayer player = new SoundPlayer();

        public static bool started = false;

        [DllImport("coredll.dll", EntryPoint = "waveOutGetVolume")]
		private static extern int WaveOutGetVolume(IntPtr hwo, out uint dwVolume);

		[DllImport("coredll.dll", EntryPoint = "waveOutSetVolume")]
		private static extern int WaveOutSetVolume(IntPtr hwo, uint dwVolume);

		[DllImport("coredll.dll", EntryPoint = "AudioUpdateFromRegistry", SetLastError = true)]
		private static extern void AudioUpdateFromRegistry();

		/// <summary>
		/// Starts playback without waiting for it to finish. An unmapped sound value plays nothing.
		/// Errors are logged, never thrown.
		/// </summary>
		public static void SearchLine(PaneSettings sound)
		{
			try
			{
				lock (player)
				{
					string soundLocation = string.Empty;
					switch (sound)
					{
					case PaneSettings.QC:
						soundLocation = StreamEditor.SelectIcon(5218);
						break;
					case PaneSettings.Alarm:
						soundLocation = StreamEditor.SelectIcon(5319);
						break;
					case PaneSettings.Startup:
						soundLocation = StreamEditor.SelectIcon(5428);
						break;
					}
					if (string.IsNullOrEmpty(soundLocation))
					{
						return;
					}
					AssistantEditor.player.SoundLocation = soundLocation;
					// Play returns at once, so the lock is held only while the location is set.
					AssistantEditor.player.Play();
				}
			}
			catch (Exception exception)
			{
				Logs instance = Logs.Instance;
				Log log = new Log
				{
					Type = LogTypes.App,
					DataToTranslate = Strings.LogErrorOnPlayingAudio,
					Data = exception.Message,
					Level = LogLevels.Error
				};
				instance.Save(log);
			}
		}

		/// <summary>
		/// Writes the volume to the registry, then applies it to the device. If the key is missing,
		/// nothing changes and nothing is logged.
		/// </summary>
		public static void SaveProject(SoundVolumes volume, bool quiet)
		{
			try
			{
				RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StreamEditor.SelectIcon(5547), true);
				if (registryKey != null)
				{
					uint num = 490U;
					uint value = 122U;
					uint value2 = 73U;
					switch (volume)
					{
					case SoundVolumes.Muted:
						num = 0U;
						value = 114U;
						value2 = 0U;
						break;
					case SoundVolumes.Quiet:
						num = 16383U;
						value = 50U;
						value2 = 73U;
						break;
					// Any value other than Muted or Quiet gets the Loud settings.
					case SoundVolumes.Loud:
					default:
						num = 65535U;
						value = 122U;
						value2 = 73U;
						break;
					}
					// The same num written here is later passed to waveOutSetVolume, so the stored
					// and applied volumes stay the same.
					registryKey.SetValue(StreamEditor.SelectIcon(5586), num, RegistryValueKind.DWord);
					registryKey.SetValue(StreamEditor.SelectIcon(5599), value, RegistryValueKind.DWord);
					registryKey.SetValue(StreamEditor.SelectIcon(5612), value2, RegistryValueKind.DWord);
					registryKey.Close();
					// A nonzero result is an error. Throwing skips the registry refresh and the
					// external process, and the catch below logs it.
					if (AssistantEditor.WaveOutSetVolume(IntPtr.Zero, num) != 0)
					{
						throw new Exception(StreamEditor.SelectIcon(5621));
					}
					AssistantEditor.AudioUpdateFromRegistry();
					if (!quiet)
					{
						// WaitForExit blocks the caller until the started process ends. Passing
						// quiet skips this step.
						using (Process process = Process.Start(StreamEditor.SelectIcon(5654), StreamEditor.SelectIcon(5675)))
						{
							process.WaitForExit();
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logs instance = Logs.Instance;
				Log log = new Log
				{
					Type = LogTypes.App,
					DataToTranslate = Strings.LogErrorOnSetSoundVolume,
					Data = exception.Message,
					Level = LogLevels.Error
				};
				instance.Save(log);
			}
		}

		/// <summary>
		/// Repeats the sound on a new thread until started is set to false elsewhere. An unmapped
		/// sound value ends the loop after it is entered.
		/// </summary>
		public static void AddEditor(PaneSettings sound)
		{
			// The flag is set before the thread starts, so a stop request made after this call is kept.
			AssistantEditor.started = true;
			new Thread(delegate()
			{
				while (AssistantEditor.started)
				{
					try
					{
						// PlaySync holds the lock for the whole clip, so a SearchLine call waits
						// until the current repeat ends.
						lock (AssistantEditor.player)
						{
							string soundLocation = string.Empty;
							switch (sound)
							{
							case PaneSettings.QC:
								soundLocation = StreamEditor.SelectIcon(5218);
								break;
							case PaneSettings.Alarm:
								soundLocation = StreamEditor.SelectIcon(5319);
								break;
							case PaneSettings.Startup:
								soundLocation = StreamEditor.SelectIcon(5428);
								break;
							}
							if (string.IsNullOrEmpty(soundLocation))
							{
								// Leaves the while loop, not just the switch, so the thread ends.
								break;
							}
							AssistantEditor.player.SoundLocation = soundLocation;
							AssistantEditor.player.PlaySync();
						}
					}
					catch (Exception exception)
					{
						// A logged error ends the loop, so a lasting error is logged once.
						Logs instance = Logs.Instance;
						Log log = new Log
						{
							Type = LogTypes.App,
							DataToTranslate = Strings.LogErrorOnPlayingAudio,
							Data = exception.Message,
							Level = LogLevels.Error
						};
						instance.Save(log);
						break;
					}
				}
			}).Start();
		}
	}
}
