using UnityEngine;

/// <summary>
/// Spins its own object at 80 degrees per second, clockwise as seen from the default camera, while
/// moving the object named truck up once.
/// </summary>
public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts after 0.5 s and takes 1 s at a constant speed.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("y",7.48f,"time",1.0f,"delay",0.5f,"easetype",iTween.EaseType.linear,
		                                                      "oncomplete","","oncompletetarget",this.gameObject));
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate (Vector3.back*Time.deltaTime*80);
	}
}
