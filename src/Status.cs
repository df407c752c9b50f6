/*
 * Serializable enum of thirteen values, from FreeStyle through Bg, including idle.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum Status{

	FreeStyle,
	Timer,
	Callout,
	Shop,
	Cloths,
	Football,
	Helps,
	Credit,
	BackFromshop,
	rateus,
	idle,
	female,
	Bg
	
};
