using UnityEngine;

/// <summary>
/// Copies good_price into the child PriceNum only in Start. Later price changes need setNumber.
/// </summary>
public class PriceTag : MonoBehaviour {
	public int good_price = 0;
	private PriceNum priceNum;
	// Use this for initialization
	void Start () {
		
		priceNum = gameObject.GetComponentInChildren<PriceNum>();
		priceNum.number = good_price;
		priceNum.setNumber();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void setHide(){
		renderer.enabled = false;
		priceNum.setHide(false);
		
	}
}
