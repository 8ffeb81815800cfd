/*
 * Drives the campaign scene's left and right buttons through the example's arguments and checks
 * which page object is set active, which texture each button shows at the ends, and whether a
 * click plays a sound.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CampaignTests : Game
{
	[Fact]
	public void RightAndLeftTurnOnePageAndStopAtTheEnds()
	{
		Play("CurrentLevel.levelcount=1", "Campaigns");
		ShowsPage(1);
		for (int page = 2; page <= 5; page++)
		{
			Play("Right.OnMouseDown");
			// A fifth press past page 4 leaves the count at 4 and page 4 shown.
			ShowsPage(page > 4 ? 4 : page);
		}
		Assert.Equal("lastTex", Face("Right"));
		for (int page = 3; page >= 0; page--)
		{
			Play("Left.OnMouseDown");
			ShowsPage(page < 1 ? 1 : page);
		}
		Assert.Equal("lastTex", Face("Left"));
		Assert.DoesNotContain("sound:", Output);
		// soundfx has no dot, so it is stored as a PlayerPrefs key; at 1 the same click prints the
		// btnClick sound that was silent before.
		Play("soundfx=1", "Right.OnMouseDown");
		Assert.Contains("sound: btnClick", Output);
	}

	static void ShowsPage(int page)
	{
		Assert.Equal(page, CurrentLevel.levelcount);
		Assert.Equal(Enumerable.Range(1, 4).Select(i => i == page), Enumerable.Range(1, 4).Select(i => Active("Campaign" + i)));
	}

	[Fact]
	public void EndPageButtonShowsLastTexUntilThePageIsLeftThenHovers()
	{
		Play("CurrentLevel.levelcount=4", "Campaigns");
		Assert.Equal("bgnormalTex", Face("Left"));
		Play("Right.OnMouseEnter");
		Assert.Equal("lastTex", Face("Right"));
		Play("Left.OnMouseEnter");
		Assert.Equal("bghoverTex", Face("Left"));
		Play("Left.OnMouseExit", "Left.OnMouseDown");
		Assert.Equal("bgnormalTex", Face("Left"));
		Assert.Equal("bgnormalTex", Face("Right"));
		Play("Right.OnMouseEnter", "1");
		Assert.Equal("bghoverTex", Face("Right"));
	}
}
