/*
 * Checks the shop's buy button. Seeding GunsController.gunno and Earnings and then clicking should
 * deduct the gun's price and set its Gun pref, show NotEnough when money is short, change nothing
 * for gun 1, and swap the button's face and sound on hover and press.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	/// <summary>
	/// Earnings is seeded with exactly the price, so a purchase must leave 0.
	/// </summary>
	[Theory]
	[InlineData(2, 3000), InlineData(3, 7000), InlineData(4, 10000), InlineData(5, 12000)]
	public void BuyingAGunTakesItsPriceAndSavesIt(int gun, int price)
	{
		Play("GunsController.gunno=" + gun, "Earnings=" + price, "Shop", "0.1");
		Assert.False(Active("NotEnough"));
		Play("BuyButton.OnMouseDown");
		Assert.Equal(0, PlayerPrefs.GetInt("Earnings"));
		Assert.Equal(1, PlayerPrefs.GetInt("Gun" + gun));
		Assert.False(Active("NotEnough"));
	}

	[Fact]
	public void TooLittleMoneyShowsNotEnoughAndGun1ChangesNothing()
	{
		// 11999 is one below gun 5's price of 12000.
		Play("GunsController.gunno=5", "Earnings=11999", "Shop", "BuyButton.OnMouseDown");
		Assert.True(Active("NotEnough"));
		Assert.Equal(11999, PlayerPrefs.GetInt("Earnings"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gun5"));
		// Ample earnings with gun 1 prove that gun 1 is never charged.
		Play("GunsController.gunno=1", "Earnings=50000", "Shop", "BuyButton.OnMouseDown");
		Assert.False(Active("NotEnough"));
		Assert.Equal(50000, PlayerPrefs.GetInt("Earnings"));
		Assert.DoesNotContain("sound:", Output);
	}

	[Fact]
	public void BuyButtonClicksWhenSoundFxIs1AndSwitchesItsFace()
	{
		Play("soundfx=1", "GunsController.gunno=1", "Shop", "BuyButton.OnMouseEnter");
		Assert.Equal("hoverTex", Face("BuyButton"));
		Play("BuyButton.OnMouseExit", "BuyButton.OnMouseDown");
		Assert.Equal("normalTex", Face("BuyButton"));
		Assert.Contains("sound: btnClick", Output);
	}
}
