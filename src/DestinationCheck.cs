/*
 * Records whether the last entered object was named "front" or "Back"; each entry clears the other
 * flag, and any other name clears both.
 */
using UnityEngine;

public class DestinationCheck : MonoBehaviour 
	{

	public bool front;
	public bool back;
	

	void Start(){
		front=false;
		back=false;
	}	
	
	
	void OnTriggerEnter (Collider Destination)
		{
				
		if  (Destination.gameObject.name == "front") 
			{	
			front=true;
			}
			else
			{
			front=false;
			}
		if  (Destination.gameObject.name == "Back") {	
			back=true;
		} 
			else
			{
			back=false;
			}
	} 		
	
}//CLass Ends
