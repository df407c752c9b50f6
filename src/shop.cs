using UnityEngine;
using System;

/// <summary>
/// Serializable enum of ten shop button values, such as Buy, Ok and Back_Bg.
/// </summary>
[System.Serializable]
public enum shop {

	back_cloth,
	Buy,
	No,
	Yes_cloth,
	yes_football,
	Ok,
	back_football,
	Buy_football,	
	yes_Bg,
	Back_Bg	
};
