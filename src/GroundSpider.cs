using UnityEngine;

public class GroundSpider : SpriteAnim {
	
	// Use this for initialization
	void Start () {
		
		base.Start ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		base.Update ();
	
		//and if the foe gets passed destroy it
		if(backGroundCamera.transform.position.z - this.transform.position.z > this.destroyDis)
			{
				Destroy (this.gameObject);
			}
	
	}
}
