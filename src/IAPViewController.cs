/*
 * Status popup for in-app purchases. Each Show method moves the view to (0,0,10) and enables
 * exactly one status graphic. Only the contacting state also turns on the cancel button and its
 * BtnCancel_IAP script. The success, cancel and failure states start a 2.5-second timer, after
 * which Update calls HideView. HideView moves the view to y -50 and disables every graphic.
 */
using UnityEngine;

public class IAPViewController : MonoBehaviour {
	
	public GameObject IAPSuccess;

	
	public GameObject IAPCancel;
	

	public GameObject ConnectionFailed;
	
	
	public GameObject Contacting;

	public GameObject BtnCancel;
	
	/// <summary>
	/// Time the timed message appeared, or -1 when no auto-hide is pending.
	/// </summary>
	private float enterTime;
	
	// Use this for initialization
	void Start () 
	{
		IAPSuccess.renderer.enabled = false;
		IAPCancel.renderer.enabled = false;
		ConnectionFailed.renderer.enabled = false;
		Contacting.renderer.enabled = false;
		BtnCancel.renderer.enabled = false;
		BtnCancel.GetComponent<BtnCancel_IAP>().enabled = false;
		transform.localPosition = new Vector3(0,-50,0);
		enterTime = -1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Example: a message shown at time 10.0 hides on the first frame at or after 12.5.
		if(enterTime > 0 && Time.time - enterTime >= 2.5f)
		{
			HideView();
		}
	}
	
	/// <summary>
	/// Showing and hiding work by moving the object, not by deactivating it.
	/// </summary>
	void ShowView()
	{
		transform.localPosition = new Vector3(0,0,10);
	}
	
	void HideView()
	{
		enterTime = -1;
		transform.localPosition = new Vector3(0,-50,0);
		IAPSuccess.renderer.enabled = false;
		IAPCancel.renderer.enabled = false;
		ConnectionFailed.renderer.enabled = false;
		Contacting.renderer.enabled = false;
		BtnCancel.renderer.enabled = false;
		BtnCancel.GetComponent<BtnCancel_IAP>().enabled = false;
	}

	void ShowIAPSuccessTag()
	{
		enterTime = Time.time;
		
		ShowView();
		IAPSuccess.renderer.enabled = true;
		IAPCancel.renderer.enabled = false;
		ConnectionFailed.renderer.enabled = false;
		Contacting.renderer.enabled = false;		
		
		BtnCancel.renderer.enabled = false;
		BtnCancel.GetComponent<BtnCancel_IAP>().enabled = false;
	}
	
	void ShowIAPCancelTag()
	{
		enterTime = Time.time;
		
		ShowView();
		IAPSuccess.renderer.enabled = false;
		IAPCancel.renderer.enabled = true;
		ConnectionFailed.renderer.enabled = false;
		Contacting.renderer.enabled = false;		
		
		BtnCancel.renderer.enabled = false;
		BtnCancel.GetComponent<BtnCancel_IAP>().enabled = false;
	}
	
	public void ShowConnectionFailedTag()
	{
		enterTime = Time.time;
		
		ShowView();
		IAPSuccess.renderer.enabled = false;
		IAPCancel.renderer.enabled = false;
		ConnectionFailed.renderer.enabled = true;
		Contacting.renderer.enabled = false;		
		
		BtnCancel.renderer.enabled = false;
		BtnCancel.GetComponent<BtnCancel_IAP>().enabled = false;
	}
	
	/// <summary>
	/// Contacting sets no timer, so it stays up until another state replaces it or HideView runs.
	/// Its cancel button is the way out.
	/// </summary>
	void ShowContactingTag()
	{

		ShowView();
		IAPSuccess.renderer.enabled = false;
		IAPCancel.renderer.enabled = false;
		ConnectionFailed.renderer.enabled = false;
		Contacting.renderer.enabled = true;		
		
		BtnCancel.renderer.enabled = true;
		BtnCancel.GetComponent<BtnCancel_IAP>().enabled = true;
	}
	
	
	/// <summary>
	/// Also leaves enterTime unchanged and shows the Contacting graphic with the cancel button
	/// disabled.
	/// </summary>
	void ShowConnectionSuccessTag()
	{
		
		ShowView();
		IAPSuccess.renderer.enabled = false;
		IAPCancel.renderer.enabled = false;
		ConnectionFailed.renderer.enabled = false;
		Contacting.renderer.enabled = true;
		
		BtnCancel.renderer.enabled = false;		
		BtnCancel.GetComponent<BtnCancel_IAP>().enabled = false;
	}
};
