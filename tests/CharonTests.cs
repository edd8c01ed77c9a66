using System;
using System.Linq;
using System.Reflection;
using Braneza.Charon.Communication;
using Braneza.Charon.Pneumatics;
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
    }
}
