using UnityEngine;
using System;

/// <summary>
/// Serializable enum: Start, IDLE, then ten UP/DOWN pairs, twenty-two values in all.
/// </summary>
[System.Serializable]
public enum pstate  {

	Start,
	IDLE,
	rh_UP,
	rh_DOWN,
	lh_UP,
	lh_DOWN,
	rs_UP,
	rs_DOWN,
	ls_UP,
	ls_DOWN,
	rlg_UP,
	rlg_DOWN,
	llg_UP,
	llg_DOWN,
	rft_UP,
	rft_DOWN,
	srft_UP,
	srft_DOWN,
	lft_UP,
	lft_DOWN,
	hd_UP,
	hd_DOWN
};
