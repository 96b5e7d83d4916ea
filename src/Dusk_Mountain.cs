/*
 * Recycles two mountain objects into an endless strip, measured in sizeMountain lengths against
 * the main camera. Every fifth frame it moves the other mountain ahead once the current one comes
 * near.
 */
using UnityEngine;
using System.Collections;

public class Dusk_Mountain : MonoBehaviour {

	public ArrayList mountainArr = new ArrayList();
	
	public mountain currentMountain;
	
	public mountain[] mountains;
	
	public GameObject sizeMountain;
	
	// Use this for initialization
	void Start () {
	
		for(int i=0;i<mountains.Length;i++)
		{
		mountainArr.Add(mountains[i]);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	if(Time.frameCount % 5 != 0)
			return;
				
				
	// For example, length 20 and a mountain 25 units ahead give 25 + 30 = 55, which is under 60,
	// so a swap happens.
	float pos = currentMountain.transform.position.z +sizeMountain.renderer.bounds.size.z * 3/2 - Camera.main.transform.position.z ;
		
		if(pos < 60f)
		{
			int index = 0;
			
			if((mountain)mountainArr[0] == currentMountain)
			{
				index = 1;
			}
			else{
				index = 0;
			}	
			mountain changeMountain = (mountain)mountainArr[index];
			// The next mountain is placed two sizeMountain lengths further along z.
			Vector3 temp = new Vector3(currentMountain.transform.position.x,currentMountain.transform.position.y,sizeMountain.renderer.bounds.size.z *2 + currentMountain.transform.position.z);
			 changeMountain.transform.position = temp;
			 currentMountain = changeMountain;
		
		}
		
	}
}
