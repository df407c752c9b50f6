/*
 * Serializable enum of six values, pairing Hand, Knee and Foot with Right and Left.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum juggle{

	Hand_Right,
	Hand_Left,
	Knee_Right,
	Knee_Left,
	Foot_Right,
	Foot_Left
};
