/*
 * Recycles two grass objects into an endless strip, measured in sizeGrass lengths. Every fifth
 * frame it uses the camera tagged CameraPerspective, and when the current grass is near enough it
 * moves the other grass ahead and makes it current.
 */
using UnityEngine;
using System.Collections;

public class Dusk_Grass : MonoBehaviour {

	public ArrayList grassArr = new ArrayList();
	
	public grass currentGrass;
	
	public grass[] grasses;
	
	public GameObject sizeGrass;
	
	// Use this for initialization
	void Start () {
	
		for(int i=0;i<grasses.Length;i++)
		{
		grassArr.Add(grasses[i]);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		if(Time.frameCount % 5 != 0)
			return;
			
		GameObject camera = GameObject.FindWithTag("CameraPerspective");
			
		// For example, length 10 and grass 40 units ahead give 40 + 15 = 55, which is under 60, so
		// a swap happens.
		float pos = currentGrass.transform.position.z +sizeGrass.renderer.bounds.size.z * 3/2 - camera.transform.position.z ;
		
		if(pos < 60f)
		{
			int index = 0;
			
			if((grass)grassArr[0] == currentGrass)
			{
				index = 1;
			}
			else{
				index = 0;
			}	
			grass changeGrass = (grass)grassArr[index];
			// The new position is two lengths ahead, pulled back 0.1 units along z.
			Vector3 temp = new Vector3(currentGrass.transform.position.x,currentGrass.transform.position.y,sizeGrass.renderer.bounds.size.z *2 + currentGrass.transform.position.z - 0.1f);
			 changeGrass.transform.position = temp;
			 currentGrass = changeGrass;
		
		}
	}
}
