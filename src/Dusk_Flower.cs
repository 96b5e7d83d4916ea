/*
 * Recycles two flower objects into an endless strip, using sizeFlower's length as the unit. Every
 * fifth frame it looks up the camera tagged CameraPerspective, and when the current flower is
 * close enough it moves the other flower ahead and makes it current.
 */
using UnityEngine;
using System.Collections;

public class Dusk_Flower : MonoBehaviour {

	public ArrayList flowerArr = new ArrayList();
	
	public flower currentFlower;
	
	public flower[] flowers;
	
	public GameObject sizeFlower;
	
	// Use this for initialization
	void Start () {
	
		for(int i=0;i<flowers.Length;i++)
		{
		flowerArr.Add(flowers[i]);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		if(Time.frameCount % 5 != 0)
			return;
		
		GameObject camera = GameObject.FindWithTag("CameraPerspective");
			
		// The expression is evaluated in float from left to right, so 3/2 means 1.5 lengths, not
		// 1. For example, length 4 and a flower 10 units ahead of the camera give 10 + 6 = 16,
		// which is under 20, so a swap happens.
		float pos = currentFlower.transform.position.z +sizeFlower.renderer.bounds.size.z * 3/2 - camera.transform.position.z ;
		
		if(pos < 20f)
		{
			int index = 0;
			
			if((flower)flowerArr[0] == currentFlower)
			{
				index = 1;
			}
			else{
				index = 0;
			}	
			flower changeFlower = (flower)flowerArr[index];
			// The next flower is placed four sizeFlower lengths further along z than the current
			// one.
			Vector3 temp = new Vector3(currentFlower.transform.position.x,currentFlower.transform.position.y,sizeFlower.renderer.bounds.size.z * 4 + currentFlower.transform.position.z);
			 changeFlower.transform.position = temp;
			 currentFlower = changeFlower;
		
		}
		
		
		
	}
}
