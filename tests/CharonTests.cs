using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Braneza.Charon.Communication;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Xunit;

namespace Braneza.Tests
{
    public class CharonTests
    {
        // EnumExtensions is internal to Charon, so its reader is called through reflection.
        static int GetDescriptionValue(Enum e)
        {
            MethodInfo m = typeof(DCentCommands).Assembly.GetType("Braneza.Charon.EnumExtensions")
                .GetMethod("GetDescriptionValue", BindingFlags.Public | BindingFlags.Static);
            return (int)m.Invoke(null, new object[] { e });
        }

        [Fact]
        public void AnswerLengthIsTheFileTokenOfTheCommand()
        {
            Assert.Equal(2048, GetDescriptionValue(DCentCommands.DCENT_HISTOGRAM));
            Assert.Equal(1536, GetDescriptionValue(DCentCommands.DCENT_GETPROBEV));
            Assert.Equal(2, GetDescriptionValue(DCentCommands.DCENT_VERSION));
            Assert.Equal(0, GetDescriptionValue(DCentCommands.DCENT_EXECUTE));
        }

        [Fact]
        public void AnswerLengthWithoutFileTokenIsTheDefault()
        {
            Assert.Equal(24910, GetDescriptionValue((DCentCommands)0x10));
        }

        [Fact]
        public void PneuExceptionMessageNamesTheErrorCodeAndTheLINResponse()
        {
            PneuException e = new PneuException(PneuErrorCodes.LIN) { Output = new byte[] { 0x0A, 0xFF } };
            Assert.Equal("LIN 0A FF", e.Message);
            Assert.Contains("LIN 0A FF", e.ToString());
        }

        [Fact]
        public void PrimeModeCarriesItsWizardPhases()
        {
            PhaseAttribute[] phases = (PhaseAttribute[])typeof(PrimeDrainModes).GetField(PrimeDrainModes.Prime_Dil.ToString())
                .GetCustomAttributes(typeof(PhaseAttribute), false);
            PhaseAttribute first = phases.OrderBy(p => p.Order).First();
            Assert.Equal(2, phases.Length);
            Assert.Equal(Strings.Service_expl_first, first.Header);
            Assert.Equal(Strings.Main_prime_dil_during, first.Description);
        }

        [Fact]
        public void HydraXMLTableIsWrittenAndReadBack()
        {
            HydraXML table = new HydraXML { CommonTable = Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }), mercurialInfo = "r1" };
            HydraXMLProgram program = new HydraXMLProgram { Name = "init" };
            program.Contexts.Add(new HydraXMLContext { Name = "init_o", Index = 2, Value = Convert.ToBase64String(new byte[] { 0xAA, 0x55 }) });
            table.Progams.Add(program);

            XmlSerializer serializer = new XmlSerializer(typeof(HydraXML));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, table);
            Assert.Contains("<hydraXMLProgramList>", writer.ToString());
            HydraXML read = (HydraXML)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal("r1", read.mercurialInfo);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, read.CommonTableDecoded);
            Assert.Equal("01:02:03:04 / 05:06:07:08", read.CommonTableVersion);
            HydraXMLContext context = read.Progams.Single(p => p.Name == "init").Contexts.Single();
            Assert.Equal("init_o", context.Name);
            Assert.Equal(2, context.Index);
            Assert.Equal(new byte[] { 0xAA, 0x55 }, context.ValueDecoded);
        }

        [Fact]
        public void FluidicsAttributeNamesTheProgramAndDefaultsWithoutOne()
        {
            FluidicsAttribute init = FluidicsFunctions.Init.GetFluidicsAttribute();
            Assert.Equal("init", init.ProgramName);
            Assert.True(init.StartupInit);
            Assert.Null(((FluidicsFunctions)(-1)).GetFluidicsAttribute().ProgramName);
        }

        [Fact]
        public void ReagentConsumptionAttributeIsChosenByValveState()
        {
            ReagentConsumptionAttribute consumption = LINAddresses.Injector_SI.GetReagentConsumptionAttribute(0);
            Assert.Equal(ReagentContainerTypes.Lyse, consumption.ContainerType);
            Assert.Equal(1, consumption.Multiplier);
            Assert.Null(LINAddresses.Injector_SI.GetReagentConsumptionAttribute(4));
            Assert.Null(LINAddresses.DHGB.GetReagentConsumptionAttribute(0));
        }

        [Fact]
        public void LINAttributeTypeIsThePortOrNone()
        {
            Assert.Equal(SerialPortTypes.ControlRbc, LINAddresses.DHGB.GetLINAttributeType());
            Assert.Equal(SerialPortTypes.None, ((LINAddresses)99).GetLINAttributeType());
        }

        [Fact]
        public void AMeasurementsPartialResultsMergeWithoutWipingAndAreCheckedForTheirLengths()
        {
            FluidicsOutParameter received = new FluidicsOutParameter { RawDataWBC = new byte[] { 7 }, Temperature = 36 };
            received.Merge(new FluidicsOutParameter
            {
                RawDataWBC = new byte[0], RawDataRBC = new byte[] { 8 }, Temperature = 0,
                Common0 = new byte[21], Common1 = new byte[21], MeasurementOutVariables = new byte[22],
                MeasurementInVariables = new byte[22], Pressure = new byte[22], MeasurementInfo = new byte[31],
                HGBGreen = new byte[23], HGBGreenSlots = new byte[0], DCLevel = new byte[21],
                RBCHisto = new byte[64], ProbeV = new byte[107],
            });

            // An empty raw sequence and a zero reading count as not reported.
            Assert.Equal(new byte[] { 7 }, received.RawDataWBC);
            Assert.Equal(36, received.Temperature);
            Assert.True(received.IsValid());

            // A wrong length fails; its message is a hidden resource text, so the reader throws.
            received.ProbeV = new byte[106];
            Assert.ThrowsAny<Exception>(() => received.IsValid());
        }
    }
}
