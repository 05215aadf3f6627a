/*
 * Runs a selection screen: Start shows an interstitial ad, and Escape prepares the next ad and
 * returns to the previous scene. Char_S swaps which of two characters and which arrow is visible.
 * truck1 or truck2 stores the choice in GameManager, then loads the next scene.
 */
using UnityEngine;

public class SelectionChar : MonoBehaviour {
	public GameObject char1;
	public GameObject char2;
	public GameObject back;
	public GameObject forward;
	// Use this for initialization
	void Start () {


		AdsHandler.Instance.ShowAdmobInterstitial ();
	}


	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			AdsHandler.Instance.InitializeAdmobInterstitial ();

			Application.LoadLevel (Application.loadedLevel - 1);
		
		}

}
	/// <summary>
	/// Only 1 and 2 have an effect. Showing char1 hides back and shows forward, and showing char2
	/// does the reverse.
	/// </summary>
	void Char_S(int num)
	{
		if (num==1) {
			char1.SetActive(true);
			char2.SetActive(false);
			back.SetActive (false);
			forward.SetActive(true);
				}
		if (num == 2) {
			char2.SetActive(true);
			char1.SetActive(false);
			back.SetActive (true);
			forward.SetActive(false);
		}

	}



	void truck1()
	{
		GameManager.Instance.char1 = true;
		GameManager.Instance.char2 = false;

		GameManager.Instance.truck1 = true;
		GameManager.Instance.truck2 = false;
		AdsHandler.Instance.InitializeAdmobInterstitial ();

		Application.LoadLevel (Application.loadedLevel + 1);
	}

	void truck2()
	{
		GameManager.Instance.char1 = false;
		GameManager.Instance.char2 = true;

		GameManager.Instance.truck1 = false;
		GameManager.Instance.truck2 = true;
		AdsHandler.Instance.InitializeAdmobInterstitial ();

		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
