using System;
using System.Text;
using System.Threading;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// 유체 및 온도센서 정보 
    /// </summary>
    public partial class Fluidics
    {
        /// <summary>
        /// 온도센서 값 읽음
        /// </summary>
        /// <param name="value">온도 값</param>
        static public void ReadTemperature(out int value)
        {
            // The output is zeroed first so it has a defined value even when the method ends by
            // throwing.
            value = 0;
            try
            {
                // The HGB reference is fetched from the board only while the cached value is below
                // 1. WriteTemperatureReference resets it to 0, so the next read after a write
                // always fetches it again.
                if (HGBTempReference < 1)   //Low, High Reference가 기본값일때만 GET 명령을 보낸다.
                {
                    byte[] bytes;
                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.TEMPERATURE,
                        (byte)LinCanTypes.REG,
                        (byte)TemperatureRegisters.REF0,
                        (byte)LinCanCMDs.GET,
                        0x00, 0x00, 0x00, out bytes);

                    // Replies carry a big-endian 16-bit value in bytes 2 and 3. For example, 0x01
                    // and 0x2C give 1 * 256 + 44 = 300.
                    HGBTempReference = bytes[2] * 256 + bytes[3];
                }
                byte[] response = null;
                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                    LinCanPneuIDs.TEMPERATURE,
                    (byte)LinCanTypes.REG,
                    (byte)TemperatureRegisters.PRSB,
                    (byte)LinCanCMDs.GET,
                    0x00, 0x00, 0x00, out response);

                // The sensor reading uses the same big-endian layout as the reference value.
                value = response[2] * 256 + response[3];
            }
            catch (Exception e)
            {
                // Any failure is reported under one connection error code, with the original
                // exception kept as the inner exception.
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.ReadTemp;
                ex.InnerException = e;
                throw ex;
            }
        }

        ///     <summary>
        ///     HGB 온도센서의 Temp. Ref. 값 설정
        ///     </summary>
        ///     <param name="value">Temp. Ref. High 값</param>
        ///     <param name="value1">Temp. Ref. Low 값</param>
        static public void WriteTemperatureReference(int value, int value1)
        {
            try
            {
                // Clearing the cached references makes ReadTemperature fetch them from the board
                // again on its next call.
                HGBTempReference = 0;
                HGBTempReference1 = 0;

                // BitConverter follows the platform's byte order, which is little-endian on .NET
                // Framework for x86 and x64, so temp[0] is the low byte.
                byte[] temp = BitConverter.GetBytes(value);
                byte[] temp1 = BitConverter.GetBytes(value1);

                byte[] response;

                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                    LinCanPneuIDs.TEMPERATURE,
                    (byte)LinCanTypes.REG,
                    (byte)TemperatureRegisters.REF0,
                    (byte)LinCanCMDs.SET,
                    temp[0], temp[1],
                    (byte)TemperatureRegisters.REF1, out response);

                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                    LinCanPneuIDs.TEMPERATURE,
                    (byte)LinCanTypes.REG,
                    (byte)TemperatureRegisters.REF1,
                    (byte)LinCanCMDs.SET,
                    temp1[0], temp1[1],
                    0x00, out response);
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.WriteTempRef;
                ex.InnerException = e;
                throw ex;
            }

        }
        ///     <summary>
        ///     HGB 온도센서의 Temp. Ref. 값 읽음
        ///     </summary>
        ///     <param name="value">Temp. Ref. High 값</param>
        ///     <param name="value1">Temp. Ref. Low 값</param>
        static public void ReadTemperatureReference(out int value, out int value1)
        {
            // Both outputs stay 0 unless the reply is decoded. value1 is filled from bytes 4 and
            // 5 of the reply.
            value = 0;
            value1 = 0;
            try
            {
                byte[] response;
                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                    LinCanPneuIDs.TEMPERATURE,
                    (byte)LinCanTypes.REG,
                    (byte)TemperatureRegisters.REF0,
                    (byte)LinCanCMDs.GET,
                    0x00, 0x00,
                    (byte)TemperatureRegisters.REF1, out response);
                value = response[2] * 256 + response[3];
                value1 = response[4] * 256 + response[5];
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.ReadTempRef;
                ex.InnerException = e;
                throw ex;
            }
        }

        ///     <summary>
        ///     Heater의 온도, PCB 내부의 온도, Heater의 Error 상황을 반환한다.
        ///     </summary>
        ///     <param name="heaterTemp">Heater 온도</param>
        ///     <param name="heatSinkTemp">Heat Sink 온도</param>
        ///     <param name="insideTemp">PCB 내부 온도</param>
        ///     <param name="isProtection">Heater 에러상황</param>
        static public void ReadHeaterTemperature(out float heaterTemp, out float heatSinkTemp, out float insideTemp, out bool isProtection)
        {
            // NaN marks readings the heater type does not supply. An NHEATER only fills
            // heaterTemp, so heatSinkTemp and insideTemp stay NaN and isProtection stays false.
            insideTemp = heatSinkTemp = heaterTemp = float.NaN;
            isProtection = false;
            byte[] response = null;
            bool isAvailableThirtTempValue = false;
            // GetHeaterType makes its own bus read first, so each call here costs two bus
            // transactions. An unknown type throws before any reading is taken.
            switch (GetHeaterType())
            {
                case HeaterTypes.NHEATER:
                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)LinCanTypes.REG,
                        (byte)HeaterRegisters.PROB,
                        (byte)LinCanCMDs.GET,
                        0x00, 0x00, 0x00, out response);
                    
                    break;
                case HeaterTypes.MEANDERHEATER:
                    // Only the meander heater's reply holds heat sink and inside temperatures in
                    // bytes 4 to 7.
                    isAvailableThirtTempValue = true;
                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                     LinCanPneuIDs.HEATER,
                     (byte)LinCanTypes.REG,
                     (byte)HeaterRegisters.PROB,
                     (byte)LinCanCMDs.GET,
                     0x00, 0x00, 0x00, out response);
                    break;
                default:
                    throw new PneuException(PneuErrorCodes.UnknownHeater);
            }
            
            if (response != null)
            {
                // Only the low nibble of byte 2 belongs to the 12-bit heater reading, because the
                // top bit of byte 2 is the protection flag.
                heaterTemp = Fluidics.ADCvalToTemp((ushort)((response[2] & 0x0f) * 256 + response[3]));
                if (isAvailableThirtTempValue == true)
                {
                    heatSinkTemp = Fluidics.ADCvalToTemp((ushort)(response[4] * 256 + response[5]));
                    insideTemp = Fluidics.ADCvalToTemp((ushort)(response[6] * 256 + response[7]));
                    // Bit 7 of byte 2 is set when the heater reports a fault.
                    isProtection = (response[2] & 0x80) == 0x80;//Heater에 에러가 존재하면 1

                }
            }
        }

        ///     <summary>
        ///     Heater의 온도, PCB 내부의 온도, Heater의 Error 상황을 Event로 반환한다.
        ///     </summary>
        public static void ReadHeaterTemperature()
        {
            try
            {
                float heaterTemp, heatSinkTemp, insideTemp;
                bool isProtection;

                ReadHeaterTemperature(out heaterTemp, out heatSinkTemp, out insideTemp, out isProtection);
                // The event carries the three temperatures but not the protection flag. A null
                // sender is passed because the method is static.
                if (HeaterEvent != null) HeaterEvent(null, new HeaterEventArgs(heaterTemp, heatSinkTemp, insideTemp));
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.ReadTemp;
                ex.InnerException = e;
                throw ex;
            }
        }

        ///    <summary>
        ///    Heater의 종류를 반환한다.
        ///    </summary>
        ///    <returns>Heater Type</returns>
        static public HeaterTypes GetHeaterType()
        {
            try
            {
                byte[] response = null;
                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)LinCanTypes.REG,
                        (byte)HeaterRegisters.TTYPE,
                        (byte)LinCanCMDs.GET,
                        0x00, 0x00, 0x00, out response);
                // The raw type byte minus 1 picks the heater. Raw 1 gives NHEATER and raw 3 gives
                // MEANDERHEATER. Any other value throws, and the catch below then rewraps it as a
                // connection problem.
                switch (response[2] - 1)
                {
                    case 0: return HeaterTypes.NHEATER;
                    case 2: return HeaterTypes.MEANDERHEATER;
                    default:
                        throw new PneuException(PneuErrorCodes.UnknownHeater);
                }
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.HeaterType;
                ex.InnerException = e;
                throw ex;
            }
        }

        ///    <summary>
        ///    Heater의 Target 온도, Propotional gain 설정
        ///    </summary>
        ///    <param name="targetTemp">Hegiht의 Target 온도</param>
        ///    <param name="proportionalGain">Propotional gain</param>
        static public void WriteHeaterTemperature(double targetTemp, int proportionalGain)
        {
            try
            {
                byte[] response = null;
                // The target is sent as a thermistor ADC count, not in degrees. At 25 °C it is 93.
                // Casting to ushort drops the fraction.
                byte[] byteTemp = BitConverter.GetBytes((ushort)TempToADCval(targetTemp));
                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                    LinCanPneuIDs.HEATER,
                    (byte)HeaterRegisters.TREF,
                    byteTemp[0], byteTemp[1],
                    (byte)proportionalGain, 0x00,
                    (byte)LinCanCMDs.SET, out response);
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.WriteTemp;
                ex.InnerException = e;
                throw ex;
            }
        }

        ///    <summary>
        ///    Heater의 Target 온도, Propotional gain, Integral gain, Fuzzy 계수 설정
        ///    </summary>
        ///    <param name="targetTemp">Hegiht의 Target 온도</param>
        ///    <param name="proportionalGain">Propotional gain</param>
        ///    <param name="integralGain">Integral gain</param>
        ///    <param name="fuzzy">Fuzzy 계수</param>
        static public void WriteMeanderTargetTemperature(double targetTemp, int proportionalGain, int integralGain, short[] fuzzy)
        {
            try
            {
                byte[] response = null;
                byte[] byteTemp = BitConverter.GetBytes((ushort)TempToADCval(targetTemp));
                // The gains are cast to short before conversion, so only their low 16 bits reach
                // the board, low byte first.
                byte[] byteProGain = BitConverter.GetBytes((short)proportionalGain);
                byte[] byteIntGain = BitConverter.GetBytes((short)integralGain);
                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                    LinCanPneuIDs.HEATER,
                    (byte)HeaterRegisters.PGAIN,
                    (byte)byteProGain[0], (byte)byteProGain[1],
                    (byte)byteIntGain[0], (byte)byteIntGain[1],
                    (byte)LinCanCMDs.SET, out response);

                // When fuzzy coefficients are given, the target goes to the register 0x10 above
                // TREF instead of TREF itself.
                byte tempValue = (byte)(HeaterRegisters.TREF + (fuzzy != null ? 0x10 : 0x00));
                Communication.DCent.SendToLIN(LINAddresses.PNEU,
                    LinCanPneuIDs.HEATER,
                    (byte)tempValue,
                    byteTemp[0], byteTemp[1],
                    0x00, 0x00, (byte)LinCanCMDs.SET, out response);

                // fuzzy must hold at least six values, used as three pairs. Each pair is written
                // to one threshold register and again to the register 0x10 above it.
                if (fuzzy != null)
                {
                    byte[] byteFuz1 = BitConverter.GetBytes(fuzzy[0]);
                    byte[] byteFuz2 = BitConverter.GetBytes(fuzzy[1]);


                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)HeaterRegisters.ERR_TH0,
                        byteFuz1[0], byteFuz1[1],
                        byteFuz2[0], byteFuz2[1],
                        (byte)LinCanCMDs.SET, out response);

                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)(HeaterRegisters.ERR_TH0 + 0x10),
                        byteFuz1[0], byteFuz1[1],
                        byteFuz2[0], byteFuz2[1],
                        (byte)LinCanCMDs.SET, out response);


                    byteFuz1 = BitConverter.GetBytes(fuzzy[2]);
                    byteFuz2 = BitConverter.GetBytes(fuzzy[3]);

                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)HeaterRegisters.ERR_TH1,
                        byteFuz1[0], byteFuz1[1],
                        byteFuz2[0], byteFuz2[1],
                        (byte)LinCanCMDs.SET, out response);

                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)(HeaterRegisters.ERR_TH1 + 0x10),
                        byteFuz1[0], byteFuz1[1],
                        byteFuz2[0], byteFuz2[1],
                        (byte)LinCanCMDs.SET, out response);

                    byteFuz1 = BitConverter.GetBytes(fuzzy[4]);
                    byteFuz2 = BitConverter.GetBytes(fuzzy[5]);

                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)HeaterRegisters.ERR_TH2,
                        byteFuz1[0], byteFuz1[1],
                        byteFuz2[0], byteFuz2[1],
                        (byte)LinCanCMDs.SET, out response);

                    Communication.DCent.SendToLIN(LINAddresses.PNEU,
                        LinCanPneuIDs.HEATER,
                        (byte)(HeaterRegisters.ERR_TH2 + 0x10),
                        byteFuz1[0], byteFuz1[1],
                        byteFuz2[0], byteFuz2[1],
                        (byte)LinCanCMDs.SET, out response);
                }

            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.WriteMeanderTemp;
                ex.InnerException = e;
                throw ex;
            }
        }

        /// <summary>
        /// ADCvalue를 온도로 변경
        /// </summary>
        /// <param name="adcValue">ADC Value</param>
        /// <returns>온도값</returns>
        static private float ADCvalToTemp(ushort adcValue)
        {
            float kelvinOffset = 273.15f;
            float referenceTemp = kelvinOffset + 25.0f;
            // This is the beta thermistor model with a 100 kΩ thermistor at 25 °C, a 10 kΩ divider
            // resistor and a 10-bit ADC. For example, an ADC value of 93 gives (930 * 10000) / (93
            // * 100000) = 1, so the log is 0 and the result is 25 °C. An ADC value of 0 divides by
            // zero.
            double logResistValue = Math.Log((double)((1023 - adcValue) * 10000f / (adcValue * 100000f)));

            // 3036 is the beta constant shared with TempToADCval. Changing it in one method and
            // not the other breaks the round trip.
            double temperature = 1.0 / (1 / referenceTemp + (1.0 / 3036) * logResistValue);

            return (float)(temperature - kelvinOffset);
        }

        /// <summary>
        /// Heater의 온도를 ADC값으로 변경.
        /// </summary>
        /// <param name="temp">온도값</param>
        /// <returns>ADC Value</returns>
        static public float TempToADCval(double temp)
        {
            // This is the inverse of ADCvalToTemp. At 25 °C the exponent is 0, so the resistance
            // is 100000.
            float resistance = 100000 * (float)Math.Exp(-3036 * (1 / (273.15f + 25) - 1 / (273.15f + temp)));
            // This is the divider output scaled to 10 bits. For example, 1023 / 110000 * 10000 =
            // 93.0 at 25 °C.
            float re = 1023f / (resistance + 10000f) * 10000f;
            return re;
        }

        /// <summary>
        /// This writes the impedance amplifier gain, with up to three attempts. Only the failure on
        /// the third attempt is thrown, as a write timeout.
        /// </summary>
        static public void WriteImpAmp(int gain)
        {
            int i = 0;
            while (i < 3)
            {
                try
                {
                    byte[] answer;
                    // The current frame is read first so that bytes other than 0 to 3 are written
                    // back unchanged.
                    int level = ReadImpAmp(out answer);
                    // The gain is stored big-endian, twice, in bytes 0-1 and 2-3. For example, 300
                    // gives 0x01, 0x2C, 0x01, 0x2C.
                    answer[0] = (byte)(gain / 256);
                    answer[1] = (byte)(gain % 256);
                    answer[2] = (byte)(gain / 256);
                    answer[3] = (byte)(gain % 256);
                    bool Ampdata = Communication.DCent.SetAmp(Communication.SerialPortTypes.CAN, 0xAA, answer);
                    break;
                }
                catch (Exception e)
                {
                    if (i >= 2)
                    {
                        PneuException ex = new PneuException();
                        ex.PneuErrorCode = PneuErrorCodes.SetImpAmp;
                        ex.InnerException = e;
                        throw ex;
                    }
                    i++;
                    continue;
                }
            }
        }

        /// <summary>
        /// AMP 값 설정
        /// </summary>
        static public void WriteOptAmp(int? lowAngle, int? highAngle, int? lowAngleDCLevelAverage, int? highAngleDCLevelAverage)
        {
            try
            {
                byte[] answer;
                // This is a read-modify-write: any argument left null keeps the value the board
                // already holds.
                ReadOptAmp(out answer);
                if (lowAngle != null)
                {
                    // Values above 65535 lose their upper bits when split into two bytes.
                    answer[0] = (byte)(lowAngle.Value / 256);
                    answer[1] = (byte)(lowAngle.Value % 256);
                    answer[2] = (byte)(lowAngle.Value / 256);
                    answer[3] = (byte)(lowAngle.Value % 256);
                }
                if (highAngle != null)
                {
                    answer[4] = (byte)(highAngle.Value / 256);
                    answer[5] = (byte)(highAngle.Value % 256);
                    answer[6] = (byte)(highAngle.Value / 256);
                    answer[7] = (byte)(highAngle.Value % 256);
                }
                if (lowAngleDCLevelAverage != null)
                {
                    // Only bytes 10 to 13 hold the DC level averages. On read, only their low 12
                    // bits count.
                    answer[10] = (byte)(lowAngleDCLevelAverage.Value / 256);
                    answer[11] = (byte)(lowAngleDCLevelAverage.Value % 256);
                }
                if (highAngleDCLevelAverage != null)
                {
                    answer[12] = (byte)(highAngleDCLevelAverage.Value / 256);
                    answer[13] = (byte)(highAngleDCLevelAverage.Value % 256);
                    
                }
                bool Ampdata = Communication.DCent.SetAmp(Communication.SerialPortTypes.CAN, 0xAB, answer);
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.SetOptAmp;
                ex.InnerException = e;
                throw ex;
            }
        }

        /// <summary>
        /// AMP 값 설정
        /// </summary>
        static public void WriteOptAmpRAM(int lowAngle, int highAngle)
        {
            try
            {
                byte[] answer;
                // In the RAM frame, byte 1 selects the channel, 0x01 for the high angle and 0x00
                // for the low angle. The value goes big-endian in bytes 2 and 3.
                byte[] data = { 0xAB, 0x01, 0x00, 0x00, 0x00 };
                data[2] = (byte)(highAngle / 256);
                data[3] = (byte)(highAngle % 256);
                answer = data;
                Communication.DCent.SetAmpRAM(Communication.SerialPortTypes.CAN, 0xAB, answer);
                ///Laser Power의 값을 overwrite 시키는 현상을 막기 위해 delay 시간 추가시킴.
                Thread.Sleep(50);
                // A new array is built so the second frame does not reuse the high-angle frame.
                data = new byte[] { 0xAB, 0x00, 0x00, 0x00, 0x00 };
                data[2] =(byte)(lowAngle / 256);
                data[3] =(byte)(lowAngle % 256);
                answer = data;
                bool Ampdata = Communication.DCent.SetAmpRAM(Communication.SerialPortTypes.CAN, 0xAB, answer);
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.SetOptAmp;
                ex.InnerException = e;
                throw ex;
            }
        }

        /// <summary>
        /// IMP Amp 값을 읽음.(for 출력)
        /// </summary>
        static public void ReadImpAmp(out int gain)
        {
            byte[] answer;
            gain = ReadImpAmp(out answer);
        }

        /// <summary>
        /// IMP Amp 값을 읽음.
        /// </summary>
        /// <param name="answer">수신 데이터</param>
        static public int ReadImpAmp(out byte[] answer)
        {
            // This returns the big-endian gain from bytes 0-1 and passes the raw frame back for
            // read-modify-write callers.
            int gain = 0;
            answer = null;
            try
            {
                bool Ampdata = Communication.DCent.GetAmp(Communication.SerialPortTypes.CAN, 0xAA, out answer);
                gain = answer[0] * 256 + answer[1];
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.GetImpAmp;
                ex.InnerException = e;
                throw ex;
            }
            return gain;
        }

        /// <summary>
        /// AMP 값 읽음.(for 출력)
        /// </summary>
        static public void ReadOptAmp(out int lowAngle, out int highAngle, out int lowAngleDCLevelAverage, out int highAngleDCLevelAverage)
        {
            int laserTatol;
            ReadOptAmp(out lowAngle, out highAngle, out lowAngleDCLevelAverage, out highAngleDCLevelAverage, out laserTatol);
        }

        static public void ReadOptAmp(out int lowAngle, out int highAngle, out int lowAngleDCLevelAverage, out int highAngleDCLevelAverage, out int laserProfileType)
        {
            lowAngle = 0;
            highAngle = 0;
            lowAngleDCLevelAverage = 0;
            highAngleDCLevelAverage = 0;
            laserProfileType = 0;
            byte[] answer;
            ReadOptAmp(out answer);
            // Each value is a big-endian pair from the optical amplifier frame.
            lowAngle = answer[0] * 256 + answer[1];
            highAngle = answer[4] * 256 + answer[5];
            // Only the low nibble of the high byte belongs to the DC level average.
            lowAngleDCLevelAverage = (0x0f & answer[10]) * 256 + answer[11];
            highAngleDCLevelAverage = (0x0f & answer[12]) * 256 + answer[13];
            // The profile type uses the upper nibble of byte 12 with byte 13, so it shares byte 13
            // with highAngleDCLevelAverage.
            laserProfileType = (0xf0 & answer[12]) * 256 + answer[13];
        }

        /// <summary>
        /// This reads the same frame as ReadOptAmp, not a separate RAM read. highAngle comes from
        /// bytes 4-5.
        /// </summary>
        static public void ReadOptAmpRAM(out int lowAngle, out int highAngle)
        {
            lowAngle = 0;
            highAngle = 0;
            byte[] answer;
            ReadOptAmp(out answer);
            lowAngle = answer[0] * 256 + answer[1];
            highAngle = answer[4] * 256 + answer[5];
        }
        /// <summary>
        /// AMP 값 읽음.
        /// </summary>
        /// <param name="answer">수신 데이터</param>
        static public void ReadOptAmp(out byte[] answer)
        {
            // answer stays null if GetAmp throws before assigning it.
            answer = null;
            try
            {
                bool Ampdata = Communication.DCent.GetAmp(Communication.SerialPortTypes.CAN, 0xAB, out answer);
            }
            catch (Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.GetOptAmp;
                ex.InnerException = e;
                throw ex;
            }
        }
    }

}
