/*
 * Serializable enum with two values, Next and Back.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum Arrow_shop {

	Next,
	Back
};
