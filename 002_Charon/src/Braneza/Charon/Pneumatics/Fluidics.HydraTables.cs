using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Braneza.Charon.Communication;
using Braneza.Hephaestus.Data;
using Settings = Braneza.Charon.Properties.Settings;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// Работа с гидравликой.
    /// </summary>
    public partial class Fluidics
    {
        #region Methods

        #region Table Building Methods

        /// <summary>
        /// Заполнение инжектора.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="inParam"></param>
        public static void FillInjector(FluidicsFunctions function, FluidicsInParameter inParam)
        {
            // The lock is taken before the try, so a timeout throws without reaching the finally
            // that releases a mutex this thread does not own.
            if (!mutexPrTable.WaitOne(Settings.Default.FillInjector_Not_Lock, Settings.Default.FillInjector_No_ExitContext_For_Lock))
                throw new PneuException(){PneuErrorCode = PneuErrorCodes.ProcessInProgress};
            try
            {
                LoadTables(Settings.Default.FillInjector_Pneu_Type, function);
                // Two argument bytes are passed: VAR01 and the GetReagentSensorFlags result, which is
                // truncated to a byte.
                byte[] ret = ExecuteProgramWithProgressControl(Settings.Default.FillInjector_Pneu_Type, function,
                                                               (byte) Settings.Default.FillInjector_Partition_Begin,
                                                               new byte[2]
                                                                       {
                                                                           inParam.VAR01,
                                                                           (byte) GetReagentSensorFlags(inParam)
                                                                       });
            }
            catch (Exception ex)
            {
                // Every failure, including a failure to load the tables, reaches callers as an
                // ExecuteProgram PneuException with the cause kept as InnerException.
                throw new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ExecuteProgram,
                    InnerException = ex
                };
            }
            finally
            {
                // The opto status is read on both success and failure, while the mutex is still
                // held, and only then is the mutex released.
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        /// <summary>
        /// Запуск таблицы WBC.
        /// </summary>
        public static void StartWBCTable(FluidicsInParameter inParam)
        {
            if (!mutexPrTable.WaitOne(Settings.Default.StartWBCTable_Not_Lock, Settings.Default.StartWBCTable_No_ExitContext_For_Lock))
                throw new PneuException(){PneuErrorCode = PneuErrorCodes.ProcessInProgress};
            
            try
            {
                LoadTables(Settings.Default.StartWBCTable_Pneu_Type, Settings.Default.StartWBCTable);
                // Options on the WBC port are enabled after the tables are loaded and before the
                // production table command is sent.
                DCent.ProgramRun(SerialPortTypes.ControlWbc);
                byte[] tableData = null;

                DCentAnswers ret = DCent.SendToASIC(SerialPortTypes.ControlWbc,
                                                     DCentCommands.DCenterManualModeProductionTable,
                                                     new byte[] {MadoguchiCommands.ESPC_1,},
                                                     out tableData);
                // Only Ready counts as success. Busy gets its own code, and every other answer
                // maps to DCentAnswerUnknown.
                switch (ret)
                {
                    case DCentAnswers.DCENTANSWER_ACK:
                        break;
                    case DCentAnswers.DCENTANSWER_BUSY:
                        throw new PneuException(PneuErrorCodes.ProcessInProgress);
                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException()
                          {
                              PneuErrorCode = PneuErrorCodes.ExecuteProgram,
                              InnerException = ex
                          };
            }
            finally
            {
                mutexPrTable.ReleaseMutex();
            }
            
        }

        /// <summary>
        /// Запуск чтения WBC DC.
        /// </summary>
        public static void StartWBCDCReading(FluidicsInParameter inParam)
        {
            if (!mutexPrTable.WaitOne(Settings.Default.StartWBCDCReading_Not_Lock, Settings.Default.StartWBCDCReading_No_ExitContext_For_Lock))
                throw new PneuException(){PneuErrorCode = PneuErrorCodes.ProcessInProgress};

            try
            {
                LoadTables(Settings.Default.StartWBCDCReading_Pneu_Type, Settings.Default.StartWBCDCReading);
                byte[] tableData = null;
                // Unlike StartWBCTable, this call sends VAR00 as a second byte after ESPC_1.
                DCentAnswers ret = DCent.SendToASIC(SerialPortTypes.ControlWbc, DCentCommands.DCenterManualModeProductionTable,
                            new byte[] { MadoguchiCommands.ESPC_1, (byte)inParam.VAR00 }, out tableData);

                switch (ret)
                {
                    case DCentAnswers.DCENTANSWER_ACK:
                        break;
                    case DCentAnswers.DCENTANSWER_BUSY:
                        throw new PneuException(PneuErrorCodes.ProcessInProgress);
                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException()
                          {
                              PneuErrorCode = PneuErrorCodes.ExecuteProgram,
                              InnerException = ex
                          };
            }
            finally
            {
                mutexPrTable.ReleaseMutex();
            }
        }

        public static void DoPressureControl(FluidicsInParameter inParam)
        {
            if (!mutexPrTable.WaitOne(Settings.Default.DoPressureControl_Not_Lock, Settings.Default.DoPressureControl_No_ExitContext_For_Lock))
                throw new PneuException(){PneuErrorCode = PneuErrorCodes.ProcessInProgress};
            try
            {
                LoadTables(Settings.Default.DoPressureControl_Pnue_Type, Settings.Default.DoPressureControl);
                try
                {
					ExecuteProgramWithProgressControl(  Settings.Default.DoPressureControl_Pnue_Type, 
														Settings.Default.DoPressureControl, 
														 (byte)Settings.Default.DoPressureControl_Partition_Begin, 
														 new byte[2]);
                }
                catch (PneuException ex)
                {
                    // Only a protocol-level failure whose root cause is an ExecuteProgram
                    // PneuException carrying the DCent AddEditorTxErr code counts as success for
                    // pressure control. Every other failure is rethrown and wrapped below.
                    Exception rootCause = ex.GetRootCause();
                    // The cast assumes the root cause is a PneuException. If it is any other type,
                    // an InvalidCastException is thrown here, and the outer catch wraps it like
                    // any other failure.
                    if (rootCause != null &&                                                                           // Исключения на уровне протокола
                        ((PneuException)rootCause).PneuErrorCode == PneuErrorCodes.ExecuteProgram &&                  //        и
                        ((PneuException)rootCause).DCentErrorCode == (uint)DCentErrorCodes.AddEditorTxErr)             //        ошибка передачи DCent
                        return;
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ExecuteProgram,
                    InnerException = ex
                };
            }
            finally
            {
                // As in FillInjector, the opto status is read before the release, including after
                // an ignored transmission error.
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }	
		}

        /// <summary>
        /// Выполнение программы гидравлики с контролем прогресса.
        /// </summary>
        /// <param name="type">Тип устройства.</param>
        /// <param name="ff">Имя (номер) программы.</param>
        /// <param name="startRow">Начальная строка.</param>
        /// <param name="arguments">Аргументы программы.</param>
        public static byte[] ExecuteProgramWithProgressControl( HYDRATpyes type, FluidicsFunctions ff, byte startRow, params byte[] arguments)
        {
			// The progress column comes from settings, and the remaining arguments are passed
			// unchanged to ResolvePartition.
			return ResolvePartition(type, ff, (byte)Settings.Default.ExecuteProgramWithProgressControl_Progress_Column, startRow, arguments);
        }

        /// <summary>
        /// Runs a program that LoadTables has sent and waits for each of its contexts to end. The
        /// run's variables go to the board first as one program-table row, numbered startRow and
        /// carrying the progress column and then the arguments, through the same calls that
        /// ContextTableWriter uses for the program's own rows. The board then starts the program,
        /// and ContextExecutor selects each context of the program in turn, waits while the board
        /// reports it running and keeps its status. A context whose exit code is not EXIT_CODE_OK
        /// fails the run with ExecuteProgram and that context's codes, and no inner exception, so
        /// that GetRootCause finds it. After the contexts the last milestone is read, and the
        /// board's data is returned as the program's output.
        /// </summary>
        /// <param name="type">The Hydra table the program belongs to; it picks the board as in LoadProgramTable.</param>
        /// <param name="ff">The program.</param>
        /// <param name="progressColumn">The column of the program that reports its progress.</param>
        /// <param name="startRow">The row the run's variables are written to.</param>
        /// <param name="arguments">The program's input variables.</param>
        private static byte[] ResolvePartition(HYDRATpyes type, FluidicsFunctions ff, byte progressColumn, byte startRow, byte[] arguments)
        {
            var executor = new ContextExecutor();
            executor.result = new List<ContextStatus>();
            executor.hydraType = type;
            executor.hydraLine = ff;
            executor.commState = Settings.Default.LoadProgramTable_Comm_Port;
            switch (type)
            {
                case HYDRATpyes.Hydra10green:
                    executor.commState = SerialPortTypes.MAIN;
                    break;
                case HYDRATpyes.Hydra16green:
                    executor.commState = SerialPortTypes.ControlWbc;
                    break;
            }

            // Arguments longer than a row are cut to the row; shorter ones are padded with zeros.
            byte[] variables = new byte[ProgramTableRowLength + 1];
            variables[0] = startRow;
            variables[1] = progressColumn;
            if (arguments != null)
                Array.Copy(arguments, 0, variables, 2, Math.Min(arguments.Length, ProgramTableRowLength - 1));
            if (ProgramTableRowLength == 64)
                DCent.WriteProgramLine(executor.commState, variables);
            else
                DCent.WriteProgramTableLine(executor.commState, variables);

            DCent.ProgramRun(executor.commState);

            // A type or program that is not loaded leaves no context to wait for.
            childName.Where(executor.MatchesType)
                     .SelectMany(hydra => hydra.Progams)
                     .Where(executor.MatchesProgram)
                     .SelectMany(program => program.Contexts)
                     .ToList()
                     .ForEach(executor.RunContext);

            ContextStatus failed = executor.result.FirstOrDefault(status => status.DCentErrorCode != (uint)PldExitCodes.EXIT_CODE_OK);
            if (failed != null)
                throw new PneuException(PneuErrorCodes.ExecuteProgram)
                {
                    Function = ff,
                    ContextStatuses = executor.result,
                    DCentErrorCode = failed.DCentErrorCode,
                    DCentLineCode = failed.DCentLineCode,
                    DCentLastWaitStatus = failed.DCentLastWaitStatus,
                    DCentLastWaitWayPoint = failed.DCentLastWaitWayPoint,
                    DCentLastMotorAddress = failed.DCentLastMotorAddress
                };

            GetMilestone(type, ff, true);

            byte[] output;
            DCent.GetData(executor.commState, out output);
            return output;
        }

        /// <summary>
        /// Процедура получения расхода реагентов.
        /// </summary>
        /// <param name="diluent">Расход разбавителя в микролитрах.</param>
        /// <param name="lyse">Расход лизиса в микролитрах.</param>
        /// <param name="cleaner">Расход очистителя в микролитрах.</param>
        public static void GetReagentUsages(out int diluent, out int lyse, out int cleaner)
        {
            // The out parameters are zeroed first so they hold 0 even when nothing is added.
            cleaner = diluent = lyse = 0;

            try
            {
                // Определяемся с регистрами расхода
                var addresses = new[]
                                    {
                                        LINAddresses.IM,
                                        LINAddresses.IM1,
                                        LINAddresses.IM2,
                                        LINAddresses.WBC,
                                        LINAddresses.WBC1,
                                        LINAddresses.WBC2
                                    };

                // Опрос LINов IM, IM1, IM2, WBC, WBC1, WBC2 на предмет расхода реагентов
                byte[] ret;

                foreach (LINAddresses linAddress in addresses)
                {
                    // Registers 19..24 are polled for each LIN. A register whose attribute
                    // multiplier is 0 is skipped and never queried.
                    for (int j = 19; j <= 24; j++)
                    {
                        ReagentConsumptionAttribute attrReagentConsumption = linAddress.GetReagentConsumptionAttribute(j);
                        // The three status bytes 2..4 form a signed 24-bit count, and the shift by
                        // 8 is arithmetic. For example, bytes 00 01 00 give 256, and multiplier 5
                        // gives 5*256*0.01 = 12.8, truncated to 12.
                        if (attrReagentConsumption.Multiplier != 0)
                        {
                            // Получение строки состояния
                            DCent.SendToLIN(linAddress, 04, (byte) j, 05, 00, 00, 00, 00, out ret);

                            // Получение количества израсходованного через этот клапан реагента
                            int diffUsageMCl =
                                (int)
                                (attrReagentConsumption.Multiplier*
                                 ((ret[2] << 24) + (ret[3] << 16) + (ret[4] << 8) >> 8)*0.01);

                            // Container types other than D, C and L are read but added to no
                            // total.
                            switch (attrReagentConsumption.ContainerType)
                            {
                                // Разбавитель
                                case ReagentContainerTypes.Diluent:
                                    diluent += diffUsageMCl;
                                    break;
                                // Очиститель
                                case ReagentContainerTypes.Cleaner:
                                    cleaner += diffUsageMCl;
                                    break;
                                // Лизис
                                case ReagentContainerTypes.Lyse:
                                    lyse += diffUsageMCl;
                                    break;
                            }
                        }
                    }
                        
                    // Сброс регистра расхода в LIN
                    DCent.SendToLIN(linAddress, 04, 06, 07, 08, 09, 00, 00, out ret);
                }

                // Деление на 1000, чтобы получить значение в микролитрах
                diluent /= 1000;
                // Integer division truncates, so for example 1999 becomes 1.
                lyse /= 1000;
                cleaner /= 1000;
            }
            catch (Exception)
            {
                // Any failure on any LIN discards the partial totals, and all three outputs are
                // reported as 0.
                cleaner = diluent = lyse = 0;
            }
        }

    	#endregion
		#region File System Methods

        /// <summary>
        /// Генерация списка статусов процессов из xml-файлов.
        /// </summary>
        /// <param name="type">Тип устройства.</param>
        /// <param name="programName">Имя (номер) программы.</param>
        private static List<ContextStatus> PublishXmlFile(HYDRATpyes type, FluidicsFunctions programName)
        {
            List<ContextStatus> result = new List<ContextStatus>();

            HydraXMLProgram xProgram;
            SerialPortTypes commPort = SerialPortTypes.ControlWbc;
            // Any device type other than the two listed keeps the WBC port.
            switch (type)
            {
                case HYDRATpyes.Hydra10green:
                    commPort = SerialPortTypes.MAIN;
                    break;
                case HYDRATpyes.Hydra16green:
                    commPort = SerialPortTypes.ControlWbc;
                    break;
            }
            try
            {
				// If no table or program matches, a NullReferenceException is thrown. If more than
				// one matches, SingleOrDefault throws. Both cases are swallowed below, and an
				// empty list is returned.
				xProgram = childName.SingleOrDefault(hXml => hXml.HydraType == type)
                                                  .Progams.SingleOrDefault(xmlProg => xmlProg.Name == programName.GetFluidicsAttribute().ProgramName);


                // One Pending entry is added per context whose ShowStatus is exactly "true", using
                // a case-sensitive comparison.
                xProgram.Contexts
                        .Where(context => context.ShowStatus == "true")
						.ToList()
						.ForEach(context => result.Add(ContextStatus.Pending));
            }
            catch (Exception)
            {
            }

            return result;
        }

        #endregion
		#region Table Routine Methods

        /// <summary>
        /// Проверка актуальности общей таблицы клапанов в DCENT.
        /// </summary>
		public static bool IsWBCTableActual()
    		{
        		try
        		{
					byte[] commonTable = GetCommonTable(Settings.Default.IsWBCTableActual_Pneu_Type);
					if (commonTable == null)
						throw new Exception(Language.ResourceManager.GetString("HYDRA_xml_not_init"));

					// A table of odd length is rejected before the controller is read.
					if (commonTable.Length % 2 > 0) throw new Exception(Language.ResourceManager.GetString("Bad_HYDRA_xml"));

					byte[] wbcCommonTable;
					DCent.ReadTableLine(SerialPortTypes.ControlWbc, 00, 00, out wbcCommonTable);
					
					// The compared slice starts at the setting value and is also that many bytes
					// long. For example, a setting of 4 compares bytes 4..7. Either array being
					// too short makes GetRange throw.
					bool isTableActual = Enumerable.SequenceEqual(wbcCommonTable.ToList().GetRange(Settings.Default.IsWBCTableActual_Not_Valve_Begin, 
																								 Settings.Default.IsWBCTableActual_Not_Valve_Begin).ToArray(), 
                        				                          commonTable.ToList().GetRange(Settings.Default.IsWBCTableActual_Not_Valve_Begin,
                        				                                                        Settings.Default.IsWBCTableActual_Not_Valve_Begin).ToArray());

					if (isTableActual)
					{
						// When the tables match, the decoded table is stored as
						// LastSentCommonTable. From then on, LoadTables sees the reference as
						// equal and does not send it again.
						HydraXML xProgram = childName.SingleOrDefault(hXml => hXml.HydraType == Settings.Default.IsWBCTableActual_Pneu_Type);
					    xProgram.LastSentCommonTable = commonTable;
					}

        			return isTableActual;
				}
				catch (Exception ex)
        		{
					throw new PneuException() { PneuErrorCode=PneuErrorCodes.IsWBCTableActual, InnerException=ex };
        		}
    		}

    	/// <summary>
        /// Загрузка таблиц общих данных и программы для клапанов гидравлики.
        /// </summary>
		/// <param name="type">Тип устройства</param>
		/// <param name="programName">Номер своего уникального протокола</param>
        public static void LoadTables(HYDRATpyes type, FluidicsFunctions programName)
        {

            // Первоначальный анализ данных
            HydraXML xHydra = childName.SingleOrDefault(hXML => hXML.HydraType == type);

            // Проверка соответствия таблиц; если они несоответствуют, то загружаем заново
            if (!(xHydra.CommonTableDecoded).Equals(xHydra.LastSentCommonTable))
            {
                try
                {
                    // Array Equals is reference equality, so the check above passes only when
                    // LastSentCommonTable is this same array instance. Returning the program array
                    // makes the next call skip the upload.
                    xHydra.LastSentCommonTable = LoadCommonTable(type, xHydra.CommonTableDecoded);
                }
                catch (Exception ex)
                {
                    // An empty array can never be the decoded table instance, so the next call
                    // re-sends the common table after a failed upload.
                    xHydra.LastSentCommonTable = new byte[0];
                    throw ex;
                }
            }

            // Чтению WBC DC протоколы не нужны

            if (programName == FluidicsFunctions.WBCDCReading)
                return;

            // Проверка соответствия таблиц; если они несоответствуют, то загружаем заново
			HydraXMLProgram xProgram = xHydra.Progams.SingleOrDefault(prog => prog.Name == programName.GetFluidicsAttribute().ProgramName);

			// Programs are compared by name only. A changed program with the same name is not
			// re-sent until a failure or reload clears LastSentProgram.
			if (xHydra.LastSentProgram != xProgram.Name)
            {
                try
                {
					xHydra.LastSentProgram = LoadProgramTable(type, xProgram);
                }
                catch (Exception ex)
                {
                    // Clearing the name forces the program to be sent again on the next call.
                    xHydra.LastSentProgram = string.Empty;
                    throw ex;
                }
            }
		}
    	#endregion

		#region DCent Communication Methods

        /// <summary>
        /// Загрузка таблицы общих данных для клапанов гидравлики.
        /// </summary>
        /// <param name="type">Тип устройства.</param>
        /// <param name="program">Общие данные для клапанов.</param>
        public static byte[] LoadCommonTable(HYDRATpyes type, byte[] program)
        {
            try
            {
                SerialPortTypes fluidicsCommPort = SerialPortTypes.ControlWbc;

                switch (type)
                {
                    case HYDRATpyes.Hydra10green:
                        fluidicsCommPort = SerialPortTypes.MAIN;
                        break;
                    case HYDRATpyes.Hydra16green:
                        fluidicsCommPort = SerialPortTypes.ControlWbc;
                        break;
                }

                byte[] tmpCommonTable;
                DCent.ReadTableLine(fluidicsCommPort, 00, 00, out tmpCommonTable);
                // If the controller already holds the same slice, using the same start-and-length
                // rule, nothing is written and the table is treated as sent.
                if (Enumerable.SequenceEqual(tmpCommonTable.ToList().GetRange(Settings.Default.LoadCommonTable_Not_Valve_Begin,
                                                                             Settings.Default.LoadCommonTable_Not_Valve_Begin).ToArray(),
                                             program.ToList().GetRange(Settings.Default.LoadCommonTable_Not_Valve_Begin,
                                                                             Settings.Default.LoadCommonTable_Not_Valve_Begin).ToArray()))
                {
                    return program;
                }

                // Запись данных в DCENT
                int row = 0;
                // The source offset is computed from row, not from i. The two stay in step only
                // while LoadCommonTable_Bit_Height is 1.
                for (int i = 0; i < program.Length; i += WayPointTableRowLength)
                {
                    byte[] startTableLine = new byte[WayPointTableRowLength + Settings.Default.LoadCommonTable_Raw_Range];
                    startTableLine[Settings.Default.LoadCommonTable_Variable_Type] = (byte)(row * WayPointTableRowLength / Settings.Default.LoadCommonTable_Variable_Div %
                        Settings.Default.LoadCommonTable_Variable_Mod);
                    // Two line layouts exist, and the choice depends on whether the row length
                    // equals the configured non-GIS length.
                    if (WayPointTableRowLength == Settings.Default.LoadCommonTable_Not_GIS_Length)
                    {
                        // This path copies a full row with no bound check, so the program length
                        // must be a multiple of the row length.
                        Array.Copy(program, row * WayPointTableRowLength, startTableLine, Settings.Default.LoadCommonTable_Not_GIS_Copy, WayPointTableRowLength);
                        // The high part of the row index is stored in the last byte, after the data bytes.
                        startTableLine[Settings.Default.LoadCommonTable_Raw_Range + WayPointTableRowLength - 1] = (byte)(row >> Settings.Default.LoadCommonTable_Raw_Shift);
                        // Передача собранной таблицы в DCENT
                        DCent.WriteWayPoint(fluidicsCommPort, startTableLine);
                    }
                    else
                    {
                        // Math.Min trims the last partial row. For example, a 20-byte program with
                        // 8-byte rows copies 8, 8 and then 4 bytes.
                        Array.Copy(program, row * WayPointTableRowLength, startTableLine, Settings.Default.LoadCommonTable_GIS_Copy,
                                   Math.Min(WayPointTableRowLength, program.Length - row * WayPointTableRowLength));
                        startTableLine[Settings.Default.LoadCommonTable_Add_Variable] = (byte)(row * Settings.Default.LoadCommonTable_Add_Shift >> Settings.Default.LoadCommonTable_Add_Shift); // Старший байт строки
                        // Передача собранной таблицы в DCENT
                        DCent.WriteWayPointTableLine(fluidicsCommPort, startTableLine);
                    }
                    row += Settings.Default.LoadCommonTable_Bit_Height;
                }

                // Запись общей таблицы открытия клапанов
                DCent.WritePressure(fluidicsCommPort);

                return program;
            }
            catch (Exception ex)
            {
                throw new PneuException() { PneuErrorCode = PneuErrorCodes.CommonTable, InnerException = ex };
            }
        }

    	/// <summary>
		/// Загрузка таблицы программы в DCENT.
		/// </summary>
		public static string LoadProgramTable(HYDRATpyes type, HydraXMLProgram xProgram)
		{
            try
            {
                var tableLine = new ContextTableWriter();
                // The port from settings is used only for device types not listed below.
                tableLine.commState = Settings.Default.LoadProgramTable_Comm_Port;
                switch (type)
                {
                    case HYDRATpyes.Hydra10green:
                        tableLine.commState = SerialPortTypes.MAIN;
                        break;
                    case HYDRATpyes.Hydra16green:
                        tableLine.commState = SerialPortTypes.ControlWbc;
                        break;
                }

                // Contexts are loaded in list order. An exception from any of them stops the load
                // and is wrapped below, so LoadTables clears the program name.
                xProgram.Contexts.ForEach(tableLine.WriteContext);
                return xProgram.Name;
            }
            catch (Exception ex)
            {
                throw new PneuException() {PneuErrorCode = PneuErrorCodes.Program, InnerException = ex};
            }
		}

        #endregion
            
        #region DataBase Read/Write Methods

        /// <summary>
        /// Загрузка XML-таблиц гидравлики
        /// </summary>
        /// <param name="type">Тип устройства.</param>
        /// <param name="path">Путь к XML-таблице гидравлики.</param>
        public static void LoadHydraXml(HYDRATpyes type, string path)
        {
            // 1) Десериализация строки в класс
            try
            {
                using (TextReader txtReader = new StreamReader(path))
                {
                    var iSerializer = new XmlSerializer(typeof(HydraXML));
                    HydraXML localXML = (HydraXML)iSerializer.Deserialize(txtReader);

                    // The device type passed in always overrides whatever the file contains.
                    localXML.HydraType = type;

                    // 2) Обработка прежних копий таблицы
                    List<HydraXML> curItems = childName.Where(relDW => relDW.HydraType == type).ToList();
                    // Existing entries for this type are passed to RemoveHydra before the
                    // new copy is added.
                    curItems.ForEach(RemoveHydra);
            
                    // 3) Обновление копии таблицы
                    childName.Add(localXML);
                }
            }
            catch (Exception ex)
            {
                // A file or deserialization failure leaves the collection unchanged, because
                // nothing is added before the new copy is complete.
                throw new PneuException(){PneuErrorCode = PneuErrorCodes.LoadHydraFile, InnerException = ex};
            }
        }

		/// <summary>
		/// Чтение XML-таблицы гидравлики.
		/// </summary>
		/// <param name="type">Тип устройства.</param>
		/// <param name="path">Путь к XML-таблице гидравлики.</param>
		public static HydraXML ReadHydraXml(HYDRATpyes type, string path)
		{
			// 1) Десериализация строки в класс
			try
			{
				using (TextReader txtReader = new StreamReader(path))
				{
					var iSerializer = new XmlSerializer(typeof (HydraXML));
					// The result is not added to the collection, so the loaded tables are not
					// affected.
					return (HydraXML) iSerializer.Deserialize(txtReader);
				}
			}
			catch (Exception ex)
			{
				throw new PneuException() {PneuErrorCode = PneuErrorCodes.ReadHydraFile, InnerException = ex};
			}
		}

		/// <summary>
		/// Определение пула таблиц для клапанов гидравлики по типу устройства
		/// </summary>
		/// <param name="type">Тип устройства.</param>
		public static byte[] GetCommonTable(HYDRATpyes type)
		{
			// SingleOrDefault throws if more than one table is stored for the type. Null means
			// none has been loaded.
			HydraXML xHydra = childName.SingleOrDefault(relDW => relDW.HydraType == type);

			return xHydra == null ? null : xHydra.CommonTableDecoded;
		}

		/// <summary>
		/// Получение версии XML-таблиц гидравлики по типу устройства
		/// </summary>
		/// <param name="type">Тип устройства.</param>
		public static string GetHydraVersion(HYDRATpyes type)
		{
			HydraXML xHydra = childName.SingleOrDefault(relDW => relDW.HydraType == type);

			// An empty string means no table has been loaded for this type.
			return xHydra == null ? "" : xHydra.mercurialInfo;
		}

		#endregion

		#endregion
	}
}
