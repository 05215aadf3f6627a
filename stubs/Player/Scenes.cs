// The game's five scenes as the stand-in for the Unity player lays them out, in build order: not
// engine scene files, only the objects that the scripts find by name or are handed, with the
// components that they use. Missing art is a blank placeholder: a sprite is its name.
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// The road's material is an asset: it outlives the scene, as bgScrollling expects.
	/// </summary>
	static readonly Material roadMaterial = new Material ();

	public static void Register ()
	{
		Engine.scenes[0] = MainMenu;
		Engine.scenes[1] = Selection;
		Engine.scenes[2] = Workshop;
		Engine.scenes[3] = DriveOut;
		Engine.scenes[4] = Final;
		roadMaterial.SetTextureOffset ("_MainTex", new Vector2 (0.5f, 0));
	}

	static GameObject Make (string name, float x, float y, GameObject parent = null)
	{
		GameObject made = new GameObject (name);
		made.transform.parent = parent?.transform;
		made.transform.localPosition = new Vector3 (x, y, 0);
		return made;
	}

	static GameObject Hidden (GameObject made)
	{
		made.SetActive (false);
		return made;
	}

	static void Camera (string name)
	{
		Make (name, 0, 0).AddComponent<Camera> ().transform.localPosition = new Vector3 (0, 0, -10);
	}

	static GameObject Button (GameObject made, GameObject target, string message, object argument = null)
	{
		tk2dButton button = made.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		button.messageArgument = argument;
		return made;
	}

	static GameObject Sprite (GameObject made, float alpha = 1, params string[] sprites)
	{
		tk2dSprite sprite = made.AddComponent<tk2dSprite> ();
		sprite.color = new Color (1, 1, 1, alpha);
		if (sprites.Length > 0)
			sprite.Collection = new tk2dSpriteCollectionData { spriteNames = sprites };
		return made;
	}

	static string[] Tractors (string prefix)
	{
		return new[] { prefix + 1, prefix + 2, prefix + 3, prefix + 4 };
	}

	static void MainMenu ()
	{
		Camera ("Main Camera");
		GameObject menu = Make ("MainMenu", 0, 0);
		menu.AddComponent<MainMenu> ();
		Make ("GameObject", 0, 6);
		Button (Make ("play", 0, -6), menu, "play");
		Button (Make ("more", -2.5f, -6), menu, "more");
		Button (Make ("rate", 2.5f, -6), menu, "rate");
		Make ("wheel", 4.5f, 2).AddComponent<LoopRotate> ();
	}

	static void Selection ()
	{
		Camera ("Main Camera");
		GameObject selection = Make ("SelectionChar", 0, 0);
		SelectionChar chooser = selection.AddComponent<SelectionChar> ();
		chooser.char1 = Button (Make ("char1", 0, 0), selection, "truck1");
		chooser.char2 = Hidden (Button (Make ("char2", 0, 0), selection, "truck2"));
		chooser.back = Hidden (Button (Make ("back", -4, 0), selection, "Char_S", 1));
		chooser.forward = Button (Make ("forward", 4, 0), selection, "Char_S", 2);
		chooser.forward.AddComponent<LeftArrowEffect> ();
		chooser.char1.AddComponent<ScaleBtnEffect> ();
		chooser.char2.AddComponent<ScaleBtnEffect> ();
		// Unity offers no way to attach a behaviour made with new, since its AddComponent takes
		// only a type; here the constructor's arguments stand in for the settings a scene file
		// would hold for this object.
		Make ("board", 0, 2.5f).AddComponent (new SlideEffect (90f, 1f, 0f, "z"));
	}

	/// <summary>
	/// The tools are root objects, since Drag's target boxes are in world units and its parking
	/// spots in local ones.
	/// </summary>
	static void Workshop ()
	{
		Camera ("Main Camera");
		GameObject workshop = Make ("scene2", 0, 0);
		scene2 repair = workshop.AddComponent<scene2> ();
		GameObject[] sparks = new GameObject[6];
		repair.truck1 = Truck ("truck1", sparks, 0);
		repair.truck2 = Truck ("truck2", sparks, 3);
		repair.spark1 = sparks[0];
		repair.spark2 = sparks[1];
		repair.spark3 = sparks[2];
		repair.spark4 = sparks[3];
		repair.spark5 = sparks[4];
		repair.spark6 = sparks[5];
		for (int i = 1; i <= 6; i++)
			Button (Make ("btn" + i, -6.25f + i * 1.5f, -3), workshop, "btn" + i + "click");
		Button (Sprite (Make ("fuelhandle", 9, 0.5f)), workshop, "fuelpipeclick");
		Sprite (Make ("fuelimage", -10, 0.5f));
		Sprite (Make ("btn1tool", 9, -0.5f));
		Sprite (Make ("btn2tool", 9, -0.5f));
		Make ("btn3tool1", 0, 0, Sprite (Make ("btn3tool", 9, 0)));
		Make ("btn4tool1", 0, 0.4f, Sprite (Make ("btn4tool", 9, -1.2f)));
		Make ("btn5tool1", 0, 0.4f, Sprite (Make ("btn5tool", 9, -0.8f)));
		foreach (string sound in new[] { "click", "spray", "Mirror Clean", "weldingspark", "airpump", "buffmachine" })
			Make (sound, 0, 0).AddComponent<AudioSource> ();
	}

	static GameObject Truck (string name, GameObject[] sparks, int first)
	{
		GameObject truck = Make (name, 0, -0.5f);
		Sprite (Make ("spray1", 0, 0, truck), 0);
		for (int i = 1; i <= 3; i++)
		{
			sparks[first + i - 1] = Hidden (Make ("spark" + i, -3 + 2 * i, 0, truck));
			sparks[first + i - 1].AddComponent<Renderer> ();
			foreach (string mark in new[] { "mud" + i, "weld" + i, "tyre" + i + "inflat", "scratch" + i })
				Sprite (Make (mark, -3 + 2 * i, -0.5f, truck));
		}
		return Hidden (truck);
	}

	static void DriveOut ()
	{
		Camera ("Main Camera");
		Make ("scene4", 0, 0).AddComponent<scene4> ().charc = new[] { Hidden (Make ("truck1", -9, -1)), Hidden (Make ("truck2", -9, -1)) };
		GameObject road = Make ("road", 0, -2.5f);
		road.AddComponent<Renderer> ().sharedMaterial = roadMaterial;
		road.AddComponent<bgScrollling> ().speed = 0.1f;
		foreach (string effect in new[] { "collision", "partical1" })
		{
			GameObject particles = Make (effect, 0, -2);
			particles.AddComponent<ParticleSystem> ();
			particles.AddComponent<Renderer> ();
		}
		Make ("cloud", 6, 2.5f).AddComponent<ScrollScript> ();
		Make ("tyre", 0, -1.5f).AddComponent<Rotation> ();
	}

	static void Final ()
	{
		Camera ("tk2dCamera");
		GameObject final = Make ("finalscene", 0, 0);
		final.AddComponent<finalscene> ().charc = new[] { Hidden (Sprite (Make ("truck1", -3, -1), 1, Tractors ("tractor-2."))), Hidden (Sprite (Make ("truck2", -3, -1), 1, Tractors ("tractor-1."))) };
		for (int i = 1; i <= 3; i++)
			Make ("truck (" + i + ")", -4 + i, -1.8f);
		GameObject panel = Make ("btn", 0, -6);
		string[] buttons = { "home", "replay", "more", "color", "addon" }, messages = { "home", "replay", "moreBtn", "trackcolor", "tractoradon" };
		for (int i = 0; i < buttons.Length; i++)
			Button (Make (buttons[i], -4 + 2 * i, 0, panel), final, messages[i]);
		Sprite (Make ("truck", 0, 5), 1, Tractors ("tractor-1."));
		Make ("gear", 0, 4).AddComponent<rotate> ();
	}
}
