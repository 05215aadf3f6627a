/*
 * Holds game-wide state as public fields on one lazily created object that every script reaches
 * through Instance. Because it is a plain class and not a MonoBehaviour, it belongs to no scene,
 * so its values stay set across scene loads. Drag reads the tyre air and scratch flags to decide
 * which drop zones accept a tool, and writes the tool, scratch and completion flags when a tool
 * finishes.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = false;
	public bool b_ratingDialogShown = false;
	public bool b_OneDirtDone = false;
	public bool b_TwoDirtDone = false;
	public bool b_ThreeDirtDone = false;
	public bool b_FourDirtDone = false;
	public bool b_FiveDirtDone = false;
	public bool b_SixDirtDone = false;
	public bool b_DirstCompleted = false;
	public bool b_SecondTyreDone = false;
	public bool b_ThirdTyreDone = false;

	public bool b_FirstTyreDone = false;
	public bool b_AllTyreDone = false;

	public bool b_SoapFirstPos = false;
	public bool b_SoapCompleted = false;
	public bool b_SoapUpdateStopper = false;


	public bool b_WaterShowerDone = false;
	public bool b_WaterShowerFirst = false;
	public bool b_WaterCompleted = false;

	public bool b_TowelDone = false;
	public bool b_TowelCompleted = false;

	public bool b_ShinerDone = false;
	public bool b_ShinerCompleted = false;

	public bool b_CrackFirstDone = false;
	public bool b_CrackSecondDone = false;
	public bool b_AllCrackDone = false;

	public bool b_ExitDialogEnable = false;
	public bool b_BtnEnabled = false;

	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;

	public float f_StickerX;
	public float f_StickerY;
	public float f_SmileyX;
	public float f_SmileyY;
	public float f_AddonX;
	public float f_AddonY;
	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;

	public bool isCarrotEnabled = false;

	public GameObject HandObject;
	
	public bool tool1;
	public bool tool2;
	public bool tool3;
	public bool tool4;
	public bool tool5;
	public bool tool6;
	public bool weld1;
	public bool weld2;
	public bool weld3;

	/// <summary>
	/// Gate flags: a pump drop zone in Drag accepts the tool only when the matching flag is true,
	/// and the matching complete flag is what Drag sets in response.
	/// </summary>
	public bool tyre1air;
	public bool tyre2air;
	public bool tyre3air;
	public bool tyre1aircomplete;
	public bool tyre2aircomplete;
	public bool tyre3aircomplete;
	public bool scratch1;
	public bool scratch2;
	public bool scratch3;
	public bool scratch1complete;
	public bool scratch2complete;
	public bool scratch3complete;
	public bool truck1;
	public bool truck2;

	/// <summary>
	/// These four start true, while the other bool flags default to false.
	/// </summary>
	public bool char1 = true;
	public bool char2 = true;
	public bool char3 = true;
	public bool char4 = true;

	public int counter=1;
	public Vector3 v_LastPosition=Vector3.zero;
	public Vector3 v_CurrentPosition=Vector3.zero;
	public int i_TruckNo=1;
	public int i_TruckColorNo=3;
	public int		i_SelectedCar	= 1;
	public int		i_SelectedColor	= 1;
	public int		i_SelectedTyre	= 1;
	public string s_DialogObjectName = string.Empty;

	/// <summary>
	/// Private so that Instance is the only way to get the shared object.
	/// </summary>
	private GameManager ()
	{	
	}

	public static GameManager Instance
	{
		
		get
		{
			// The object is created on the first read of Instance, and every later read returns
			// that same object.
			if(instance==null)
			{	
				instance = new GameManager();
			}	
			return instance;
		}
	}

	

}
