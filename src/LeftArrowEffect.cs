/*
 * Moves the object 0.2 units right of its start and back every half second, looping forever with
 * iTween ping-pong.
 */
using UnityEngine;
using Holoville.HOTween;

public class LeftArrowEffect : MonoBehaviour {
	void Start () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y,0) ,"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
