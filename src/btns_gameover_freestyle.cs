/*
 * Declares a component with no fields or methods, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_gameover_freestyle : MonoBehaviour
{
}
