/*
 * Checks mission scene behaviour through the Game base class. Each test seeds static fields or
 * prefs with assignment strings, loads a scene with Play and advances time by passing seconds as
 * strings. It then inspects objects, PlayerPrefs and the captured Output. The tests cover the
 * equip and close buttons, the intro timer, automatic firing at the enemy, camera tracking and the
 * widening mark.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Game
{
	/// <summary>
	/// Each row pairs a gun with its expected backup weapon and the one select flag that should
	/// stay set, which in these rows is always backupWeapon minus one. For example, gun 1 gives
	/// backupWeapon 5 and selectWeap4Press.
	/// </summary>
	[Theory]
	[InlineData(1, 5, 4), InlineData(2, 7, 6), InlineData(3, 6, 5), InlineData(4, 4, 3), InlineData(5, 8, 7)]
	public void EquipSavesTheGunAndSelectsExactlyItsWeapon(int gun, int backupWeapon, int selectWeap)
	{
		Play("sceneGunsController.gunno=" + gun, "MissionMaidow");
		var input = Get("!!!FPS Player").GetComponent<InputControl>();
		// All five flags start true, so the final assertion proves that equipping clears every
		// flag but the chosen one.
		input.selectWeap3Press = input.selectWeap4Press = input.selectWeap5Press = input.selectWeap6Press = input.selectWeap7Press = true;
		Play("EquipButton.OnMouseDown");
		Assert.Equal(gun, PlayerPrefs.GetInt("Gun"));
		Assert.Equal(backupWeapon, Get("!!!FPS Player").GetComponent<PlayerWeapons>().backupWeapon);
		Assert.Equal(new[] { 3, 4, 5, 6, 7 }.Select(i => i == selectWeap),
			new[] { input.selectWeap3Press, input.selectWeap4Press, input.selectWeap5Press, input.selectWeap6Press, input.selectWeap7Press });
	}

	[Fact]
	public void EquipWithAnUnknownGunOnlyClicks()
	{
		// Gun 6 falls outside the equippable rows 1 to 5, so the click sound should play while the
		// Gun pref, backupWeapon and the select flags stay untouched.
		Play("soundfx=1", "sceneGunsController.gunno=6", "MissionMaidow", "EquipButton.OnMouseDown");
		Assert.Contains("sound: btnClick", Output);
		Assert.Equal(0, PlayerPrefs.GetInt("Gun"));
		Assert.Equal(0, Get("!!!FPS Player").GetComponent<PlayerWeapons>().backupWeapon);
		Assert.False(Get("!!!FPS Player").GetComponent<InputControl>().selectWeap4Press);
	}

	[Fact]
	public void CloseShowsThePlayerHudAndWeaponCameraAndHidesTheBox()
	{
		Play("sceneGunsController.weaponbox=true", "MissionDesert");
		Assert.False(Active("HUD"));
		Assert.False(Active("WeaponCamera"));
		Play("CloseButton.OnMouseDown");
		Assert.True(Active("HUD"));
		Assert.True(Active("WeaponCamera"));
		Assert.True(Active("!!!FPS Player"));
		Assert.False(Active("WeaponBox"));
		Assert.False(sceneGunsController.weaponbox);
	}

	[Fact]
	public void TimerSwapsTheCamerasOnceLevelTimeHasPassed()
	{
		// At 4.9 seconds the intro camera is still live, and the extra 0.2 seconds crosses the
		// level time somewhere before 5.1 seconds.
		Play("MissionMaidow", "4.9");
		Assert.True(Active("IntroCamera"));
		Assert.False(Active("PlayerMenuCamera"));
		Assert.DoesNotContain("level failed", Output);
		Play("0.2");
		Assert.False(Active("IntroCamera"));
		Assert.True(Active("PlayerMenuCamera"));
		Assert.Equal(0, menutimer.timeSinceStart);
		Assert.Contains("level failed", Output);
	}

	[Fact]
	public void FiresOnlyWhileTheViewCentreMeetsFleshWithinRange()
	{
		// Firing needs all of these together: a Flesh tag, a distance within WeaponRange and an
		// active enemy. Each later step breaks or restores exactly one of them.
		Play("MissionMaidow", "0.1");
		var input = Get("!!!FPS Player").GetComponent<InputControl>();
		Assert.True(input.fireHold);
		Assert.Contains("Enemy", Output);
		Get("Enemy").tag = "Untagged";
		Play("0.1");
		Assert.False(input.fireHold);
		Get("Enemy").tag = "Flesh";
		Get("Enemy").transform.position = new Vector3(0, 0, WeaponBehavior.WeaponRange + 10);
		Play("0.1");
		Assert.False(input.fireHold);
		Get("Enemy").transform.position = new Vector3(0, 0, 10);
		Play("0.1");
		Assert.True(input.fireHold);
		Get("Enemy").SetActive(false);
		Play("0.1");
		Assert.False(input.fireHold);
	}

	[Fact]
	public void CameraKeepsFacingTheEnemyAfterItMoves()
	{
		Play("MissionMaidow", "0.1");
		// Moving the enemy onto the x axis should turn the camera's forward direction to roughly
		// +x.
		Get("Enemy").transform.position = new Vector3(10, 0, 0);
		Play("0.1");
		Near(new Vector3(1, 0, 0), Get("Main Camera").transform.forward);
	}

	[Fact]
	public void MarkWidensBy11EveryTenSecondsFromTheTenth()
	{
		// The mark's x scale goes from 1 to 12 at ten seconds, then to 23 at twenty, adding 11 per
		// step.
		Play("MissionMaidow", "9.9");
		Assert.Equal(1, Get("Mark").transform.localScale.x);
		Play("0.1");
		Assert.Equal(12, Get("Mark").transform.localScale.x);
		Play("10");
		Assert.Equal(23, Get("Mark").transform.localScale.x);
	}
}
