/*
 * Both methods have empty bodies, so calling them has no effect.
 */
using UnityEngine;

public class SpriteBehavior : MonoBehaviour {
	
	
	public void Show_FadeIn(GameObject target, float delay, float time){
		
	}
	
	public void Hide() {
		
	}
	
}
