/*
 * Translates the object in local space every frame by speed times direction per second, by default
 * 3 units leftward.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour {

	public Vector2 speed = new Vector2(3, 0);
	public Vector2 direction = new Vector2(-1, 0);

	 void Update () {
		Vector3 movement = new Vector3(speed.x * direction.x,speed.y * direction.y,0);
		
		movement *= Time.deltaTime;
		
		transform.Translate(movement);
	}
}
