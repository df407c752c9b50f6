using UnityEngine;

[System.Serializable]
public class splash : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {

		// Loads at once; mainmenu must be listed in the build settings.
		Application.LoadLevel("mainmenu");
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
