using UnityEngine;

public class Game_PlaneColorChange : MonoBehaviour {

	public Material PlaneMaterial;
	
	public Texture[] PlaneTexture;
	

	// Use this for initialization
	void Awake () 
		{
	
	// Edits the shared material asset, so every renderer using it changes; other numbers leave its
	// texture as is.
	if (PlaneSelection.planeTextureNumber == 0)
			{
		
		PlaneMaterial.mainTexture = PlaneTexture[0];
			
		}
		
		else if (PlaneSelection.planeTextureNumber == 1)
		{
		
		PlaneMaterial.mainTexture = PlaneTexture[1];
		
		}else if (PlaneSelection.planeTextureNumber == 2)
		{
		
		PlaneMaterial.mainTexture = PlaneTexture[2];
		
		}	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}//Update()
	
}//Class Ends
