/*
 * Checks SocialMissionWorkArea's charity handlers and RalvaTorLink's menu handlers by calling them
 * by name through reflection. The Play handlers must save the charity under the "Charity" pref and
 * show it in the selection label. The other handlers must each leave their address in
 * Engine.openedURL, where the stub's OpenURL keeps it.
 */
using UnityEngine;
using Xunit;

public class CharityTests : SceneTest
{
	[Theory]
	[InlineData("TorveNo", "Brave Kids Foundation", "http://bravekids.example/", "http://bravekids.example/donate/")]
	[InlineData("CyleTor", "Sunrise Families", "http://sunrisefamilies.example", "http://sunrisefamilies.example/donate/")]
	[InlineData("C4C", "Courage Fund", "http://couragefund.example/", "http://couragefund.example/donate/")]
	public void CharityHandlersSaveTheChoiceAndOpenItsAddresses(string charity, string name, string learnMore, string donate)
	{
		SocialMissionWorkArea area = Add<SocialMissionWorkArea>();
		area.charityselection = Label("charityselection");
		// GetMethod finds only public methods, and a name it cannot find gives null, so Invoke
		// throws and the row fails.
		typeof(SocialMissionWorkArea).GetMethod(charity + "Play").Invoke(area, null);
		// The saved pref and the label are read only after one frame has run.
		Engine.Frame();
		Assert.Equal(name, PlayerPrefs.GetString("Charity"));
		Assert.Equal(name, area.charityselection.text);
		typeof(SocialMissionWorkArea).GetMethod(charity + "LearnMore").Invoke(area, null);
		// openedURL holds only the last address, so each assertion checks the handler that was
		// just called.
		Assert.Equal(learnMore, Engine.openedURL);
		typeof(SocialMissionWorkArea).GetMethod(charity + "Donate").Invoke(area, null);
		Assert.Equal(donate, Engine.openedURL);
	}

	[Theory]
	[InlineData("RalvaTorSite", "http://studio.example")]
	[InlineData("ReportanIssue", "http://forms.example/report-issue")]
	[InlineData("SignupCharity", "http://forms.example/charity-signup")]
	[InlineData("GameCredits", "https://docs.example/credits")]
	public void MenuLinksOpenTheirAddresses(string handler, string url)
	{
		RalvaTorLink links = Add<RalvaTorLink>();
		typeof(RalvaTorLink).GetMethod(handler).Invoke(links, null);
		Assert.Equal(url, Engine.openedURL);
	}

	[Fact]
	public void MenuCharityLinkSavesTheCharity()
	{
		// Expects the same saved name as the TorveNo row of the theory above.
		Add<RalvaTorLink>().TorveNoCharity();
		Assert.Equal("Brave Kids Foundation", PlayerPrefs.GetString("Charity"));
	}
}
