/*
 * Turns sound on or off when Btn_Sound is tapped. The tap flips the static Sound flag, sets
 * AudioListener.volume to 0 or 1, and swaps this object's GUITexture. Update reapplies the texture
 * from Sound every frame, so any change to the static flag shows here.
 */
using UnityEngine;

public class Sound_RS : MonoBehaviour {

	public GUITexture Btn_Sound;
	public static bool Sound = true;
	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	
	// Use this for initialization
	void Start () {
		
		// Start always shows the on texture; if Sound is false, Update switches it on the next
		// frame.
		guiTexture.texture = Sound_On_Texture;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Sound == true){	
			
			guiTexture.texture = Sound_On_Texture;
		}
		
		if(Sound == false){
			
			guiTexture.texture = Sound_Off_Texture;
		}
		
		if(Input.GetMouseButtonUp(0)){
			
			
			MouseButtonClick(Input.mousePosition);
		}
	}
	
	void MouseButtonClick(Vector3 MousePosi){
		
		if(Btn_Sound.GetScreenRect().Contains(MousePosi) && Btn_Sound.gameObject.activeInHierarchy){
			
			if(Sound == true ){
				
				Sound = false;
				
				guiTexture.texture = Sound_Off_Texture;
				
				AudioListener.volume = 0;
				
				print("Sound Off");
				
			}
			
			else{
				
				Sound = true;
				
				guiTexture.texture = Sound_On_Texture;
				
				AudioListener.volume = 1;
				
				print("Sound On");
			}
		}
		
		
		
	}
}
