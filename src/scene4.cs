/*
 * Runs one travel scene. The selected character drives right to x 7.89 over ten seconds, then end4
 * loads the next scene. An ad is shown on start, and Escape returns to the previous scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class scene4 : MonoBehaviour
{
	public GameObject[] charc;
	void Start()
	{
		if (GameManager.Instance.char1) {
			charc[0].SetActive(true);
			charc[1].SetActive(false);
			iTween.MoveTo (charc[0],iTween.Hash("x",7.89f,"time",10.0f,"delay",.5f,"easetype",iTween.EaseType.linear,"oncomplete","end4", "oncompletetarget", gameObject));
		}
		if (GameManager.Instance.char2) {
			charc[1].SetActive(true);
			charc[0].SetActive(false);
			iTween.MoveTo (charc[1],iTween.Hash("x",7.89f,"time",10.0f,"delay",.5f,"easetype",iTween.EaseType.linear,"oncomplete","end4", "oncompletetarget", gameObject));
		}
		Advertisement.Show ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	void end4()
	{
		// Scene order in the build settings decides what follows.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}
