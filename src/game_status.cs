/*
 * Serializable enum of three values: Free_Style, Timer and Callout.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum Game_status {

	Free_Style,
	Timer,
	Callout,
};
