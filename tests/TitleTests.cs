using System;
using Xunit;

public class TitleTests : GameTest
{
	[Theory]
	[InlineData("ja_JP.UTF-8", "Japanese")]
	[InlineData("en_US.UTF-8", "English")]
	public void TitlePicksTheLanguageOfTheSystem (string lang, string language)
	{
		Environment.SetEnvironmentVariable("LANG", lang);
		Host.Start();
		Assert.Equal(language, Localization.language);
	}
}
