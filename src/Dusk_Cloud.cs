/*
 * Recycles two cloud objects into an endless strip. Every fifth frame it checks whether the
 * current cloud's far edge is within 80 units of the main camera along z; if so, it moves the
 * other cloud to butt against that edge and makes it current.
 */
using UnityEngine;
using System.Collections;

public class Dusk_Cloud : MonoBehaviour {

	public ArrayList cloudArr = new ArrayList();
	
	public cloud currentCloud;
	
	public cloud[] clouds;
	
	// Use this for initialization
	void Start () {
	
		for(int i=0;i<clouds.Length;i++)
		{
		cloudArr.Add(clouds[i]);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	if(Time.frameCount % 5 != 0)
			return;				
				
	float pos = currentCloud.transform.position.z + currentCloud.renderer.bounds.size.z/2 - Camera.main.transform.position.z ;
		
		if(pos < 80f)
		{
			int index = 0;
			
			// Only the first two list entries take part: whichever of them is not current goes
			// next.
			if((cloud)cloudArr[0] == currentCloud)
			{
				index = 1;
			}
			else{
				index = 0;
			}	
			cloud changeCloud = (cloud)cloudArr[index];
			// The new z is the current z plus one full cloud length, so the two clouds lie end to
			// end.
			Vector3 temp = new Vector3(currentCloud.transform.position.x,currentCloud.transform.position.y,currentCloud.renderer.bounds.size.z + currentCloud.transform.position.z);
			 changeCloud.transform.position = temp;
			 currentCloud = changeCloud;
		
		}
		
	}
	
	
}
