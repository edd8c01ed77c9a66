using System;
using System.Reflection;
using Braneza.Charon.Communication;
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
    }
}
