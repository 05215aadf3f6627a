/*
 * Runs a chain of repair steps on the chosen truck, with all progress kept in GameManager flags
 * that Start clears. Each step's button pulses and is enabled once the previous tool has slid
 * away. Clicking it slides a tool in, and an iTween oncomplete callback then makes the tool
 * draggable or sets a work flag. Update polls those flags every frame and fades a sprite's alpha
 * until it reaches zero. It then clears the flag and starts the next sub-step or tool. The order
 * is welding, tyre inflation, scratch buffing, then refuelling, and the last tween loads the next
 * scene. Callbacks are found by method-name strings, so renaming one of these methods breaks the
 * chain without a compile error.
 */
using UnityEngine;
using System.Collections;

public class scene2 : MonoBehaviour {
	/// <summary>
	/// Only one of these is activated in Start, chosen by GameManager.truck1 or truck2.
	/// </summary>
	public GameObject truck1;
	public GameObject truck2;


	/// <summary>
	/// The welding coroutines switch these on. Truck1 welding uses spark1 to spark3 and truck2
	/// welding uses spark4 to spark6.
	/// </summary>
	public GameObject spark1;
	public GameObject spark2;
	public GameObject spark3;
	public GameObject spark4;
	public GameObject spark5;
	public GameObject spark6;

	// Use this for initialization
	void Start () {
	
		// This only activates a truck and never deactivates one. With neither flag set, both keep
		// their scene state; with both set, both are shown.
		if (GameManager.Instance.truck1) {
						truck1.SetActive (true);
				} 

		if (GameManager.Instance.truck2) {
			truck2.SetActive(true);
				} 

		// Pulses btn1 between its scale and 1.03 with a ping-pong loop. It is the only button
		// usable when the scene opens.
		iTween.ScaleTo (GameObject.Find ("btn1"),iTween.Hash 
		                ("x", 1.03, "y", 1.03, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));

	
		// GameObject.Find returns null for missing or inactive objects, so these buttons must be
		// active in the scene or GetComponent throws. Each one is enabled again only by its
		// enablebtn method, or by enablefuelpipe for fuelhandle.
		GameObject.Find ("btn2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn5").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn6").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("fuelhandle").GetComponent<tk2dButton>().enabled=false;

		// Clears every step flag so the scene starts with no work in progress. The truck1 and
		// truck2 choice is read above and left untouched.
		GameManager.Instance.tool1 = false;
		GameManager.Instance.tool2 = false;
		GameManager.Instance.tool3 = false;
		GameManager.Instance.tool4 = false;
		GameManager.Instance.tool5 = false;
		GameManager.Instance.tool6 = false;

		GameManager.Instance.weld1 = false;
		GameManager.Instance.weld2 = false;
		GameManager.Instance.weld3 = false;

		GameManager.Instance.tyre1air = false;
		GameManager.Instance.tyre2air = false;
		GameManager.Instance.tyre3air = false;

		GameManager.Instance.tyre1aircomplete = false;
		GameManager.Instance.tyre2aircomplete = false;
		GameManager.Instance.tyre3aircomplete = false;

		GameManager.Instance.scratch1 = false;
		GameManager.Instance.scratch2 = false;
		GameManager.Instance.scratch3 = false;

		GameManager.Instance.scratch1complete = false;
		GameManager.Instance.scratch2complete = false;
		GameManager.Instance.scratch3complete = false;


	}

	void Update()
	{
				// GetKeyDown is true only in the frame the key goes down, so a held key does not
				// reach the scene that loads next.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						// Loads the previous build index immediately. Step flags are left as they
						// are, and the next Start clears them.
						Application.LoadLevel (Application.loadedLevel - 1);
		
		
					}

				// tool flags are set outside this class. Each is cleared right after its move
				// call, so the slide-out starts once per time the flag is set.
				if (GameManager.Instance.tool1) {
						movetool1 ();
						GameManager.Instance.tool1=false;
				} 

				if (GameManager.Instance.tool2) {
						movetool2 ();
						GameManager.Instance.tool2 =false;
				} 

				// movetool3 is also called when weld3 finishes, which gives two routes to the btn4
				// step.
				if (GameManager.Instance.tool3) {
						movetool3 ();
						GameManager.Instance.tool3 =false;
				} 


		// Welds run strictly in sequence. Each weld flag is set only by the oncomplete callback of
		// the previous weld's tween, and the first by btn3click.
		if (GameManager.Instance.truck1==true) {
			if (GameManager.Instance.weld1) {
				// This block runs every frame while weld1 is true, so the tween and coroutine
				// restart each frame until the fade ends. Several sparks may therefore
				// activate after the 1 s delay.
				iTween.RotateTo(GameObject.Find("btn3tool1"),iTween.Hash("z",18,"time",3.5,"easetype",iTween.EaseType.easeOutExpo));

				// The isPlaying check keeps the per-frame call from restarting the welding sound.
				if (!GameObject.Find ("weldingspark").GetComponent<AudioSource> ().isPlaying)
					GameObject.Find ("weldingspark").GetComponent<AudioSource> ().Play ();

				StartCoroutine(welddelay1());

				
				// A new Color is built each frame with white RGB and alpha lowered by 0.007. From
				// alpha 1 this takes 143 frames, about 2.4 s at 60 fps, and the speed changes with
				// frame rate.
				GameObject.Find("weld1").GetComponent<tk2dSprite>().color=new Color (1, 1, 1,GameObject.Find ("weld1").GetComponent<tk2dSprite> ().color.a - 0.007f);  
				
				// The torch moves to x 2.3, and enabletool31 runs only when that tween ends. weld2
				// therefore never starts while weld1's tween is still running.
				if(GameObject.Find ("weld1").GetComponent<tk2dSprite> ().color.a <= 0) {
					
					iTween.MoveTo(GameObject.Find("btn3tool"),iTween.Hash("x",2.3,"easetype", iTween.EaseType.easeOutExpo,
					                                                      "oncomplete","enabletool31","oncompletetarget",this.gameObject));
					// Clearing weld1 inside the alpha check makes this branch run once. Setting
					// sortingOrder to -2 draws spark1 behind other sprites.
					GameManager.Instance.weld1 =false;
					GameObject.Find("weldingspark").GetComponent<AudioSource>().Stop();
					GameObject.Find("spark1").GetComponent<Renderer>().sortingOrder=-2;
				}
			}
				
			// Same pattern as weld1, with the torch tip angle -5 and a move to x -1.68 that ends
			// in enabletool32.
			if (GameManager.Instance.weld2) {
				iTween.RotateTo(GameObject.Find("btn3tool1"),iTween.Hash("z",-5,"time",3.5,"easetype",iTween.EaseType.easeOutExpo));
				
				if (!GameObject.Find ("weldingspark").GetComponent<AudioSource> ().isPlaying)
					GameObject.Find ("weldingspark").GetComponent<AudioSource> ().Play ();

				StartCoroutine(welddelay2());

				GameObject.Find("weld2").GetComponent<tk2dSprite>().color=new Color (1, 1, 1,GameObject.Find ("weld2").GetComponent<tk2dSprite> ().color.a - 0.007f);  
				
				if(GameObject.Find ("weld2").GetComponent<tk2dSprite> ().color.a <= 0) {
					
					iTween.MoveTo(GameObject.Find("btn3tool"),iTween.Hash("x",-1.68,"easetype", iTween.EaseType.easeOutExpo,
					                                                      "oncomplete","enabletool32","oncompletetarget",this.gameObject));
					GameManager.Instance.weld2 =false;
					GameObject.Find("weldingspark").GetComponent<AudioSource>().Stop();
					GameObject.Find("spark2").GetComponent<Renderer>().sortingOrder=-2;
				}
			}
			
		

		// The last weld starts no move tween. movetool3 slides the torch out to x -9 and then
		// enables btn4.
		if(GameManager.Instance.weld3) {
			iTween.RotateTo(GameObject.Find("btn3tool1"),iTween.Hash("z",-18,"time",3.5,"easetype",iTween.EaseType.easeOutExpo));
			
			if (!GameObject.Find ("weldingspark").GetComponent<AudioSource> ().isPlaying)
				GameObject.Find ("weldingspark").GetComponent<AudioSource> ().Play ();

			StartCoroutine(welddelay3());
			
			GameObject.Find("weld3").GetComponent<tk2dSprite>().color=new Color (1, 1, 1,GameObject.Find ("weld3").GetComponent<tk2dSprite> ().color.a - 0.007f);  
			
			if(GameObject.Find ("weld3").GetComponent<tk2dSprite> ().color.a <= 0) {
				
				
				GameManager.Instance.weld3 =false;
				GameObject.Find("weldingspark").GetComponent<AudioSource>().Stop();
				GameObject.Find("spark3").GetComponent<Renderer>().sortingOrder=-2;

				movetool3();
				
			}

		}
	}

		// Mirrors the truck1 block but starts welddelay4 to welddelay6. If both truck flags are
		// set, each weld is faded twice per frame.
		if (GameManager.Instance.truck2==true) {
			if (GameManager.Instance.weld1) {
				iTween.RotateTo(GameObject.Find("btn3tool1"),iTween.Hash("z",18,"time",3.5,"easetype",iTween.EaseType.easeOutExpo));
				
				if (!GameObject.Find ("weldingspark").GetComponent<AudioSource> ().isPlaying)
					GameObject.Find ("weldingspark").GetComponent<AudioSource> ().Play ();
				
				StartCoroutine(welddelay4());
				
				
				GameObject.Find("weld1").GetComponent<tk2dSprite>().color=new Color (1, 1, 1,GameObject.Find ("weld1").GetComponent<tk2dSprite> ().color.a - 0.007f);  
				
				if(GameObject.Find ("weld1").GetComponent<tk2dSprite> ().color.a <= 0) {
					
					iTween.MoveTo(GameObject.Find("btn3tool"),iTween.Hash("x",2.3,"easetype", iTween.EaseType.easeOutExpo,
					                                                      "oncomplete","enabletool31","oncompletetarget",this.gameObject));
					GameManager.Instance.weld1 =false;
					GameObject.Find("weldingspark").GetComponent<AudioSource>().Stop();
					GameObject.Find("spark1").GetComponent<Renderer>().sortingOrder=-2;
				}
			}
			
			if (GameManager.Instance.weld2) {
				iTween.RotateTo(GameObject.Find("btn3tool1"),iTween.Hash("z",-5,"time",3.5,"easetype",iTween.EaseType.easeOutExpo));
				
				if (!GameObject.Find ("weldingspark").GetComponent<AudioSource> ().isPlaying)
					GameObject.Find ("weldingspark").GetComponent<AudioSource> ().Play ();
				
				StartCoroutine(welddelay5());
				
				GameObject.Find("weld2").GetComponent<tk2dSprite>().color=new Color (1, 1, 1,GameObject.Find ("weld2").GetComponent<tk2dSprite> ().color.a - 0.007f);  
				
				if(GameObject.Find ("weld2").GetComponent<tk2dSprite> ().color.a <= 0) {
					
					iTween.MoveTo(GameObject.Find("btn3tool"),iTween.Hash("x",-1.68,"easetype", iTween.EaseType.easeOutExpo,
					                                                      "oncomplete","enabletool32","oncompletetarget",this.gameObject));
					GameManager.Instance.weld2 =false;
					GameObject.Find("weldingspark").GetComponent<AudioSource>().Stop();
					GameObject.Find("spark2").GetComponent<Renderer>().sortingOrder=-2;
				}
			}
			
			
			
			if(GameManager.Instance.weld3) {
				iTween.RotateTo(GameObject.Find("btn3tool1"),iTween.Hash("z",-18,"time",3.5,"easetype",iTween.EaseType.easeOutExpo));
				
				if (!GameObject.Find ("weldingspark").GetComponent<AudioSource> ().isPlaying)
					GameObject.Find ("weldingspark").GetComponent<AudioSource> ().Play ();
				
				StartCoroutine(welddelay6());
				
				GameObject.Find("weld3").GetComponent<tk2dSprite>().color=new Color (1, 1, 1,GameObject.Find ("weld3").GetComponent<tk2dSprite> ().color.a - 0.007f);  
				
				if(GameObject.Find ("weld3").GetComponent<tk2dSprite> ().color.a <= 0) {
					
					
					GameManager.Instance.weld3 =false;
					GameObject.Find("weldingspark").GetComponent<AudioSource>().Stop();
					GameObject.Find("spark3").GetComponent<Renderer>().sortingOrder=-2;
					
					movetool3();
					
				}
				
			}
		}

			// tyreNair marks which tyre is current. Drag sets tyreNaircomplete when the pump is
			// dropped on that tyre. Both must hold before inflating.
			if (GameManager.Instance.tyre1air && GameManager.Instance.tyre1aircomplete) {
						// The pump handle bobs to local y 0.53 in a ping-pong loop. The tween is
						// requested again every frame while the tyre inflates and is stopped
						// below.
						iTween.MoveTo (GameObject.Find ("btn4tool1"), iTween.Hash ("y", 0.53, "islocal", true, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));
						// Alpha falls by 0.003 per frame, so a tyre needs 334 frames from alpha 1,
						// about 5.6 s at 60 fps.
						GameObject.Find ("tyre1inflat").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("tyre1inflat").GetComponent<tk2dSprite> ().color.a - 0.003f);  

			
						// The airpump sound is only stopped here; the shown code never starts it.
						if (GameObject.Find ("tyre1inflat").GetComponent<tk2dSprite> ().color.a <= 0) {
				
								Debug.Log ("in alpha is zero ");
				GameObject.Find("airpump").GetComponent<AudioSource>().Stop();
								GameManager.Instance.tyre1air = false;
								// Setting tyre2air makes tyre 2 current, but it inflates only once
								// tyre2aircomplete is also true.
								GameManager.Instance.tyre2air = true;
								iTween.Stop (GameObject.Find ("btn4tool1"));

								// A new Drag component is added to btn4tool after each completed
								// tyre.
								GameObject.Find ("btn4tool").AddComponent<Drag> ();

						}
				}

			if (GameManager.Instance.tyre2air && GameManager.Instance.tyre2aircomplete) {
						iTween.MoveTo (GameObject.Find ("btn4tool1"), iTween.Hash ("y", 0.53, "islocal", true, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));
						GameObject.Find ("tyre2inflat").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("tyre2inflat").GetComponent<tk2dSprite> ().color.a - 0.003f);  
				
				
						if (GameObject.Find ("tyre2inflat").GetComponent<tk2dSprite> ().color.a <= 0) {
					GameObject.Find("airpump").GetComponent<AudioSource>().Stop();
								GameManager.Instance.tyre2air = false;
								GameManager.Instance.tyre3air = true;
								iTween.Stop (GameObject.Find ("btn4tool1"));
								
								GameObject.Find ("btn4tool").AddComponent<Drag> ();
								
						}
				}

					// The third tyre sets no next flag. It calls moveairpump, which sends the pump
					// off to x -9 and then enables btn5.
					if (GameManager.Instance.tyre3air && GameManager.Instance.tyre3aircomplete) {
							iTween.MoveTo (GameObject.Find ("btn4tool1"), iTween.Hash ("y", 0.53, "islocal", true, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));
							GameObject.Find ("tyre3inflat").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("tyre3inflat").GetComponent<tk2dSprite> ().color.a - 0.003f);  
				
				
								if (GameObject.Find ("tyre3inflat").GetComponent<tk2dSprite> ().color.a <= 0) {
						GameObject.Find("airpump").GetComponent<AudioSource>().Stop();
										GameManager.Instance.tyre3air = false;
										iTween.Stop (GameObject.Find ("btn4tool1"));
										
										GameObject.Find ("btn4tool").AddComponent<Drag> ();
					
										moveairpump();
								}
						}

					// Spins the buffer to 420 degrees every 0.1 s in a loop while the scratch
					// fades at 0.003 alpha per frame.
					if (GameManager.Instance.scratch1 && GameManager.Instance.scratch1complete) {
							iTween.RotateTo (GameObject.Find ("btn5tool1"), iTween.Hash ("z", 420, "time", 0.1, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.loop));
							GameObject.Find ("scratch1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("scratch1").GetComponent<tk2dSprite> ().color.a - 0.003f);  
				
				
								if (GameObject.Find ("scratch1").GetComponent<tk2dSprite> ().color.a <= 0) {
						GameObject.Find("buffmachine").GetComponent<AudioSource>().Stop();
										Debug.Log ("in alpha is zero ");
					
										GameManager.Instance.scratch1 = false;
										// Hands over to scratch 2, which also waits for
										// scratch2complete.
										GameManager.Instance.scratch2 = true;

										iTween.Stop (GameObject.Find ("btn5tool1"));
										GameObject.Find ("btn5tool").AddComponent<Drag> ();
					
								}
						}

						if (GameManager.Instance.scratch2 && GameManager.Instance.scratch2complete) {
								iTween.RotateTo (GameObject.Find ("btn5tool1"), iTween.Hash ("z", 420, "time", 0.1, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.loop));
								GameObject.Find ("scratch2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("scratch2").GetComponent<tk2dSprite> ().color.a - 0.003f);  
				
				
									if (GameObject.Find ("scratch2").GetComponent<tk2dSprite> ().color.a <= 0) {
						GameObject.Find("buffmachine").GetComponent<AudioSource>().Stop();
											Debug.Log ("in alpha is zero ");
					
											GameManager.Instance.scratch2 = false;
											GameManager.Instance.scratch3 = true;
				
											iTween.Stop (GameObject.Find ("btn5tool1"));
											GameObject.Find ("btn5tool").AddComponent<Drag> ();
					
									}
							}

						if (GameManager.Instance.scratch3 && GameManager.Instance.scratch3complete) {
								iTween.RotateTo (GameObject.Find ("btn5tool1"), iTween.Hash ("z", 420, "time", 0.1, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.loop));
								GameObject.Find ("scratch3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("scratch3").GetComponent<tk2dSprite> ().color.a - 0.003f);  
				
				
									if (GameObject.Find ("scratch3").GetComponent<tk2dSprite> ().color.a <= 0) {
						GameObject.Find("buffmachine").GetComponent<AudioSource>().Stop();
											Debug.Log ("in alpha is zero ");
					
											GameManager.Instance.scratch3 = false;
					
											
											iTween.Stop (GameObject.Find ("btn5tool1"));
											GameObject.Find ("btn5tool").AddComponent<Drag> ();
											
											// After the last scratch, movetool5 slides the buffer
											// away and enablebtn6 opens the fuel step.
											movetool5();
											
									}
							}
		
	}




	/// <summary>
	/// Nothing in this class calls the click methods. The button is disabled first, so a second
	/// press cannot restart the slide-in tween.
	/// </summary>
	void btn1click()
	{

		GameObject.Find ("btn1").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("btn1tool"),iTween.Hash("x",4.3,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enabletool1","oncompletetarget",this.gameObject));

		
	}

	/// <summary>
	/// Runs as the oncomplete callback, so the tool is made draggable only after it reaches x 4.3.
	/// </summary>
	void enabletool1()
	{
		GameObject.Find("btn1tool").AddComponent<Drag>();
	}

	/// <summary>
	/// Reached from Update when tool1 is set. It moves the tool out to x 6, and only then does
	/// enablebtn2 unlock the next step.
	/// </summary>
	void movetool1()
	{
		iTween.MoveTo(GameObject.Find("btn1tool"),iTween.Hash("x",6,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enablebtn2","oncompletetarget",this.gameObject));


	}



	/// <summary>
	/// The pulse and the button enable both wait for the previous tool's slide-out to finish.
	/// </summary>
	void enablebtn2()
	{
		iTween.ScaleTo (GameObject.Find ("btn2"),iTween.Hash 
		                ("x", 1.03, "y", 1.03, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));

		
		GameObject.Find ("btn2").GetComponent<tk2dButton> ().enabled = true;
	}


	void btn2click()
	{
		
		GameObject.Find ("btn2").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("btn2tool"),iTween.Hash("x",4.3,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enabletool2","oncompletetarget",this.gameObject));
		
		
	}

	void enabletool2()
	{
		GameObject.Find("btn2tool").AddComponent<Drag>();
	}

	void movetool2()
	{
		iTween.MoveTo(GameObject.Find("btn2tool"),iTween.Hash("x",6,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enablebtn3","oncompletetarget",this.gameObject));
		
		
	}

	void enablebtn3()
	{
		iTween.ScaleTo (GameObject.Find ("btn3"),iTween.Hash 
		                ("x", 1.03, "y", 1.03, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));
		
		
		GameObject.Find ("btn3").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// The torch slides to x 3.8. enabletool3 then sets weld1, and Update starts welding.
	/// </summary>
	void btn3click()
	{
		
		GameObject.Find ("btn3").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("btn3tool"),iTween.Hash("x",3.8,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enabletool3","oncompletetarget",this.gameObject));
		
		
	}


	/// <summary>
	/// Starts welding without adding Drag to the torch, unlike the other tools.
	/// </summary>
	void enabletool3()
	{
		GameManager.Instance.weld1 = true;
	}

	/// <summary>
	/// Callback of weld1's finishing tween. It starts the second weld.
	/// </summary>
	void enabletool31()
	{

		GameManager.Instance.weld2 = true;
	}


	/// <summary>
	/// Callback of weld2's finishing tween. It starts the third weld.
	/// </summary>
	void enabletool32()
	{
		
		GameManager.Instance.weld3 = true;
	}

	/// <summary>
	/// Waits 1 s, then activates the spark. It is started every frame while weld1 holds, so many
	/// waits may finish and activate the same object.
	/// </summary>
	IEnumerator welddelay1()
	{
		yield return new WaitForSeconds (1.0f);
				spark1.SetActive (true);
	}

	IEnumerator welddelay2()
	{
		yield return new WaitForSeconds (1.0f);
				spark2.SetActive (true);
	}
	
	IEnumerator welddelay3()
	{
		yield return new WaitForSeconds (1.0f);
				spark3.SetActive (true);
		}


	IEnumerator welddelay4()
	{
		yield return new WaitForSeconds (1.0f);
				spark4.SetActive (true);
	}
	
	IEnumerator welddelay5()
	{
		yield return new WaitForSeconds (1.0f);
				spark5.SetActive (true);
	}
	
	IEnumerator welddelay6()
	{
		yield return new WaitForSeconds (1.0f);
				spark6.SetActive (true);
		}

	/// <summary>
	/// Called both from the tool3 flag and at the end of weld3, and each call starts a tween that
	/// ends in enablebtn4.
	/// </summary>
	void movetool3()
	{
		iTween.MoveTo(GameObject.Find("btn3tool"),iTween.Hash("x",-9,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enablebtn4","oncompletetarget",this.gameObject));
		
	}



	void enablebtn4()
	{
		iTween.ScaleTo (GameObject.Find ("btn4"),iTween.Hash 
		                ("x", 1.03, "y", 1.03, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));
		
		
		GameObject.Find ("btn4").GetComponent<tk2dButton> ().enabled = true;
	}


	void btn4click()
	{
		
		GameObject.Find ("btn4").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("btn4tool"),iTween.Hash("x",3.8,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enabletool4","oncompletetarget",this.gameObject));
		
		
	}

	/// <summary>
	/// tyre1air marks the first tyre as current. Inflation still waits for tyre1aircomplete.
	/// </summary>
	void enabletool4()
	{
		GameObject.Find("btn4tool").AddComponent<Drag>();
		GameManager.Instance.tyre1air=true;
	}

	/// <summary>
	/// Runs once the third tyre is full, and ends by enabling btn5.
	/// </summary>
	void moveairpump()
	{
		iTween.MoveTo(GameObject.Find("btn4tool"),iTween.Hash("x",-9,"easetype", iTween.EaseType.easeOutExpo,"looptype", iTween.LoopType.none,
		                                                      "oncomplete","enablebtn5","oncompletetarget",this.gameObject));
		
		
	}

	void enablebtn5()
	{
		iTween.ScaleTo (GameObject.Find ("btn5"),iTween.Hash 
		                ("x", 1.03, "y", 1.03, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));
		
		
		GameObject.Find ("btn5").GetComponent<tk2dButton> ().enabled = true;
	}
	
	
	void btn5click()
	{
		
		GameObject.Find ("btn5").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("btn5tool"),iTween.Hash("x",3.8,"easetype", iTween.EaseType.easeOutExpo,
		                                                      "oncomplete","enabletool5","oncompletetarget",this.gameObject));
		
		
	}
	
	/// <summary>
	/// Makes the buffer draggable and marks the first scratch current. Buffing waits for
	/// scratch1complete.
	/// </summary>
	void enabletool5()
	{
		GameObject.Find("btn5tool").AddComponent<Drag>();
		GameManager.Instance.scratch1=true;
	}

	/// <summary>
	/// Runs once scratch 3 has faded, and ends by enabling btn6.
	/// </summary>
	void movetool5()
	{
		iTween.MoveTo(GameObject.Find("btn5tool"),iTween.Hash("x",-9,"easetype", iTween.EaseType.easeOutExpo,"looptype",iTween.LoopType.none,
		                                                      "oncomplete","enablebtn6","oncompletetarget",this.gameObject));
		
		
	}

	void enablebtn6()
	{
		iTween.ScaleTo (GameObject.Find ("btn6"),iTween.Hash 
		                ("x", 1.03, "y", 1.03, "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.pingPong));
		
		
		GameObject.Find ("btn6").GetComponent<tk2dButton> ().enabled = true;
	}


	/// <summary>
	/// Starts the fuel chain: the image moves to (0, 0.5), movefuelpipe slides the handle to x 3.4,
	/// and enablefuelpipe then turns on the handle button.
	/// </summary>
	void btn6click()
	{
	
		GameObject.Find ("btn6").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("fuelimage"),iTween.Hash("x",0,"y",0.5,"easetype", iTween.EaseType.easeInCubic,
		                                                      "oncomplete","movefuelpipe","oncompletetarget",this.gameObject));

	}

	void movefuelpipe()
	{
		iTween.MoveTo(GameObject.Find("fuelhandle"),iTween.Hash("x",3.4,"easetype", iTween.EaseType.easeInCubic,
		                                                      "oncomplete","enablefuelpipe","oncompletetarget",this.gameObject));
		
	}

	/// <summary>
	/// The fuelhandle button was disabled in Start and is enabled only here.
	/// </summary>
	void enablefuelpipe()
	{
		GameObject.Find ("fuelhandle").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// The handle tween and the 3 s coroutine start together. The coroutine's later move to x 9
	/// begins 3 s after the click, whether or not this tween has finished.
	/// </summary>
	void fuelpipeclick()
	{
		
		GameObject.Find ("fuelhandle").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("fuelhandle"),iTween.Hash("x",-0.77,"easetype", iTween.EaseType.easeInCubic,
		                                                      "oncomplete","","oncompletetarget",this.gameObject));
		StartCoroutine (fuelpipe ());
		
	}

	/// <summary>
	/// Its tween ends in movefuelimage, whose tween in turn calls nextlevel, so the scene changes
	/// only after both moves complete.
	/// </summary>
	IEnumerator fuelpipe()
	{
		yield return new WaitForSeconds (3f);
		iTween.MoveTo(GameObject.Find("fuelhandle"),iTween.Hash("x",9,"easetype", iTween.EaseType.easeInCubic,
		                                                      "oncomplete","movefuelimage","oncompletetarget",this.gameObject));
	}

	void movefuelimage()
	{
		iTween.MoveTo(GameObject.Find("fuelimage"),iTween.Hash("x",-10,"easetype", iTween.EaseType.easeInCubic,
		                                                      "oncomplete","nextlevel","oncompletetarget",this.gameObject));
		
		
		
	}

	/// <summary>
	/// Loads the next build index. Step flags are left set, and this scene's Start clears them on
	/// the next visit.
	/// </summary>
	void nextlevel()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	
}
