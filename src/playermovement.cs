using UnityEngine;
using System;

[System.Serializable]
public class playermovement : MonoBehaviour {

	public AnimationClip animazione;
	
	public GameObject player;
	public GameObject football;
	static  public  int layernumber;	
	
	// Use this for initialization
	public void  Start (){

			// Static, so every instance shares it and each Start resets it to 1.
			layernumber=1;
	}

	// Update is called once per frame

	public void Update () 
	{
		
		
	}
	
	public void playanimation (int Anumber )
	{			
		// Only case 1 changes state; other numbers do nothing.
		switch(Anumber) {
			
			
			case 1:
				layernumber=layernumber+1;
			break;
		case  2:			
		break;
			}	
	}
}
