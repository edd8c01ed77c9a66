using System;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.CYSAFEN;
using Braneza.Thalia.Globalization;
using Xunit;

namespace Braneza.Tests
{
    public class ThaliaTests
    {
        [Fact]
        public void TextOfAStringsMemberIsItsName()
        {
            Assert.Equal("ENGLISH", Strings.ENGLISH.Translate());
            Assert.Equal("SerializationLogEntry", Strings.SerializationLogEntry.Infuse("error", Environment.NewLine, "type"));
        }

        [Fact]
        public void TextOfATranslateMarkedMemberComesFromItsAttribute()
        {
            // Units is 003's, Languages joined into Thalia from 003.
            Assert.Equal("kpL", Units.KilopuL.GetTranslateAttribute().Translate());
            Assert.Equal("KOREAN", TranslateExtension.Translate(Languages.Kor.GetTranslateAttribute()));
        }

        [Fact]
        public void MemberWithoutTranslateAttributeGivesNone()
        {
            Assert.Same(TranslateAttribute.None, ParameterColumns.Disabled.GetTranslateAttribute());
            Assert.Same(TranslateAttribute.None, ((Units)99).GetTranslateAttribute());
        }

        [Fact]
        public void InstalledVariantOffersItsLanguages()
        {
            // tests/App.config names the variant, as the program's configuration does.
            Assert.Equal(IWNs.Overseas, CYSAFEN.Current);
            Assert.Contains(Languages.Eng, CYSAFEN.Current.GetDeploymentAttributeLanguageList());
            Assert.True(CYSAFEN.Current.GetDeploymentAttributeValue());
        }

        [Fact]
        public void VariantWithoutDeploymentAttributeOffersNoLanguage()
        {
            Assert.Empty(IWNs.menu.GetDeploymentAttributeLanguageList());
            Assert.False(IWNs.menu.GetDeploymentAttributeValue());
            Assert.Empty(((IWNs)999).GetDeploymentAttributeLanguageList());
        }
    }
}
