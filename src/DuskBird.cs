/*
 * Moves an animated sprite along z by a fixed step each frame and destroys it once it falls more
 * than destroyDis behind the background camera.
 */
using UnityEngine;

public class DuskBird : SpriteAnim {

	float lookat = 0.15f;

	// Use this for initialization
	void Start () {
	
		base.Start ();
		
		// Random.Range(0,2) returns 0 or 1, so each direction is equally likely; the negative-step
		// branch also turns the sprite 180 degrees about z.
		if(Random.Range(0,2) > 0)
		{
			lookat = 0.15f;
		}
		else
		{
			this.transform.Rotate(0,0,180);
			lookat = -0.15f;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
		base.Update ();
		
		AddActions ();
		
		if(backGroundCamera.transform.position.z - this.transform.position.z > this.destroyDis)
			{
				Destroy (this.gameObject);
			}
	
	}
	
	void AddActions () {
		Vector3 temp = this.transform.position;
		temp.z += lookat;
		this.transform.position = temp;
	}
}
