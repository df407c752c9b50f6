using UnityEngine;

/// <summary>
/// On "juggleranimation": animationp sends start_headlook in IDLE and after a header.
/// </summary>
[System.Serializable]
public class headlook : MonoBehaviour {

	public Transform head;
	public Transform football;

	public void start_headlook (){

		head.LookAt(football);
	}
}
