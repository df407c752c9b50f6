/*
 * Keeps one static level number, shared by all instances and across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class levelno : MonoBehaviour {

	static public int level_no;
}
