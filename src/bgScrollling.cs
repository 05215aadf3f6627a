using UnityEngine;

public class bgScrollling : MonoBehaviour {
	public float speed;
	
	private Vector2 savedOffset;
	
	void Start () {
		// Keeps the shared material's starting offset so OnDisable can put it back.
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		// Sorting order 50 draws both particle renderers above renderers with lower orders in the
		// same layer.
		GameObject.Find("collision").GetComponent <ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent <ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent <ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent <ParticleSystem>().Play();
	}
	
	void Update () {
		// Calculate the UV coordinate offset
		float xOffset = Mathf.Repeat (Time.time * speed, 1);
		
		// Mathf.Repeat keeps the offset in [0, 1). For example, speed 0.1 at 12.5 s gives 0.25, so
		// the texture wraps with no jump.
		Debug.Log("X1 :" + xOffset);
		
		// Create the new offset
		Vector2 offset = new Vector2 (xOffset, 0);
		
		// Actually set the offset
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
	
	void OnDisable () {
		// Restore the offset when the script closes to prevent changes to original
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
