/*
 * Animates the main menu and handles its actions. Start slides the title and three buttons into
 * place one after another, and the last slide's completion starts the buttons pulsing. The action
 * methods load the next scene or open store pages, and Escape quits.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class MainMenu : MonoBehaviour
{
	void Start ()
	{
		// Delays of 0.5, 1.0 and 1.5 seconds stagger the landings, and each one-second slide
		// overshoots elastically.
		iTween.MoveTo (GameObject.Find ("GameObject"), iTween.Hash ("y", 0.0f, "time", 1.0f, "delay", .5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("play"), iTween.Hash ("y", -1.93f, "time", 1.0f, "delay", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("more"), iTween.Hash ("y", -2.66f, "time", 1.0f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
		// Only this tween names a callback, so scalebutton runs once, after the last buttons land.
		iTween.MoveTo (GameObject.Find ("rate"), iTween.Hash ("y", -2.66f, "time", 1.0f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "scalebutton", "oncompletetarget", gameObject));
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	}
	void play ()
	{
		// Loads the scene one build index above the menu.
		Application.LoadLevel (Application.loadedLevel + 1);
	}	
	void rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bus.repair.mechanic.shop");
	}	
	void more ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleDeveloper");
	}	
	void scalebutton()
	{
		// Ping-pong looping shrinks each button to 0.85 and back every half second, endlessly.
		iTween.ScaleTo (GameObject.Find ("play"), iTween.Hash ("x", .85, "y", .85, "time", .5, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("more"), iTween.Hash ("x", .85, "y", .85, "time", .5, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("rate"), iTween.Hash ("x", .85, "y", .85, "time", .5, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
