/*
 * Purchase button that starts an Alipay payment through Java on Android. Press only plays a sound.
 * Release moves the parent panel to y -60, then maps TempValue.anBuyType to four product strings.
 * It passes them to the current Android activity's onAilpay method.
 */
using UnityEngine;

public class BtnZhiFuBao : BtnNormalBase 
{
	void Start ()
	{
		BaseStart();
	}
	
	void Update ()
	{
		BaseUpdate();
	}
	
	public override void PushFunction()
	{
		Audio audio = GameObject.FindWithTag("Audio").GetComponent<Audio>();
		audio.PlayOneShot(74);
	}

	public override void ReleaseFunction()
	{
		transform.parent.localPosition = new Vector3(0,-60,0);
		int anBuyType = TempValue.anBuyType;
		// AndroidJavaClass only works in an Android player. The using blocks dispose both Java
		// references once the call returns.
		using (AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jco = jo.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				string bookid = string.Empty;
				string productid = string.Empty;
				string productname = string.Empty;
				string productprice = string.Empty;
				// Buy types 1 to 7 each choose a fixed id, name and price, and the price is passed
				// as a string. For example, type 3 sends price "45".
				switch(anBuyType) {
				case 1:
					bookid = "cornriderbuy01";
					productid = "HandfulOfCorns";
					productname = "Handful of corns";
					productprice = "6";
					break;
				case 2:
					bookid = "cornriderbuy02";
					productid = "BunchOfCorns";
					productname = "Bunch of corns";
					productprice = "12";
					break;
				case 3:
					bookid = "cornriderbuy03";
					productid = "BarrelsOfCorns";
					productname = "Barrels of corns";
					productprice = "45";
					break;
				case 4:
					bookid = "cornriderbuy04";
					productid = "BagOfCorns";
					productname = "Bag of corns";
					productprice = "68";
					break;
				case 5:
					bookid = "cornriderbuy05";
					productid = "TruckOfCorns";
					productname = "Truck of corns";
					productprice = "128";
					break;
				case 6:
					bookid = "cornriderbuy06";
					productid = "CornOcean";
					productname = "Corn ocean";
					productprice = "208";
					break;
				case 7:
					bookid = "cornriderbuy07";
					productid = "NewScenes";
					productname = "New Scenes";
					productprice = "6";
					break;
				default:
					break;
				}

				// The four values go in the fixed order bookid, productid, productname,
				// productprice, which the Java side reads by position.
				jco.Call("onAilpay", new object[]{bookid,productid,productname,productprice});
			}
		}
	}
}
