/*
 * Spins the object about z toward -1080 degrees at linear speed 45, restarting the loop each time
 * it arrives.
 */
using UnityEngine;
using Holoville.HOTween;

public class LoopRotate : MonoBehaviour {
	void Start () 
	{
		gameObject.transform.Rotate(new Vector3(0,0,0));
		iTween.RotateTo(gameObject,iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",45f,"easeType",iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
