using UnityEngine;

public class LimitTagView : MonoBehaviour {
	
	/// <summary>
	/// Set from outside to start the timer. A value of -1 means idle.
	/// </summary>
	public float enterTime;
	// Use this for initialization
	void Start () {
		enterTime = -1;
	}
	
	// Update is called once per frame
	void Update () {
		// After 2.5 seconds the tag is moved back to its resting spot and the shop-view flag is
		// cleared.
		if(enterTime >= 0 && Time.time - enterTime > 2.5f)
		{
			transform.localPosition = new Vector3(-6,-1.5f,0);
			enterTime = -1;
			TempValue.staticShopView = false;
		}
	}
}
