/*
 * Waits half a second, then uses iTween to rotate the object on the given axis to the given angle.
 * It removes itself once the given time has passed. The static isSlideEffectDone flag is cleared
 * when the coroutine starts, and rotateDone, which is named as iTween's completion callback, sets
 * it back to true.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using System.Collections.Generic;

public class SlideEffect : MonoBehaviour {

	public static bool isSlideEffectDone = true;
	private float angle;
	private float time;
	private float speed;
	private string  axis; 
	void Start () {
		StartCoroutine (slideEffect (angle, time, speed, axis));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public SlideEffect(float angle, float time,float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	
	IEnumerator slideEffect(float angle, float time,float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		
		iTween.RotateTo(gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onCompleteTarget",this.gameObject,"onComplete","rotateDone"));
		yield return new WaitForSeconds(time);
		// Removes only this component after the rotation time; the object and its rotation remain.
		Destroy(gameObject.GetComponent <SlideEffect>());
		
	}
		
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	
	~SlideEffect () 
	{
		this.angle = 0;
		this.speed = 0;
		this.time = 0;
		this.axis = null;
	}

}
