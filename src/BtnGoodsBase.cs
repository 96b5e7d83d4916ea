using UnityEngine;

/// <summary>
/// Base for shop goods buttons that tells a tap from a drag. Push records the mouse position when
/// the button goes down. Release runs ReleaseFunction only if the pointer moved less than 10
/// pixels, then moves button_up onto this button.
/// </summary>
public class BtnGoodsBase : BtnBase {

	private Vector3 touchBegin = Vector3.zero;
	private Vector3 touchEnd = Vector3.zero;

	public GameObject button_up;
	public string good_name;
	public GameObject good_price;
	
	public GameObject note_price;
	public GameObject note_pay;
	public GameObject note_more;
	public note_equip note_equip;


	protected void BaseStart () {
		base.BaseStart ();
	}
	
	
	protected void BaseUpdate () {
		base.BaseUpdate ();
	}
	
	public override void Push()
	{
		if(Input.GetMouseButtonDown(0)){
			touchBegin = Input.mousePosition;
		}
		PushFunction ();
	}
	
	public override void MoveOut()
	{} 
	
	public override void Release()
	{
		if(Input.GetMouseButtonUp(0))
		{
			touchEnd = Input.mousePosition;
			// For example, a press at (100,200) released at (106,208) is exactly 10 pixels away,
			// which is not below 10, so it counts as a drag.
			if(Vector3.Distance(touchEnd, touchBegin) < 10)
			{
				ReleaseFunction ();
				button_up.transform.position = transform.position;
			}
		}
	}
	
	public virtual void PushFunction()
	{}
	
	public virtual void ReleaseFunction()
	{}
	
	public virtual void PayNote()
	{}
}
