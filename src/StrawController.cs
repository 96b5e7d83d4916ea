/*
 * Chooses which straw colliders are active by moving objects between layer 12, active, and layer
 * 31, inactive. The saved skills_VaccumPower value sets MyValues.curStraw, which the other methods
 * use to index straws, so it must be a valid index.
 */
using UnityEngine;

public class StrawController : MonoBehaviour {
	public Straw[] straws;
	public StrawForMouse strawTomouse;
	public Straw StrongerStraw;
	// Use this for initialization
	void Start () {
		MyValues.curStraw =PlayerPrefs.GetInt("skills_VaccumPower",0);
		for(int i=0;i<straws.Length;i++){
			// Every straw is switched off first so only the current one ends up on layer 12.
			straws[i].gameObject.layer=31;
		}
		straws[MyValues.curStraw].gameObject.layer=12;
		strawTomouse.gameObject.layer=12;
		StrongerStraw.gameObject.layer=31;
	}
	void Awake () {
	}
	
	public void setStrawCollison(bool IsEnable){
		if(IsEnable){
			straws[MyValues.curStraw].gameObject.layer=12;
			strawTomouse.gameObject.layer=12;
		}else{
			straws[MyValues.curStraw].gameObject.layer=31;
			strawTomouse.gameObject.layer=31;
		}
	}
	/// <summary>
	/// Affects only the current straw; setStrawCollison also switches the mouse straw.
	/// </summary>
	public void setFlashStraw(bool IsEnable){
		if(IsEnable){
			straws[MyValues.curStraw].gameObject.layer=12;
		}else{
			straws[MyValues.curStraw].gameObject.layer=31;
		}
	}
	public void setStrawStrongest(bool IsEnable){
		if(IsEnable){
			StrongerStraw.gameObject.layer=12;
		}else{
			StrongerStraw.gameObject.layer=31;
		}
	}
	public void setStrawInFly(bool IsEnable){
		if(IsEnable){
			// Uses a fixed index, so straws needs at least six entries.
			straws[5].gameObject.layer=12;
		}else{
			straws[5].gameObject.layer=31;
		}
	}
}
