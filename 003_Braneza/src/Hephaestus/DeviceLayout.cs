using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
namespace Hephaestus
{
	internal static partial class DeviceLayout
	{
		/// <summary>
		/// Marks the existing upgrade entry that this step creates; the step only inserts when no
		/// 'Database Upgrade' setting exists yet, so a second run returns AlreadyUpgraded.
		/// </summary>
		[DatabaseUpdate(22)]
		public static DatabaseUpdateResults RemoveSolution()
		{
			bool flag;
			string text;
			SqlCeCommand sqlCeCommand;
			string text2;
			int num;
			SqlCeConnection obj;
			// Every step that runs SQL holds the lock on the shared connection for the whole
			// check-then-change sequence, so no other caller can change the table between the
			// count and the delete or insert.
			System.Threading.Monitor.Enter(obj = DeviceLayout.childName);
			try
			{
				flag = true;
				text = "select count(*) from tSetting where Name='Database Upgrade'";
				sqlCeCommand = new SqlCeCommand(text, DeviceLayout.childName);
				try
				{
					// Called before each count query; any exception it raises is caught below and
					// reported as FailCannotUpgrade.
					DeviceLayout.FreePciture();
					flag = ((int)sqlCeCommand.ExecuteScalar() == 0);
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
				if (!flag)
				{
					return DatabaseUpdateResults.AlreadyUpgraded;
				}
				text2 = string.Empty;
				sqlCeCommand = new SqlCeCommand(string.Concat(new string[]
				{
					"select ",
					ClassExtensions.DbField<Setting>(new Setting(), s => s.Value),
					" from tSetting where ",
					ClassExtensions.DbField<Setting>(new Setting(), s => s.Name),
					" = '",
					SettingNames.TimedUpdate.ToString(),
					"'"
				}), DeviceLayout.childName);
				try
				{
					// Convert.ToString turns a missing row (null) or DBNull into an empty string,
					// which then leaves the Id slot of the insert empty.
					text2 = Convert.ToString(sqlCeCommand.ExecuteScalar());
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
				// The value read from the TimedUpdate setting is pasted unquoted into the Id
				// column, so it must be a bare number; an empty or non-numeric value makes the
				// insert throw and the step reports FailCannotUpgrade.
				sqlCeCommand = new SqlCeCommand(string.Concat("insert tSetting (Id,DateValue,Name) values (", text2, ",0,'Database Upgrade')"), DeviceLayout.childName);
				try
				{
					num = sqlCeCommand.ExecuteNonQuery();
					return DatabaseUpdateResults.Success;
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		/// <summary>
		/// Saves the default limits for rabbit and guinea pig. It runs without the connection lock
		/// and without a check, so every run saves them again.
		/// </summary>
		[DatabaseUpdate(19)]
		public static DatabaseUpdateResults PublishFile()
		{
			try
			{
				Limit limit = Limits.Instance.Save(Limits.RabbitDefault);
				Limit limit2 = Limits.Instance.Save(Limits.GuineaPigDefault);
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			return DatabaseUpdateResults.Success;
		}
		[DatabaseUpdate(18)]
		public static DatabaseUpdateResults ExitAddin()
		{
			try
			{
				Limit limit = Limits.Instance.Save(Limits.HorseDefault);
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			return DatabaseUpdateResults.Success;
		}
		[DatabaseUpdate(17)]
		public static DatabaseUpdateResults ViewDirectory()
		{
			bool flag;
			string text;
			SqlCeCommand sqlCeCommand;
			int num;
			SqlCeConnection obj;
			System.Threading.Monitor.Enter(obj = DeviceLayout.childName);
			try
			{
				flag = true;
				text = "select count(*) from tSetting where Name='Left1'";
				sqlCeCommand = new SqlCeCommand(text, DeviceLayout.childName);
				try
				{
					DeviceLayout.FreePciture();
					flag = ((int)sqlCeCommand.ExecuteScalar() == 0);
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
				// This step is inverted from step 22: a count of zero for 'Left1' means it is
				// already done, and any other count deletes the 'DxLeft' setting instead of
				// 'Left1'.
				if (flag)
				{
					return DatabaseUpdateResults.AlreadyUpgraded;
				}
				sqlCeCommand = new SqlCeCommand("delete tSetting where Name='DxLeft'", DeviceLayout.childName);
				try
				{
					num = sqlCeCommand.ExecuteNonQuery();
					return DatabaseUpdateResults.Success;
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		/// <summary>
		/// Saves five species defaults. Like the other Save-only steps, any exception from Save
		/// fails the step, and steps saved before the throw stay saved.
		/// </summary>
		[DatabaseUpdate(16)]
		public static DatabaseUpdateResults LoadNode()
		{
			try
			{
				Limit limit = Limits.Instance.Save(Limits.DogDefault);
				Limit limit2 = Limits.Instance.Save(Limits.CatDefault);
				Limits.Instance.Save(Limits.ControlDefault);
				Limit limit3 = Limits.Instance.Save(Limits.HorseDefault);
				Limits.Instance.Save(Limits.HumanDefault);
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			return DatabaseUpdateResults.Success;
		}
		[DatabaseUpdate(15)]
		public static DatabaseUpdateResults ReplaceResource()
		{
			try
			{
				List<LimitTypes> list = new List<LimitTypes>();
				list.Add(LimitTypes.Human);
				list.Add(LimitTypes.LT7);
				list.Add(LimitTypes.LT4);
				list.Add(LimitTypes.DifR);
				List<LimitTypes> list2 = list;
				// For each type, its latest limit has A1 and B1 set to zero and is stamped with
				// the current time, then saved.
				using (List<LimitTypes>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						LimitTypes current = enumerator.Current;
						// If a type has no stored limit and this returns null, the next line
						// throws and the whole step reports FailCannotUpgrade. Types earlier in
						// the list may already have been saved by then.
						Limit lastByType = Limits.Instance.GetLastByType(current);
						lastByType.A1 = 0.0;
						lastByType.B1 = 0.0;
						lastByType.Date = DateTime.Now;
						Limit limit = Limits.Instance.Save(lastByType);
					}
				}
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			return DatabaseUpdateResults.Success;
		}
		[DatabaseUpdate(14)]
		public static DatabaseUpdateResults IncreaseControl()
		{
			bool flag;
			string text;
			SqlCeCommand sqlCeCommand;
			int num;
			SqlCeConnection obj;
			System.Threading.Monitor.Enter(obj = DeviceLayout.childName);
			try
			{
				flag = true;
				text = "select count(*) from tSetting where Name = 'SplitterDistanceOuter'";
				sqlCeCommand = new SqlCeCommand(text, DeviceLayout.childName);
				try
				{
					DeviceLayout.FreePciture();
					flag = ((int)sqlCeCommand.ExecuteScalar() == 0);
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
				// A 'SplitterDistanceOuter' row must exist before the 'SplitterDistanceMainMid'
				// row is deleted; with no such row the step reports AlreadyUpgraded and changes
				// nothing.
				if (flag)
				{
					return DatabaseUpdateResults.AlreadyUpgraded;
				}
				sqlCeCommand = new SqlCeCommand("delete tSetting where Name = 'SplitterDistanceMainMid'", DeviceLayout.childName);
				try
				{
					num = sqlCeCommand.ExecuteNonQuery();
					return DatabaseUpdateResults.Success;
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		[DatabaseUpdate(13)]
		public static DatabaseUpdateResults ProcessComponent()
		{
			bool flag;
			string text;
			SqlCeCommand sqlCeCommand;
			int num;
			SqlCeConnection obj;
			System.Threading.Monitor.Enter(obj = DeviceLayout.childName);
			try
			{
				flag = true;
				text = "select count(*) from tSetting where Name = 'FormPositionDifR'";
				sqlCeCommand = new SqlCeCommand(text, DeviceLayout.childName);
				try
				{
					DeviceLayout.FreePciture();
					flag = ((int)sqlCeCommand.ExecuteScalar() == 0);
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
				// Gated on 'FormPositionDifR' being present, while the row deleted is
				// 'FormSizeCtrl'.
				if (flag)
				{
					return DatabaseUpdateResults.AlreadyUpgraded;
				}
				sqlCeCommand = new SqlCeCommand("delete tSetting where Name = 'FormSizeCtrl'", DeviceLayout.childName);
				try
				{
					num = sqlCeCommand.ExecuteNonQuery();
					return DatabaseUpdateResults.Success;
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		[DatabaseUpdate(12)]
		public static DatabaseUpdateResults ConnectBitmap()
		{
			bool flag;
			string text;
			SqlCeCommand sqlCeCommand;
			int num;
			SqlCeConnection obj;
			System.Threading.Monitor.Enter(obj = DeviceLayout.childName);
			try
			{
				flag = true;
				text = "select count(*) from tLimit where Type = 'LimitBV'";
				sqlCeCommand = new SqlCeCommand(text, DeviceLayout.childName);
				try
				{
					DeviceLayout.FreePciture();
					flag = ((int)sqlCeCommand.ExecuteScalar() == 0);
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
				// Here the checked and deleted entry are the same, so after one run the count is
				// zero and later runs report AlreadyUpgraded.
				if (flag)
				{
					return DatabaseUpdateResults.AlreadyUpgraded;
				}
				sqlCeCommand = new SqlCeCommand("delete tLimit where Type = 'LimitBV'", DeviceLayout.childName);
				try
				{
					num = sqlCeCommand.ExecuteNonQuery();
					return DatabaseUpdateResults.Success;
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		[DatabaseUpdate(11)]
		public static DatabaseUpdateResults RegisterView()
		{
			DatabaseUpdateResults result = DatabaseUpdateResults.AlreadyUpgraded;
			SqlCeConnection obj;
			System.Threading.Monitor.Enter(obj = DeviceLayout.childName);
			try
			{
				try
				{
					bool flag = true;
					string text = "select count(*) from tLimit where Type = 'LimitBVTime'";
					SqlCeCommand sqlCeCommand = new SqlCeCommand(text, DeviceLayout.childName);
					try
					{
						DeviceLayout.FreePciture();
						flag = ((int)sqlCeCommand.ExecuteScalar() == 0);
					}
					finally
					{
						if (sqlCeCommand != null)
						{
							sqlCeCommand.Dispose();
						}
					}
					// Unlike the other steps, finding no 'LimitBVTime' rows counts as a success,
					// not as already upgraded, so the defaults below are saved.
					if (flag)
					{
						result = DatabaseUpdateResults.Success;
					}
					else
					{
						sqlCeCommand = new SqlCeCommand("delete tLimit where Type = 'LimitBVTime'", DeviceLayout.childName);
						try
						{
							int num = sqlCeCommand.ExecuteNonQuery();
							result = DatabaseUpdateResults.Success;
						}
						finally
						{
							if (sqlCeCommand != null)
							{
								sqlCeCommand.Dispose();
							}
						}
					}
				}
				catch (Exception)
				{
					result = DatabaseUpdateResults.FailCannotUpgrade;
				}
				finally
				{
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			// The result starts as AlreadyUpgraded but every path through the block above
			// overwrites it, so the defaults are saved on both success and failure. They are saved
			// after the lock is released, and an exception from Save is not caught here.
			if (result != DatabaseUpdateResults.AlreadyUpgraded)
			{
				Limit limit = Limits.Instance.Save(Limits.DogDefault);
				Limits.Instance.Save(Limits.CatDefault);
				Limits.Instance.Save(Limits.ControlDefault);
				Limit limit2 = Limits.Instance.Save(Limits.HorseDefault);
				Limits.Instance.Save(Limits.LT4Default);
				Limits.Instance.Save(Limits.GuineaPigDefault);
				Limit limit3 = Limits.Instance.Save(Limits.RabbitDefault);
				Limits.Instance.Save(Limits.LT7Default);
				Limit limit4 = Limits.Instance.Save(Limits.LT8Default);
				Limit limit5 = Limits.Instance.Save(Limits.HumanDefault);
				Limits.Instance.Save(Limits.FoalDefault);
				Limit limit6 = Limits.Instance.Save(Limits.RatDefault);
				Limits.Instance.Save(Limits.MouseDefault);
				Limits.Instance.Save(Limits.CamelDefault);
			}
			return result;
		}
		[DatabaseUpdate(10)]
		public static DatabaseUpdateResults CleanMethod()
		{
			bool flag;
			string text;
			SqlCeCommand sqlCeCommand;
			int num;
			SqlCeConnection obj;
			System.Threading.Monitor.Enter(obj = DeviceLayout.childName);
			try
			{
				flag = true;
				text = "select count(*) from tSetting where Name = 'StartAutomatic'";
				sqlCeCommand = new SqlCeCommand(text, DeviceLayout.childName);
				try
				{
					DeviceLayout.FreePciture();
					flag = ((int)sqlCeCommand.ExecuteScalar() == 0);
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
				// The check and the delete use the same 'StartAutomatic' name, so this step
				// removes that setting once and then reports AlreadyUpgraded.
				if (flag)
				{
					return DatabaseUpdateResults.AlreadyUpgraded;
				}
				sqlCeCommand = new SqlCeCommand("delete tSetting where Name = 'StartAutomatic'", DeviceLayout.childName);
				try
				{
					num = sqlCeCommand.ExecuteNonQuery();
					return DatabaseUpdateResults.Success;
				}
				finally
				{
					if (sqlCeCommand != null)
					{
						sqlCeCommand.Dispose();
					}
				}
			}
			catch (Exception)
			{
				return DatabaseUpdateResults.FailCannotUpgrade;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		/// <summary>
		/// Returns the settings database file, creating it from the bytes in
		/// PaneLayout.QuoteProcess when it does not exist; an existing file is never overwritten.
		/// The path is decoded as UTF-8 from keywordsDisposed.
		/// </summary>
		private static FileInfo SortTemplate()
		{
			byte[] dataPageSlot = DeviceLayout.keywordsDisposed;
			FileInfo fileInfo = new FileInfo(Encoding.UTF8.GetString(dataPageSlot, 0, dataPageSlot.Length));
			if (!fileInfo.Exists)
			{
				// FileMode.Create with write-only access; the file is closed in the finally block
				// even if the write fails.
				FileStream fileStream = new FileStream(fileInfo.FullName, FileMode.Create, FileAccess.Write);
				try
				{
					byte[] quoteProcess = PaneLayout.QuoteProcess;
					fileStream.Write(quoteProcess, 0, quoteProcess.Length);
				}
				finally
				{
					if (fileStream != null)
					{
						fileStream.Dispose();
					}
				}
			}
			return fileInfo;
		}
	}
}
