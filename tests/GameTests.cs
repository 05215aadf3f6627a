using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static and shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Plays the commands, separated by ';', and returns what the game printed. With a level, the
	/// game starts afresh at that scene.
	/// </summary>
	static string Play (string commands, int level = -1)
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Console.SetError (TextWriter.Null);
		if (level >= 0)
		{
			Player.Begin ();
			Engine.Restart (level);
		}
		Player.Run (new StringReader (commands.Replace (';', '\n')));
		return output.ToString ();
	}

	[Fact]
	public void MainMenuEntersPulsesAndAnswersItsButtons ()
	{
		string entrance = Play ("wait 2.5;show GameObject;show play;show more;show rate;wait 0.5;show play", 0);
		Assert.Contains ("GameObject pos 0.00 0.00 rot 0.00 scale 1.00 1.00", entrance);
		Assert.Contains ("play pos 0.00 -1.93 rot 0.00 scale 1.00 1.00", entrance);
		Assert.Contains ("more pos -2.50 -2.66 ", entrance);
		Assert.Contains ("rate pos 2.50 -2.66 ", entrance);
		Assert.Contains ("play pos 0.00 -1.93 rot 0.00 scale 0.85 0.85", entrance);
		string buttons = Play ("click rate;click more;click play");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.bus.repair.mechanic.shop", buttons);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=ExampleDeveloper", buttons);
		Assert.EndsWith ("level 1" + Environment.NewLine, buttons);
		Assert.EndsWith ("quit" + Environment.NewLine, Play ("key Escape", 0));
	}
}
