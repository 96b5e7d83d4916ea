/*
 * Animated sprite that chooses one of two mirrored setups at start, tweens toward a newly
 * randomized target every frame, and is destroyed once it falls behind the background camera.
 * AddActions and ShakeSmall name each other as their iTween oncomplete callbacks, so once either
 * one runs they alternate a move and a shake.
 */
using UnityEngine;

public class RainDragonfly : SpriteAnim {

	float lookat = 0.15f;
	// Use this for initialization
	
	float min;
	float max;
	
	void Start () {
	
		base.Start ();
		
		// The branch sets the y step used by AddActions and the z range [min, max] used every
		// frame; the second branch also turns the sprite 180 degrees about y.
		if(Random.Range(0,2) > 0)
		{
			lookat = -1.55f;
			min = -9.55f;
			max = 0;

		}
		else
		{
			
			this.transform.Rotate(0,-180,0);
		
			lookat = 1.55f;
			
			min = 0;
			max = 9.55f;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
		base.Update ();
		
			//and if the foe gets passed destroy it
		if(backGroundCamera.transform.position.z - this.transform.position.z > this.destroyDis)
			{
				Destroy (this.gameObject);
			}
			
			// The target y lies within ±9.55 of the current y, and z moves by a random amount in
			// [min, max].
			iTween.MoveUpdate(gameObject, iTween.Hash("x",this.transform.position.x, "y",this.transform.position.y+Random.Range(-9.55f, 9.55f),  "z", this.transform.position.z + Random.Range(min, max), "time", 3f, "EaseType", "easeOutBack"));
	}
	
	void AddActions () {
		 iTween.MoveAdd(gameObject, iTween.Hash("x",0, "y",lookat,  "z", -6.55f, "time", 2f, "EaseType", "easeOutBack", "oncomplete", "ShakeSmall"));	
	}
	
	void ShakeSmall () {
	iTween.ShakePosition(gameObject, iTween.Hash("x",0, "y",0.5f,  "z", 0.3f, "time", 1f, "EaseType", "easeOutBack", "oncomplete", "AddActions"));	
	}
}
