using UnityEngine;
using Holoville.HOTween;

public class Rotation : MonoBehaviour {
 void Start () 
	{
		gameObject.transform.Rotate(new Vector3(0,0,5));
		// Turns to z = -15000 at 20 degrees per second, about 750 s or roughly 41.7 turns. Without
		// a loop type it then stops.
		iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
