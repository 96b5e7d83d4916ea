/*
 * Base class for animated sprites. It cycles the renderer's texture through animFrames at
 * framesPerSecond, driven by elapsed game time, and finds the camera tagged CameraPerspective that
 * subclasses compare against destroyDis.
 */
using UnityEngine;

public class SpriteAnim : MonoBehaviour {

	public Texture[] animFrames; //材质数组
	public float framesPerSecond = 10.0f; //每秒播放多少张
	protected GameObject backGroundCamera;
	public float destroyDis = 30f;
	private int index;
	
	protected void Start () {
		index = 0;
		
		backGroundCamera = GameObject.FindWithTag("CameraPerspective");
		
	}
	
	// Update is called once per frame
	protected void Update () {
		LoopFrames ();
	}
	
	//此函数内，按一定频率循环播放材质
	void LoopFrames () {
		
		// For example, at 10 fps with 4 frames and Time.time 2.35, the result is 23 % 4 = 3.
		int frame = (int)(Time.time * framesPerSecond) % animFrames.Length;
		
		if(index != frame)
		{
			index = frame;
			this.renderer.material.mainTexture = animFrames[index];
		}
	}
}
