/*
 * Serializable enum of six values: Resume, Pause, Mainmenu, Replay, Next, Exit.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum Pause {

	Resume,
	Pause,
	Mainmenu,
	Replay,
	Next,
	Exit
};
