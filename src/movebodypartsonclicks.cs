/*
 * Each frame casts a ray from the main camera through the mouse position, up to 100 units.
 * Pressing over a collider tagged head stores the time, and releasing over any collider shows the
 * time since that stored press.
 */
using UnityEngine;
using System;

[System.Serializable]
public class movebodypartsonclicks : MonoBehaviour {
		
		public int body_part_no =0;
		public string Body_part_name;
		
		
		float startTime;
		public GUIText text_d;
		public float duration;
		
		public movebodypartsonclicks() {
		}
			// Use this for initialization
			public void Start () {
	
			}
			
			// Update is called once per frame
			public void Update () 
			{
				
				RaycastHit hit =new RaycastHit();
				Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);	
	   
				if (Physics.Raycast(ray,out hit,100))
				{		
					if (Input.GetMouseButtonDown(0)) 
					{		
						if(hit.collider.tag == "head")
						{
							startTime= Time.time;
							print ("head ");
						}
					} 
				
					else if(Input.GetMouseButtonUp(0))
					{
						if(hit.collider.tag == "head")
							print ("head ge");
						// Runs whatever the tag; with no earlier head press, startTime is 0 and
						// duration equals Time.time.
						duration=Time.time-startTime;
						print ("duration  = "+duration);
						text_d.text="ge "+duration;
						
					}
				}
			}
		}
