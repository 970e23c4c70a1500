/*
 * Drives the game through Host.Command as a player would, then checks the scene, GlobalValues,
 * PlayerPrefs and the interstitial. Engine, GlobalValues, PlayerPrefs and Time are static and
 * shared by every test. Tests therefore run one at a time, and the constructor, which xUnit runs
 * before each test, resets the help flag, the unlock and the time scale.
 */
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job played through the example's scene and commands, as the program plays it.
/// </summary>
public class GameTests
{
	public GameTests ()
	{
		// With this flag at 0, level 1 loads game_help instead of game, as
		// FirstLevelAsksForHelpUntilShown shows.
		PlayerPrefs.SetInt("is_help_shown", 1);
		PlayerPrefs.SetInt("current_level", 1);
		// EscapePauses leaves the scale at 0, and at 0 Frame moves no body.
		Time.timeScale = 1f;
	}

	static string Label (string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	static GameObject[] Pearls ()
	{
		return Engine.All().Where(o => o.GetComponent<point_script>() != null).ToArray();
	}

	static void Play (params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.Command(command);
		}
	}

	[Fact]
	public void LevelSetsCountsHudAndSpawns ()
	{
		// Each row is level, sharks, pearls and hit points; for example, level 16 expects 40
		// sharks, 18 pearls and 10 / 10.
		foreach (int[] level in new[] { new[] { 1, 3, 2, 3 }, new[] { 16, 40, 18, 10 } })
		{
			Play("level " + level[0]);
			Assert.Equal("Level " + level[0], Label("gui_level"));
			Assert.Equal(level[1].ToString(), Label("gui_asteroids"));
			Assert.Equal(level[2].ToString(), Label("gui_points"));
			Assert.Equal(level[3] + " / " + level[3], Label("gui_health"));
			GameObject[] sharks = GameObject.FindGameObjectsWithTag("asteroid");
			Assert.Equal(level[1], sharks.Length);
			Assert.Equal(level[2], Pearls().Length);
			// The test expects spawns at x 13 to 20, right of the camera's view, which ends at x
			// 10.
			Assert.All(sharks.Concat(Pearls()), o => Assert.InRange(o.transform.position.x, 13f, 20f));
			Assert.All(sharks.Concat(Pearls()), o => Assert.InRange(o.transform.position.y, -4f, 4f));
			// Host builds help and both joysticks on every load, yet the test expects all three
			// only on level 1.
			Assert.Equal(level[0] == 1, GameObject.Find("help") != null && GameObject.Find("joystick1") != null && GameObject.Find("joystick2") != null);
		}
		// Past level 16 nothing spawns and the totals stay those of the level before.
		Play("level 17");
		Assert.Equal("18", Label("gui_points"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("asteroid"));
	}

	[Fact]
	public void FirstLevelAsksForHelpUntilShown ()
	{
		PlayerPrefs.SetInt("is_help_shown", 0);
		Play("level 2");
		Assert.Equal("game", Host.scene);
		Play("level 1");
		Assert.Equal("game_help", Host.scene);
		PlayerPrefs.SetInt("is_help_shown", 1);
		Play("level 1");
		Assert.Equal("game", Host.scene);
	}

	[Fact]
	public void SharkHitCostsOneHitPoint ()
	{
		Play("level 2");
		// The bar is read before the hits, and the test expects its x scale to be hit points over
		// total, 2 / 3 after one hit.
		Transform bar = GameObject.Find("player").transform.FindChild("health_bar");
		Play("shark");
		// A hit leaves the shark in the scene: all three remain.
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("asteroid").Length);
		Assert.Equal("2 / 3", Label("gui_health"));
		Assert.Equal("3", Label("gui_asteroids"));
		Assert.Equal(2f / 3f, bar.localScale.x, 4);
		Play("shark");
		Assert.Equal("1 / 3", Label("gui_health"));
		Assert.Equal(1f / 3f, bar.localScale.x, 4);
		Assert.Null(GameObject.Find("level_failed(Clone)"));
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void LastHitPointFailsTheLevel (int level)
	{
		// Takes one pearl, then two hits leaving 1 of 3 hit points; the ad is captured before the
		// final hit.
		Play("level " + level, "pearl", "shark", "shark");
		InterstitialAd ad = GlobalValues.banner_inter;
		Play("shark");
		Assert.Null(GameObject.Find("player"));
		Assert.Equal("1 Pearls Collected", Label("PointResultLabel"));
		Assert.Equal("3 Sharks Attacked", Label("AsteroidResultLabel"));
		// The Replay button inside the failed screen's copy carries the level just played.
		Assert.Equal(level, GameObject.Find("Control - Replay Button").GetComponent<ButtonState>().current_level);
		// Shown on either parity; only the even level, showing it first, asks for a new one.
		Assert.False(ad.IsLoaded());
		Assert.Equal(level % 2 == 0, GlobalValues.banner_inter != ad && GlobalValues.banner_inter.IsLoaded());
	}

	[Fact]
	public void LastPearlCompletesTheLevel ()
	{
		// After one pearl the test expects three left and gui_points 3; three more touches then
		// complete the level with 4 Pearls Collected.
		Play("level 3", "shark", "pearl");
		Assert.Equal("3", Label("gui_points"));
		Assert.Equal(3, Pearls().Length);
		Play("pearl", "pearl");
		Assert.Null(GameObject.Find("level_success(Clone)"));
		InterstitialAd ad = GlobalValues.banner_inter;
		Play("pearl");
		Assert.Equal("Level 3 Complete", Label("LevelLabel"));
		Assert.Equal("4 Pearls Collected", Label("PointResultLabel"));
		Assert.Equal("1 Sharks Attacked", Label("AsteroidResultLabel"));
		// Next points one past the level played, and the unlock in PlayerPrefs moves to it too.
		Assert.Equal(4, GameObject.Find("Control - Next Button").GetComponent<ButtonState>().current_level);
		Assert.Equal(3, GameObject.Find("Control - Replay Button").GetComponent<ButtonState>().current_level);
		Assert.Equal(4, PlayerPrefs.GetInt("current_level", 1));
		Assert.False(ad.IsLoaded());
		// Replaying an earlier level keeps the unlock, and an even level shows no interstitial.
		Play("level 2", "pearl", "pearl", "pearl");
		Assert.Equal("Level 2 Complete", Label("LevelLabel"));
		Assert.Equal(4, PlayerPrefs.GetInt("current_level", 1));
		Assert.True(GlobalValues.banner_inter.IsLoaded());
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void EscapePauses (int level)
	{
		Play("level " + level, "frames 2");
		InterstitialAd ad = GlobalValues.banner_inter;
		Play("escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(GameObject.Find("level_paused(Clone)"));
		// True on an even level means the old ad was not shown at the pause; on either level a
		// fresh one is loaded afterwards.
		Assert.Equal(level % 2 == 0, ad.IsLoaded());
		Assert.True(GlobalValues.banner_inter != ad && GlobalValues.banner_inter.IsLoaded());
		Transform pearl = Pearls()[0].transform;
		// Frame moves bodies by velocity times fixedDeltaTime times timeScale, which is 0 here, so
		// the pearl stays put through three frames.
		pearl.position = new Vector3(1f, 1f, 0f);
		Play("frames 3");
		Assert.Equal(new Vector3(1f, 1f, 0f), pearl.position);
	}

	[Fact]
	public void ClickLoadsTheButtonsLevel ()
	{
		// Level 1 completes on two pearls; click runs the OnClick frame and one more that starts
		// level 2.
		Play("level 1", "pearl", "pearl", "click Control - Next Button");
		Assert.Equal(2, GlobalValues.current_level);
		Assert.Equal("Level 2", Label("gui_level"));
		Assert.Null(GameObject.Find("level_success(Clone)"));
	}

	[Fact]
	public void ObjectPastAnEdgeWrapsIntoView ()
	{
		Play("level 2");
		Transform player = GameObject.Find("player").transform;
		// Past the right and top edges, the test expects the opposite corner, (-10, -5).
		player.position = new Vector3(10.5f, 6f, 0f);
		Play("frames 1");
		Assert.Equal(new Vector3(-10f, -5f, 0f), player.position);
		player.position = new Vector3(-10.5f, -6f, 0f);
		Play("frames 1");
		Assert.Equal(new Vector3(10f, 5f, 0f), player.position);
	}

	[Fact]
	public void DriftSetsVelocityThatMovesTheBody ()
	{
		Play("level 16", "frames 2");
		BindingFlags field = BindingFlags.Instance | BindingFlags.NonPublic;
		foreach (random_move move in Engine.All().Select(o => o.GetComponent<random_move>()).Where(m => m != null))
		{
			Vector2 speed = (Vector2)typeof(random_move).GetField("speed", field).GetValue(move);
			Vector2 direction = (Vector2)typeof(random_move).GetField("direction", field).GetValue(move);
			Assert.All(new[] { speed.x, speed.y }, s => Assert.Contains(s, new[] { 1f, 2f, 3f }));
			Assert.All(new[] { direction.x, direction.y }, d => Assert.InRange(d, -1f, 1f));
			Assert.Equal(new Vector2(speed.x * direction.x, speed.y * direction.y), move.rigidbody2D.velocity);
			// Starting from the origin, the next frame's position should be velocity times 0.02;
			// for example, velocity (3, -1.5) gives (0.06, -0.03).
			move.transform.position = new Vector3(0f, 0f, 0f);
		}
		Play("frames 1");
		foreach (Rigidbody2D body in Engine.All().Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
		{
			Assert.Equal(new Vector3(body.velocity.x * Time.fixedDeltaTime, body.velocity.y * Time.fixedDeltaTime, 0f), body.transform.position);
		}
	}

	[Fact]
	public void EitherControllerLoadsANewInterstitial ()
	{
		Play("level 2");
		Assert.True(GlobalValues.banner_inter.IsLoaded());
		// Show uses up the ad, so IsLoaded turning true again shows that each controller put a
		// freshly loaded ad in banner_inter.
		GlobalValues.banner_inter.Show();
		GameObject.Find("admob_controller").GetComponent<GoogleMobileAdsDemoScript>().call_interstitial();
		Assert.True(GlobalValues.banner_inter.IsLoaded());
		GlobalValues.banner_inter.Show();
		GameObject.Find("game_controller").GetComponent<call_interstitial_ads>().call_interstitial();
		Assert.True(GlobalValues.banner_inter.IsLoaded());
	}
}
