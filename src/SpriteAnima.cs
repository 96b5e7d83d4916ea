/*
 * Stores a sprite's tween settings for the director; on aspects above 1.6, a CartoonBtn's matchPS
 * replaces prePS and position. SpriteShow enables it at prePS; SpriteHide restores the position
 * captured in Start.
 */
using UnityEngine;

public class SpriteAnima : MonoBehaviour {

	public Vector3 prePS;
	Vector3 stay;
	public Vector3 position;
	public float delayTime;
	public float time;


	void Start () 
	{
		if (Camera.mainCamera.aspect > 1.6f) 
		{
			CartoonBtn match =	GetComponent<CartoonBtn>();
			if(match)
			{
			prePS = match.matchPS;
				position = match.matchPS;
			}
		}
		stay = transform.localPosition;
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	public void SpriteShow()
	{
	
		renderer.enabled = true;
		transform.localPosition = prePS;
		if(collider)
		{
			collider.enabled  = true;
		}
	}
	
	public void SpriteHide()
	{
		transform.localPosition = stay;;
	}

}
