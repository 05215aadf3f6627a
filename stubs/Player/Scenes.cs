// The game's five scenes as the stand-in for the Unity player lays them out, in build order: not
// engine scene files, only the objects that the scripts find by name or are handed, with the
// components that they use. Missing art is a blank placeholder: a sprite is its name.
using UnityEngine;

static class Scenes
{
	public static void Register ()
	{
		Engine.scenes[0] = MainMenu;
	}

	static GameObject Make (string name, float x, float y, GameObject parent = null)
	{
		GameObject made = new GameObject (name);
		made.transform.parent = parent?.transform;
		made.transform.localPosition = new Vector3 (x, y, 0);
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

	static void MainMenu ()
	{
		Camera ("Main Camera");
		GameObject menu = Make ("MainMenu", 0, 0);
		menu.AddComponent<MainMenu> ();
		Make ("GameObject", 0, 6);
		Button (Make ("play", 0, -6), menu, "play");
		Button (Make ("more", -2.5f, -6), menu, "more");
		Button (Make ("rate", 2.5f, -6), menu, "rate");
	}
}
