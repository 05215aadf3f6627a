/*
 * These tests drive the game through scripted player commands and check the text it prints, such
 * as object lines of the form "name pos x y rot r scale sx sy", "level N" when a scene loads, and
 * the names of ad calls. Play with a level restarts the game at that scene. Play without a level
 * carries on from wherever the previous call left the game. Most tests therefore chain calls in
 * order: one call reaches a scene or state, and the next acts on it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static and shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Scene numbers used here: 0 is the menu, 1 is truck selection, 2 is the workshop, 3 is the drive
/// and 4 is the final scene.
/// </summary>
public class GameTests
{
	/// <summary>
	/// The six repair steps as a player goes through them, up to the click on the fuel handle.
	/// </summary>
	const string Repair = "click btn1;wait 1.2;drag btn1tool 0 -0.6 6;wait 1.5;click btn2;wait 1.2;drag btn2tool 0 -0.6 6;wait 1.5;" +
		"click btn3;wait 13;click btn4;wait 1.2;drag btn4tool 2.4 -1.2 0.5;wait 6;drag btn4tool -1.5 -1.2 0.5;wait 6;drag btn4tool -2.5 -1.2 0.5;wait 7;" +
		"click btn5;wait 1.2;drag btn5tool 2.9 -0.8 0.5;wait 6;drag btn5tool 1.4 -0.9 0.5;wait 6;drag btn5tool -3.3 -0.8 0.5;wait 7;" +
		"click btn6;wait 2.5;click fuelhandle";

	/// <summary>
	/// Plays the commands, separated by ';', and returns what the game printed. With a level, the
	/// game starts afresh at that scene.
	/// </summary>
	static string Play (string commands, int level = -1)
	{
		// A new writer per call means the returned text holds only what this call's commands
		// printed.
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		// Error output is discarded, so it never reaches the returned text.
		Console.SetError (TextWriter.Null);
		// The default of -1 skips the restart, so the commands keep the scene, objects and timing
		// of the previous call.
		if (level >= 0)
		{
			Player.Begin ();
			Engine.Restart (level);
		}
		// Player.Run reads from a text reader, so each ';' becomes a line break and each command
		// gets its own line.
		Player.Run (new StringReader (commands.Replace (';', '\n')));
		return output.ToString ();
	}

	/// <summary>
	/// Throws if no object has that name or if it has no tk2dSprite, because the color is read
	/// without a null check.
	/// </summary>
	static float Alpha (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	[Fact]
	public void MainMenuEntersPulsesAndAnswersItsButtons ()
	{
		// After 2.5 s the entrance has settled at its resting positions. The extra 0.5 s then
		// finds the play button pulsed down to scale 0.85.
		string entrance = Play ("wait 2.5;show GameObject;show play;show more;show rate;wait 0.5;show play", 0);
		Assert.Contains ("GameObject pos 0.00 0.00 rot 0.00 scale 1.00 1.00", entrance);
		Assert.Contains ("play pos 0.00 -1.93 rot 0.00 scale 1.00 1.00", entrance);
		Assert.Contains ("more pos -2.50 -2.66 ", entrance);
		Assert.Contains ("rate pos 2.50 -2.66 ", entrance);
		Assert.Contains ("play pos 0.00 -1.93 rot 0.00 scale 0.85 0.85", entrance);
		// No level is given, so these clicks answer the menu entered above; "play" loads level 1,
		// which is the last line printed.
		string buttons = Play ("click rate;click more;click play");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.bus.repair.mechanic.shop", buttons);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=ExampleDeveloper", buttons);
		Assert.EndsWith ("level 1" + Environment.NewLine, buttons);
		Assert.EndsWith ("quit" + Environment.NewLine, Play ("key Escape", 0));
	}

	[Fact]
	public void SelectionSwitchesTrucksAndKeepsTheChoice ()
	{
		// Reports which of char1, char2, back and forward currently exist, in that order.
		bool[] shown () => new[] { "char1", "char2", "back", "forward" }.Select (name => GameObject.Find (name) != null).ToArray ();
		Assert.Contains ("AdsHandler.ShowAdmobInterstitial", Play ("click forward", 1));
		Assert.Equal (new[] { false, true, true, false }, shown ());
		Play ("click back");
		Assert.Equal (new[] { true, false, false, true }, shown ());
		// Choosing char2 sets truck2 and char2 on GameManager.Instance, and these still hold after
		// level 2 loads.
		Assert.EndsWith ("level 2" + Environment.NewLine, Play ("click forward;click char2"));
		GameManager game = GameManager.Instance;
		Assert.Equal (new[] { false, true, false, true }, new[] { game.truck1, game.truck2, game.char1, game.char2 });
		// Escape from selection returns to the menu, whose ad setup then prints the last line.
		string escape = Play ("key Escape 0.2", 1);
		Assert.Contains ("AdsHandler.InitializeAdmobInterstitial", escape);
		Assert.EndsWith ("level 0" + Environment.NewLine + "Advertisement.Initialize YOUR_UNITY_ADS_GAME_ID: no ad" + Environment.NewLine, escape);
	}

	[Fact]
	public void DriveOutTakesTheChosenTruckToTheFinalScene ()
	{
		// Picks truck 1, so the drive scene started next finds truck1 and leaves truck2 inactive
		// at its start.
		Play ("click play;click char1", 0);
		string drive = Play ("wait 10.4;show truck2", 3);
		GameObject truck = GameObject.Find ("truck1");
		// At 10.4 s truck1 has not yet reached x 7.8; the following 0.1 s takes it to 7.89, which
		// shows an ad and loads level 4.
		Assert.True (truck.transform.position.x < 7.8f);
		drive += Play ("wait 0.1");
		Assert.Contains ("Advertisement.Show", drive);
		Assert.Contains ("truck2 pos -9.00 -1.00 rot 0.00 scale 1.00 1.00 inactive", drive);
		Assert.Equal (7.89f, truck.transform.position.x, 2);
		Assert.EndsWith ("level 4" + Environment.NewLine, drive);
		// Escape during the drive goes back to the workshop, level 2.
		Assert.EndsWith ("level 2" + Environment.NewLine, Play ("key Escape 0.2", 3));
	}

	[Fact]
	public void FinalSceneParksTheTruckAndAnswersItsButtons ()
	{
		Play ("click play;click char1", 0);
		string final = Play ("wait 1.5;show gear;show truck;wait 9;show truck1;show tk2dCamera;show truck (1);wait 1;show truck (1);show btn", 4);
		Assert.Contains ("AdsHandler.ShowChartboost", final);
		Assert.Contains ("gear pos 0.00 4.00 rot -120.00 ", final);
		Assert.Contains ("truck pos 0.00 7.48 ", final);
		Assert.Contains ("truck1 pos 6.94 -1.00 ", final);
		Assert.Contains ("tk2dCamera pos 9.56 0.00 ", final);
		// The two "truck (1)" lines are taken 1 s apart and must match, so the wheel has stopped
		// moving by then.
		string[] wheel = final.Split (Environment.NewLine).Where (line => line.StartsWith ("truck (1)")).ToArray ();
		Assert.Equal (wheel[0], wheel[1]);
		Assert.Contains ("btn pos 0.00 1.30 ", final);
		// Each colour click steps truck1 through 2.1, 2.2, 2.3 and 2.4, and the fifth wraps to
		// 2.1. One addon click gives 1.2, and four in total bring it back to 1.1.
		string colours = Play ("click color;show truck1;click color;show truck1;click color;show truck1;click color;show truck1;click color;show truck1;click addon;show truck;click addon;click addon;click addon;show truck");
		Assert.Equal (new[] { "2.1", "2.2", "2.3", "2.4", "2.1", "1.2", "1.1" }, colours.Split (Environment.NewLine).Where (line => line.Contains ("sprite")).Select (line => line.Split ("tractor-")[1]));
		// Restarting level 4 resets the colour, so a single click gives 2.1 again.
		Assert.Contains ("sprite tractor-2.1", Play ("click color;show truck1", 4));
		Assert.EndsWith ("level 0" + Environment.NewLine, Play ("click home"));
		Assert.EndsWith ("level 1" + Environment.NewLine, Play ("click replay", 4));
	}

	[Fact]
	public void EffectsKeepToTheNumbersInTheirComments ()
	{
		Assert.Contains ("wheel pos 4.50 2.00 rot -540.00 ", Play ("wait 12;show wheel", 0));
		Assert.Contains ("wheel pos 4.50 2.00 rot -45.00 ", Play ("wait 13;show wheel"));

		// After 0.5 s in selection, forward is at x 4.20 and char1 at scale 1.10. Another 0.5 s
		// settles forward at x 4.00.
		string selection = Play ("wait 0.5;show forward;show char1", 1);
		Assert.Contains ("forward pos 4.20 0.00 ", selection);
		Assert.Contains ("char1 pos 0.00 0.00 rot 0.00 scale 1.10 1.10", selection);
		Assert.Contains ("forward pos 4.00 0.00 ", Play ("wait 0.5;show forward"));
		// The board's slide has not finished at 1 s. It finishes by 1.5 s, and its SlideEffect is
		// removed within the next 0.1 s.
		Assert.False (SlideEffect.isSlideEffectDone);
		Assert.Contains ("board pos 0.00 2.50 rot 90.00 ", Play ("wait 0.5;show board"));
		Assert.True (SlideEffect.isSlideEffectDone);
		Assert.NotNull (GameObject.Find ("board").GetComponent<SlideEffect> ());
		Play ("wait 0.1");
		Assert.Null (GameObject.Find ("board").GetComponent<SlideEffect> ());

		string drive = Play ("wait 2;show cloud;show tyre;show collision;show partical1", 3);
		Assert.Contains ("cloud pos 0.00 2.50 ", drive);
		Assert.Contains ("tyre pos 0.00 -1.50 rot -35.00 ", drive);
		Assert.Contains ("collision pos 0.00 -2.00 rot 0.00 scale 1.00 1.00 order 50", drive);
		Assert.Contains ("partical1 pos 0.00 -2.00 rot 0.00 scale 1.00 1.00 order 50", drive);
		Assert.True (GameObject.Find ("partical1").GetComponent<ParticleSystem> ().isPlaying);
		Material road = GameObject.Find ("road").GetComponent<Renderer> ().sharedMaterial;
		// The offset of 0.2 after 2 s, then 0.025 after another 8.25 s (10.25 s in all), fits a
		// scroll of 0.1 per second that wraps at 1.
		Assert.Equal (0.2f, road.GetTextureOffset ("_MainTex").x, 3);
		Play ("wait 8.25");
		Assert.Equal (0.025f, road.GetTextureOffset ("_MainTex").x, 3);
		Play ("key Escape");
		// Escape leaves the road material's offset at 0.5.
		Assert.Equal (0.5f, road.GetTextureOffset ("_MainTex").x);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	public void RepairRunsThroughAllSixSteps (int truck)
	{
		Play (truck == 1 ? "click play;click char1" : "click play;click forward;click char2", 0);
		scene2 workshop = GameObject.Find ("scene2").GetComponent<scene2> ();
		// The repair is split inside the 13 s weld wait: 2 s in, the welding sound has played past
		// 0.5 s, and the remaining 11 s complete the wait.
		int weld = Repair.IndexOf ("wait 13");
		Play (Repair.Substring (0, weld) + "wait 2");
		Assert.True (GameObject.Find ("weldingspark").GetComponent<AudioSource> ().time > 0.5f);
		Play ("wait 11" + Repair.Substring (weld + "wait 13".Length));
		// Every damage mark has faded to alpha 0 or below once the repair has finished.
		foreach (string mark in new[] { "spray1", "mud1", "mud2", "mud3", "weld1", "weld2", "weld3", "tyre1inflat", "tyre2inflat", "tyre3inflat", "scratch1", "scratch2", "scratch3" })
			Assert.True (Alpha (mark) <= 0, mark);
		GameObject[] sparks = { workshop.spark1, workshop.spark2, workshop.spark3, workshop.spark4, workshop.spark5, workshop.spark6 };
		// Truck 1 lights sparks 1 to 3 and truck 2 lights sparks 4 to 6.
		Assert.Equal (new[] { truck == 1, truck == 1, truck == 1, truck == 2, truck == 2, truck == 2 }, sparks.Select (spark => spark.activeSelf));
		// Six seconds after the fuel handle is clicked, the drive scene (level 3) loads.
		Assert.Contains ("level 3", Play ("wait 6"));
	}

	[Fact]
	public void RepairStepsKeepTheirOrder ()
	{
		// Clicking ahead of the first step makes each later button report itself disabled.
		string locked = Play ("click play;click char1;click btn2;click btn3;click btn4;click btn5;click btn6;click fuelhandle", 0);
		foreach (string button in new[] { "btn2", "btn3", "btn4", "btn5", "btn6", "fuelhandle" })
			Assert.Contains (button + " is disabled", locked);
		// Dragging the spray tool away from its target leaves it at 4.30, -0.50 and spray1 at
		// alpha 0.
		Assert.Contains ("btn1tool pos 4.30 -0.50 ", Play ("click btn1;wait 1.2;drag btn1tool 3 2 1;show btn1tool"));
		Assert.Equal (0, Alpha ("spray1"));
		int spray = Repair.IndexOf ("drag btn1tool");
		// Replays the repair from the first drag up to the click on btn4 and its wait.
		Play (Repair.Substring (spray, Repair.IndexOf ("drag btn4tool") - spray));
		// Pumping the middle tyre first leaves the tool at 3.80, -1.20, leaves tyre2inflat at
		// alpha 1 and keeps btn5 disabled.
		string pump = Play ("drag btn4tool -1.5 -1.2 0.5;wait 1;show btn4tool;click btn5");
		Assert.Contains ("btn4tool pos 3.80 -1.20 ", pump);
		Assert.Equal (1, Alpha ("tyre2inflat"));
		Assert.Contains ("btn5 is disabled", pump);
		// Escape from the workshop goes back to selection, and then an interstitial ad is
		// requested.
		Assert.EndsWith ("level 1" + Environment.NewLine + "AdsHandler.ShowAdmobInterstitial: no ad" + Environment.NewLine, Play ("key Escape 0.2"));
	}
}
