/*
 * Flipbook on this renderer, controlled by stateAnima: 0 plays animaFrame forward at 10 frames per
 * second, 1 snaps back to the first frame, and 2 idles. BtnSet changes the state through
 * SetAnimaState.
 */
using UnityEngine;

public class SetAnima : MonoBehaviour
{

		public Texture[] animaFrame;
		float framesPerSecond;
		int index;
		float dTime;
		public int stateAnima = 2;//动画的播放状态,默认没有在播放 可以为0:前放,1:后放,2:不在播放
		
		public GameObject SetObject;
		void Start ()
		{

				framesPerSecond = 10;
				index = 0;
				stateAnima = 2;
		}

		void Update ()
		{
				switch (stateAnima) {
				case 0:
						AnimationPlayStartForward ();
						break;
				case 1:
						AnimationPlayStartBack ();
						break;
				case 2:
						break;
				default:
						break;
				}
		}
	
		public void AnimationPlayStartForward ()
		{
				
				dTime += Time.deltaTime;
				// Time left over after a frame carries into the next, so at 10 frames per second a
				// 0.15 s step shows one frame and keeps 0.05 s.
				if (dTime > 1 / framesPerSecond) {
						dTime -= 1 / framesPerSecond;
						
						renderer.material.mainTexture = animaFrame [index++];
						// After the last frame, the animation stays on it, stops, and moves
						// SetObject to this object's parent position. Forward play resumes from
						// index, which only backward play resets to 0.
						if (index >= animaFrame.Length) {
								index = animaFrame.Length - 1;
						
								renderer.material.mainTexture = animaFrame [index];
						
								stateAnima = 2;
								
								SetObject.transform.position = transform.parent.transform.position;
								
						}
				}
		}
	
		public void AnimationPlayStartBack ()
		{
				
				index = 0;
				renderer.material.mainTexture = animaFrame [index];
				
				stateAnima = 2;
		}
	
		public void SetAnimaState (int state)
		{
				stateAnima = state;
		}
}
