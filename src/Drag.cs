/*
 * Lets the player drag a sprite with the mouse while keeping the point where it was grabbed, and
 * raises three events on press, move and release. When the scene at build index 2 is loaded, the
 * object's name selects a tool behaviour. Pressing raises the tool's sorting order and plays
 * sounds. Dragging into fixed world rectangles fades sprites or snaps the tool into place, and on
 * completion it writes flags on the shared GameManager and destroys this component. Releasing
 * returns a tool that can still be dragged to the local position saved in Start, and flags read
 * from GameManager decide which drop zones accept a tool.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Holoville.HOTween;

/// <summary>
/// Unity sends the OnMouse callbacks below only to objects that have a collider, and this attribute
/// makes Unity add a BoxCollider when Drag is added.
/// </summary>
[RequireComponent (typeof (BoxCollider))]

public class Drag : MonoBehaviour {
	/// <summary>
	/// Nothing in this class assigns this field, so its z stays at the default of zero when it is
	/// used as the depth for ScreenToWorldPoint.
	/// </summary>
	private Vector3  screenPoint;
	private Vector3 offset;
	/// <summary>
	/// World position captured in Start and public so other scripts can read it; this class itself
	/// resets tools from startLocalPosition.
	/// </summary>
	public Vector3 startPosition;
	/// <summary>
	/// Raised before the scene-specific handling on every press, drag frame and release, in any
	/// scene, whenever there are subscribers.
	/// </summary>
	public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
	
	/// <summary>
	/// Local position captured in Start; OnMouseUp puts the tools back here, so a tool dropped
	/// outside its zone springs back.
	/// </summary>
	private Vector3 startLocalPosition;

	#region OnMouse MethodsCode
	void OnMouseDown()	
	{
		// Stores the gap between the object and the pointer's world point so the object does not
		// jump to the cursor. Example: object at (1, 2) and pointer at (0.5, 2.5) give an offset
		// of (0.5, -0.5), so a later pointer at (1, 1) places the object at (1.5, 0.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));

		if(ActionDownEvent!=null)
			ActionDownEvent();

		// Tool handling runs only while the scene at build index 2 is loaded; in other scenes the
		// object just drags.
		if(Application.loadedLevel == 2)
		{
			if(this.gameObject.transform.name == "btn1tool")
			{
				// Sorting order 30 lifts the held tool above other sprites, and reaching a target
				// zone lowers it to 10.
				GameObject.Find("btn1tool").GetComponent <tk2dSprite>().SortingOrder=30;	
				GameObject.Find("click").GetComponent <AudioSource>().Play();
				// This sound keeps playing through the drag and is stopped on release or when
				// spraying finishes.
				GameObject.Find("spray").GetComponent <AudioSource>().Play();
			}
			
			if(this.gameObject.transform.name == "btn2tool")
			{
				GameObject.Find("btn2tool").GetComponent <tk2dSprite>().SortingOrder=30;	
				GameObject.Find("click").GetComponent <AudioSource>().Play();
				GameObject.Find("Mirror Clean").GetComponent <AudioSource>().Play();
			}
			
			if(this.gameObject.transform.name == "btn4tool")
			{
				GameObject.Find("btn4tool").GetComponent <tk2dSprite>().SortingOrder=30;	
				GameObject.Find("click").GetComponent <AudioSource>().Play();
			}
			
			if(this.gameObject.transform.name == "btn5tool")
			{
				GameObject.Find("btn5tool").GetComponent <tk2dSprite>().SortingOrder=30;	
				GameObject.Find("click").GetComponent <AudioSource>().Play();
			}
		}
	}

	void Start () 
	{
		startLocalPosition = this.transform.localPosition;

		startPosition = gameObject.transform.position;
	}
	
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new  Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		// Pointer world point plus the grab offset; the next line forces z to 0 so the sprite
		// stays on the 2D plane.
		Vector3 CurPos = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		gameObject.transform.position = new Vector3  (CurPos.x,CurPos.y,0);

		if(ActionMoveEvent!=null)
			ActionMoveEvent();

		if(Application.loadedLevel == 2)
		{
			#region ToolCleaning
		if(this.gameObject.transform.name == "btn1tool")
		{
			Debug.Log("in transfor rect");
			// Zone test: the tool must lie inside x in (-3.32, 2.74) and y in (-1.32, 0), with all
			// bounds exclusive; btn2tool uses the same rectangle.
			if(GameObject.Find("btn1tool").transform.position.x > -3.32f)
			{
				if(GameObject.Find("btn1tool").transform.position.y > -1.32f)
				{
					if(GameObject.Find("btn1tool").transform.position.x < 2.74f)
					{
						if(GameObject.Find("btn1tool").transform.position.y < 0f)
						{	
							GameObject.Find("btn1tool").GetComponent <tk2dSprite>().SortingOrder=10;
							// Each drag frame inside the zone raises spray1's alpha by 0.003 and
							// forces its colour to white; starting from alpha 0, it takes about
							// 334 frames to reach 1.
							GameObject.Find("spray1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("spray1").GetComponent<tk2dSprite>().color.a + 0.003f);
							if(GameObject.Find("spray1").GetComponent<tk2dSprite>().color.a >= 1f)
							{
								GameManager.Instance.tool1= true;
								iTween.Stop(GameObject.Find("btn1tool"));
								GameObject.Find("spray").GetComponent <AudioSource>().Stop();
								// Destroy takes effect at the end of the frame, so the rest of
								// this call still runs. After that, OnMouseUp no longer reaches
								// this component, and the tool stays where it was released instead
								// of returning to its start.
								Destroy(this.gameObject.GetComponent <Drag>());
								
							}
							Debug.Log("in animation on drag destroy");
							Debug.Log("btn1tool rect");
						}
					}
				}
			}
		}
		
		if(this.gameObject.transform.name == "btn2tool")
		{
			Debug.Log("in transfor rect");
			if(GameObject.Find("btn2tool").transform.position.x > -3.32f)
			{
				if(GameObject.Find("btn2tool").transform.position.y > -1.32f)
				{
					if(GameObject.Find("btn2tool").transform.position.x < 2.74f)
					{
						if(GameObject.Find("btn2tool").transform.position.y < 0f)
						{
							GameObject.Find("btn2tool").GetComponent <tk2dSprite>().SortingOrder=10;
							// Each frame fades spray1 and the three mud sprites together by 0.003.
							// Colour alpha is not clamped here, so it can go below 0, which the <=
							// 0 checks below accept.
							GameObject.Find("spray1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("spray1").GetComponent<tk2dSprite>().color.a - 0.003f);
							GameObject.Find("mud1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("mud1").GetComponent<tk2dSprite>().color.a - 0.003f);
							GameObject.Find("mud2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("mud2").GetComponent<tk2dSprite>().color.a - 0.003f);
							GameObject.Find("mud3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("mud3").GetComponent<tk2dSprite>().color.a - 0.003f);
							
							// Cleaning completes only once all four sprites are fully transparent;
							// a sprite that started with a higher alpha keeps the tool working
							// until it also reaches 0.
							if(GameObject.Find("spray1").GetComponent<tk2dSprite>().color.a <= 0f)
							{
								if(GameObject.Find("mud1").GetComponent<tk2dSprite>().color.a <= 0f)
								{
									if(GameObject.Find("mud2").GetComponent<tk2dSprite>().color.a <= 0f)
									{
										if(GameObject.Find("mud3").GetComponent<tk2dSprite>().color.a <= 0f)
										{
											GameManager.Instance.tool2= true;
											iTween.Stop(GameObject.Find("btn2tool"));
											Destroy(this.gameObject.GetComponent <Drag>());
											GameObject.Find("Mirror Clean").GetComponent <AudioSource>().Stop();
										}
									}
								}
							}
							
							Debug.Log("in animation on drag destroy");
							Debug.Log("btn2tool rect");
						}
					}
				}
			}
		}
		
		if(this.gameObject.transform.name == "btn4tool")
		{
			Debug.Log("in transfor rect");
			// The three pump drop zones share y in (-1.72, -0.69) and differ in x: (1.88, 2.89),
			// (-1.97, -1.02) and (-3.02, -2). The x ranges do not overlap, so one frame matches at
			// most one zone.
			if(GameObject.Find("btn4tool").transform.position.x > 1.88f)
			{
				if(GameObject.Find("btn4tool").transform.position.y > -1.72f)
				{
					if(GameObject.Find("btn4tool").transform.position.x < 2.89f)
					{
						if(GameObject.Find("btn4tool").transform.position.y < -0.69f)
						{
							// A zone accepts the pump only when its tyre air flag is already true
							// in GameManager; otherwise the drag goes on and releasing sends the
							// tool back.
							if(GameManager.Instance.tyre1air)
							{
							// Snaps the tool to a fixed resting spot by local position, even
							// though the zone test above used world position.
							this.gameObject.transform.localPosition = new Vector3(3.29f,-1.260477f,0f);
							GameObject.Find("btn4tool").GetComponent <tk2dSprite>().SortingOrder=10;
							GameObject.Find("airpump").GetComponent <AudioSource>().Play();
							iTween.Stop(GameObject.Find("btn4tool"));
								Destroy(this.gameObject.GetComponent <Drag>());
								// Removing the collider also stops all further mouse events on
								// this object; the other two pump zones remove only the Drag
								// component.
								Destroy(this.gameObject.GetComponent <BoxCollider>());
							// Marks this tyre as done for other scripts that read GameManager.
							GameManager.Instance.tyre1aircomplete= true;
							Debug.Log("in animation on drag destroy");
							Debug.Log("btn4tool rect");
							}
						}
					}
				}
			}
		}
		if(this.gameObject.transform.name == "btn4tool")
		{
			Debug.Log("in transfor rect");
			if(GameObject.Find("btn4tool").transform.position.x > -1.97f)
			{
				if(GameObject.Find("btn4tool").transform.position.y > -1.72f)
				{
					if(GameObject.Find("btn4tool").transform.position.x < -1.02f)
					{
						if(GameObject.Find("btn4tool").transform.position.y < -0.69f)
						{
							if(GameManager.Instance.tyre2air)
							{
							GameObject.Find("airpump").GetComponent <AudioSource>().Play();
								this.gameObject.transform.localPosition = new Vector3(-0.61f,-1.260477f,0f);
							GameObject.Find("btn4tool").GetComponent <tk2dSprite>().SortingOrder=10;
							iTween.Stop(GameObject.Find("btn4tool"));
							Destroy(this.gameObject.GetComponent <Drag>());
							GameManager.Instance.tyre2aircomplete= true;
								
								Debug.Log("in animation on drag destroy");
							Debug.Log("btn4tool rect");
							}
						}
					}
				}
			}
		}
		if(this.gameObject.transform.name == "btn4tool")
		{
			Debug.Log("in transfor rect");
			if(GameObject.Find("btn4tool").transform.position.x > -3.02f)
			{
				if(GameObject.Find("btn4tool").transform.position.y > -1.72f)
				{
					if(GameObject.Find("btn4tool").transform.position.x < -2f)
					{
						if(GameObject.Find("btn4tool").transform.position.y < -0.69f)
						{
							if(GameManager.Instance.tyre3air)
							{
							GameObject.Find("airpump").GetComponent <AudioSource>().Play();
								this.gameObject.transform.localPosition = new Vector3(-1.72f,-1.26f,0f);
							GameObject.Find("btn4tool").GetComponent <tk2dSprite>().SortingOrder=10;
							iTween.Stop(GameObject.Find("btn4tool"));
							Destroy(this.gameObject.GetComponent <Drag>());
							GameManager.Instance.tyre3aircomplete= true;
							Debug.Log("in animation on drag destroy");
							Debug.Log("btn4tool rect");
							}
						}
					}
				}
			}
		}
	
		if(this.gameObject.transform.name == "btn5tool")
		{
			Debug.Log("in transfor rect");
			// Buffer zones are x (2.57, 3.29) with y (-1.03, -0.5), x (0.97, 1.83) with y (-1.15,
			// -0.66), and x (-3.75, -2.94) with y (-1.05, -0.52); each zone is gated by its own
			// scratch flag.
			if(GameObject.Find("btn5tool").transform.position.x > 2.57f)
			{
				if(GameObject.Find("btn5tool").transform.position.y > -1.03f)
				{
					if(GameObject.Find("btn5tool").transform.position.x < 3.29f)
					{
						if(GameObject.Find("btn5tool").transform.position.y < -0.5f)
						{
							if(GameManager.Instance.scratch1)
							{

							this.gameObject.transform.localPosition = new Vector3(3.43f,-1.2f,0f);
							GameObject.Find("btn5tool").GetComponent <tk2dSprite>().SortingOrder=10;
							GameObject.Find("buffmachine").GetComponent <AudioSource>().Play();
							GameManager.Instance.scratch1= true;
							iTween.Stop(GameObject.Find("btn5tool"));
								Destroy(this.gameObject.GetComponent <Drag>());
								Destroy(this.gameObject.GetComponent <BoxCollider>());
							GameManager.Instance.scratch1complete= true;
							Debug.Log("in animation on drag destroy");
							Debug.Log("btn5tool rect");
							}
						}
					}
				}
			}
		}
		
		if(this.gameObject.transform.name == "btn5tool")
		{
			Debug.Log("in transfor rect");
			if(GameObject.Find("btn5tool").transform.position.x > 0.97f)
			{
				if(GameObject.Find("btn5tool").transform.position.y > -1.15f)
				{
					if(GameObject.Find("btn5tool").transform.position.x < 1.83f)
					{
						if(GameObject.Find("btn5tool").transform.position.y < -0.66f)
						{
							if(GameManager.Instance.scratch2)
							{
								this.gameObject.transform.localPosition = new Vector3(1.7f,-1.2f,0f);
							GameObject.Find("btn5tool").GetComponent <tk2dSprite>().SortingOrder=10;
							GameObject.Find("buffmachine").GetComponent <AudioSource>().Play();	
							iTween.Stop(GameObject.Find("btn5tool"));
							Destroy(this.gameObject.GetComponent <Drag>());
							GameManager.Instance.scratch2complete= true;
							Debug.Log("in animation on drag destroy");
							Debug.Log("btn5tool rect");
							}
						}
					}
				}
			}
		}
		
		if(this.gameObject.transform.name == "btn5tool")
		{
			Debug.Log("in transfor rect");
			if(GameObject.Find("btn5tool").transform.position.x > -3.75f)
			{
				if(GameObject.Find("btn5tool").transform.position.y > -1.05f)
				{
					if(GameObject.Find("btn5tool").transform.position.x < -2.94f)
					{
						if(GameObject.Find("btn5tool").transform.position.y < -0.52f)
						{	
							if(GameManager.Instance.scratch3)
							{
							this.gameObject.transform.localPosition = new Vector3(-2.93f,-1.2f,0f);
							GameObject.Find("btn5tool").GetComponent <tk2dSprite>().SortingOrder=10;
							GameObject.Find("buffmachine").GetComponent <AudioSource>().Play();
							iTween.Stop(GameObject.Find("btn5tool"));
							Destroy(this.gameObject.GetComponent <Drag>());
							GameManager.Instance.scratch3complete= true;
							Debug.Log("in animation on drag destroy");
							Debug.Log("btn5tool rect");
							}
						}
					}
				}
			}
		}
		}
	}
	#endregion

void OnMouseUp()
	{
		// Makes the system cursor visible on every release, in any scene.
		Cursor.visible = true;
		
		if(ActionUpEvent!=null)
			ActionUpEvent();

		if(Application.loadedLevel == 2)
		{
			// Only tools whose Drag component still exists reach this point, so completed tools
			// keep the position they were snapped or dropped to.
			if(this.gameObject.transform.name == "btn1tool" )
			{
					this.gameObject.transform.localPosition = startLocalPosition;
			}

			if(this.gameObject.transform.name == "btn1tool" )
			{
				this.gameObject.transform.localPosition = startLocalPosition;
				// Stops the spray sound started in OnMouseDown, so an unfinished spray goes quiet
				// when the tool is let go.
				GameObject.Find("spray").GetComponent <AudioSource>().Stop();
				
			}

			if(this.gameObject.transform.name == "btn2tool" )
			{
				this.gameObject.transform.localPosition = startLocalPosition;
				GameObject.Find("Mirror Clean").GetComponent <AudioSource>().Stop();
			}

			if(this.gameObject.transform.name == "btn4tool" )
			{
				this.gameObject.transform.localPosition = startLocalPosition;
			}

			if(this.gameObject.transform.name == "btn5tool" )
			{
				this.gameObject.transform.localPosition = startLocalPosition;
			}

		}
	}

		#endregion
}
