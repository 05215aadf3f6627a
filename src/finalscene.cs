/*
 * Plays the closing cutscene. The chosen character and the camera glide right for ten seconds
 * while three truck objects spin, then finalbtn stops the spinning and slides the button panel in.
 * GameManager's char1 and char2 flags pick which charc entry is shown and moved. The static
 * counter, reset in Start, drives a four-frame sprite cycle that trackcolor and tractoradon share.
 */
using UnityEngine;


public class finalscene : MonoBehaviour
{
	public GameObject[] charc;
	public static int counter;
	public static int counter1;
	void Start()
	{
		// Statics keep their values across scene loads, so they are zeroed each time this scene
		// starts.
		counter = 0;counter1 = 0;
		if (GameManager.Instance.char1) {
			charc[0].SetActive(true);
			charc[1].SetActive(false);
			iTween.MoveTo (charc[0],iTween.Hash("x",6.94f,"time",10.0f,"delay",.5f,"easetype",iTween.EaseType.linear,"oncomplete","finalbtn", "oncompletetarget", gameObject));
		}
		// If both flags are set, this block runs last and leaves charc[1] visible.
		if (GameManager.Instance.char2) {
			charc[1].SetActive(true);
			charc[0].SetActive(false);
			iTween.MoveTo (charc[1],iTween.Hash("x",6.94f,"time",10.0f,"delay",.5f,"easetype",iTween.EaseType.linear,"oncomplete","finalbtn", "oncompletetarget", gameObject));
		}
		// The camera tween also calls finalbtn, so finalbtn can run once for the character and
		// once for the camera.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"),iTween.Hash("x",9.56f,"time",10.0f,"delay",.5f,"easetype",iTween.EaseType.linear,"oncomplete","finalbtn", "oncompletetarget", gameObject));
		// A target of -1080 degrees is three full turns in each ten-second loop.
		iTween.RotateTo (GameObject.Find ("truck (1)"), iTween.Hash ("z", -1080.0f, "time", 10.0f, "delay", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject, "loopType", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("truck (2)"), iTween.Hash ("z", -1080.0f, "time", 10.0f, "delay", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject, "loopType", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("truck (3)"), iTween.Hash ("z", -1080.0f, "time", 10.0f, "delay", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject, "loopType", iTween.LoopType.loop));
		AdsHandler.Instance.ShowChartboost ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	void home()
	{
		Application.LoadLevel (0);
	}
	void replay()
	{
		Application.LoadLevel (1);
	}
	void moreBtn()
	{
		Debug.Log ("MoreUs");
	}
	void finalbtn()
	{
		iTween.Stop (GameObject.Find ("truck (1)"));
		iTween.Stop (GameObject.Find ("truck (2)"));
		iTween.Stop (GameObject.Find ("truck (3)"));
		iTween.MoveTo (GameObject.Find ("btn"), iTween.Hash ("y", 1.3f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	}
	void trackcolor()
	{
		// This keeps counter within 1 to 4. At 3 it becomes 4 and picks frame 4, and the next call
		// resets it to 0 and raises it to 1.
		if (counter == 4) {
			counter = 0;
		}
		counter++;
		if (GameManager.Instance.char1) {
			charc [0].GetComponent<tk2dSprite> ().SetSprite (charc [0].GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("tractor-2." + counter));
		}
		if (GameManager.Instance.char2) {
			charc [1].GetComponent<tk2dSprite> ().SetSprite (charc [1].GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("tractor-1." + counter));
		}
	}
	void tractoradon()
	{
		if (counter == 4) {
			counter = 0;
		}
		counter++;
		// This shares counter with trackcolor, so calls to either one advance the same cycle.
		GameObject.Find ("truck").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("truck").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("tractor-1." + counter));
	}
}
