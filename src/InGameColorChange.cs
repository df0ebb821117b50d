/*
 * Picks a texture for the player's plane material when the plane is spawned. Start matches the
 * object's name against seven prefab clone names, loads that plane's material from Resources and
 * sets its main texture from the matching array. The index comes from
 * PlaneSelection.planeTextureNumber only when PlaneSelection.ColorTap is true; otherwise each
 * plane falls back to its own fixed index. Both static values must be set before this object
 * starts.
 */
using UnityEngine;

public class InGameColorChange : MonoBehaviour {

	/// <summary>
	/// Holds the asset returned by Resources.Load, so changing its texture affects every renderer
	/// that uses that material, not only this plane.
	/// </summary>
	Material PlaneMaterial;
	
	/// <summary>
	/// One array per plane model, filled in the Inspector; the array for the plane in use needs at
	/// least three entries, since indices 0 to 2 are read.
	/// </summary>
	public Texture[] Plane01Texture;
	public Texture[] Plane02Texture;
	public Texture[] Plane03Texture;
	public Texture[] Plane04Texture;
	public Texture[] Plane05Texture;
	public Texture[] Plane06Texture;
	public Texture[] Plane07Texture;
	
	

	void Awake () 
	{
		
		
		
		
		
		
	}
	void Start () 
		{
		
			// Names must match exactly, including the "(Clone)" suffix Unity adds to instantiated
			// copies, so a plane placed directly in the scene or renamed matches no block and
			// keeps its current texture.
			if (gameObject.name == "Plane01_new(Clone)")
				{
					print ("Plane Found");
					// The material must exist under a Resources folder with this exact name; each
					// block loads a different material.
					PlaneMaterial = Resources.Load("Plane 01 Red") as Material; 
						print (PlaneSelection.planeTextureNumber);
						// ColorTap gates the chosen index: with ColorTap false, even a valid
						// planeTextureNumber is ignored and the else branch runs.
						if(PlaneSelection.planeTextureNumber == 0 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane01Texture[0];
						print ("Plane Founded n Added Texture1");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==1 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane01Texture[1];
						print ("Plane Founded n Added Texture2");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==2 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane01Texture[2];
						print ("Plane Founded n Added Texture3");
					
						}else
						{
						// Plane01 falls back to index 0 when ColorTap is false or
						// planeTextureNumber is outside 0 to 2; for example, number 5 with
						// ColorTap true still gives Plane01Texture[0].
						PlaneMaterial.mainTexture = Plane01Texture[0];
						}
				}//Plane1
				
			// The blocks are separate ifs, not else-ifs, but because the names differ, at most one
			// block runs for a given object.
			if (gameObject.name== "Plane02_new(Clone)")
			{
		
					print ("Plane Found");
					PlaneMaterial = Resources.Load("Plan02BodyRed") as Material; 
						print (PlaneSelection.planeTextureNumber);
						if(PlaneSelection.planeTextureNumber == 0 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane02Texture[0];
						print ("Plane Founded n Added Texture1");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==1 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane02Texture[1];
						print ("Plane Founded n Added Texture2");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==2 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane02Texture[2];
						print ("Plane Founded n Added Texture3");
					
						}else
						{
						// Plane02 falls back to index 1: with ColorTap false and
						// planeTextureNumber 0, this plane gets Plane02Texture[1], not [0].
						PlaneMaterial.mainTexture = Plane02Texture[1];
						}
		
			}//Plane02
		
			if (gameObject.name== "Plane03_new(Clone)")
			{
		
					print ("Plane Found");
					PlaneMaterial = Resources.Load("Plane_03_Red") as Material; 
						print (PlaneSelection.planeTextureNumber);
						if(PlaneSelection.planeTextureNumber == 0 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane03Texture[0];
						print ("Plane Founded n Added Texture1");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==1 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane03Texture[1];
						print ("Plane Founded n Added Texture2");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==2 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane03Texture[2];
						print ("Plane Founded n Added Texture3");
					
						}else
						{
						// Plane03's fallback is index 2, the same texture as an explicit choice of
						// 2.
						PlaneMaterial.mainTexture = Plane03Texture[2];
						}
		
			}//Plane03
		
			if (gameObject.name== "Plane04_new(Clone)")
			{
		
				print ("Plane Found");
				PlaneMaterial = Resources.Load("Plane_04_Pink") as Material; 
					print (PlaneSelection.planeTextureNumber);
				if(PlaneSelection.planeTextureNumber == 0 && PlaneSelection.ColorTap==true)
				{
					PlaneMaterial.mainTexture = Plane04Texture[0];
						print ("Plane Founded n Added Texture1");
					
				}	
			else if(PlaneSelection.planeTextureNumber ==1 && PlaneSelection.ColorTap==true)
				{
					PlaneMaterial.mainTexture = Plane04Texture[1];
						print ("Plane Founded n Added Texture2");
					
				}	
			else if(PlaneSelection.planeTextureNumber ==2 && PlaneSelection.ColorTap==true)
				{
					PlaneMaterial.mainTexture = Plane04Texture[2];
						print ("Plane Founded n Added Texture3");
					
				}else
				{
					// Plane04 falls back to index 0, like Plane01.
					PlaneMaterial.mainTexture = Plane04Texture[0];
				}
		
			}//Plane04
		
			if (gameObject.name== "Plane05_new(Clone)")
			{
		
					print ("Plane Found");
					PlaneMaterial = Resources.Load("Plane_05_Blue") as Material; 
					print (PlaneSelection.planeTextureNumber);
						if(PlaneSelection.planeTextureNumber == 0 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane05Texture[0];
						print ("Plane Founded n Added Texture1");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==1 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane05Texture[1];
						print ("Plane Founded n Added Texture2");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==2 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane05Texture[2];
						print ("Plane Founded n Added Texture3");
					
						}else
						{
						// Plane05 falls back to index 1, like Plane02.
						PlaneMaterial.mainTexture = Plane05Texture[1];
						}
		
			}//Plane05
		
			if (gameObject.name== "Plane06_new(Clone)")
			{
		
					print ("Plane Found");
					PlaneMaterial = Resources.Load("Plane_06_Blue") as Material; 
						print (PlaneSelection.planeTextureNumber);
						if(PlaneSelection.planeTextureNumber == 0 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane06Texture[0];
						print ("Plane Founded n Added Texture1");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==1 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane06Texture[1];
						print ("Plane Founded n Added Texture2");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==2 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane06Texture[2];
						print ("Plane Founded n Added Texture3");
					
						}else
						{
						// Plane06 falls back to index 2.
						PlaneMaterial.mainTexture = Plane06Texture[2];
						}
		
			}//Plane06
		
			if (gameObject.name== "Plane07_new(Clone)")
			{
		
					print ("Plane Found");
					PlaneMaterial = Resources.Load("Plane_07_blue") as Material; 
						print (PlaneSelection.planeTextureNumber);
					if(PlaneSelection.planeTextureNumber == 0 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane07Texture[0];
						print ("Plane Founded n Added Texture1");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==1 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane07Texture[1];
						print ("Plane Founded n Added Texture2");
					
						}	
					else if(PlaneSelection.planeTextureNumber ==2 && PlaneSelection.ColorTap==true)
						{
						PlaneMaterial.mainTexture = Plane07Texture[2];
						print ("Plane Founded n Added Texture3");
					
						}else
						{
						// Plane07 also falls back to index 2, so the fallbacks across the seven
						// planes are 0, 1, 2, 0, 1, 2, 2.
						PlaneMaterial.mainTexture = Plane07Texture[2];
						}
		
			}//Plane07

		
		}//Start()
		
	
	
	// Update is called once per frame
	void Update () {
	
	
	}//Update()
	
}//Class Ends
