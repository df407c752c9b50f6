/*
 * Serializable enum with five values: idle and four in/out animation states.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum Animation_status {

	idle,
	l_animation_in,
	l_animation_out,
	r_animation_in,	
	r_animation_out
};
