/*
 * Builds a preview of the selected permanent shop item: a car with driver and wheel textures, plus
 * a description panel. Each frame, Update checks for a CurrForeverGood object while
 * ShowGoodsDialogue is not at z -270. On the first such frame it builds the car and description
 * and saves a screenshot to shareShopShow.png. When the condition ends, it destroys them so the
 * next selection is rebuilt.
 */
using UnityEngine;

public class CarShowcase : MonoBehaviour 
{
	public Texture2D[] image_driver;
	public GameObject[] prefab_body;
	public Texture2D[] image_wheels;
	
	public GameObject[] prefab_dis;
	public string[] property_driver;
	public string[] property_wheels;

	GameObject car;
	GameObject description;
	/// <summary>
	/// Latches after one build, so the preview and screenshot run once per showing and not once per
	/// frame.
	/// </summary>
	bool shown;
	
	GameObject gooddialogue;
	
	// Use this for initialization
	void Start () 
	{
		shown = false;
		gooddialogue = GameObject.FindWithTag("ShowGoodsDialogue");
	}
	
	// Update is called once per frame
	void Update () 
	{
		GameObject goodsObj = GameObject.FindWithTag("CurrForeverGood");
		// Any frame failing this test resets shown and tears down the car and description.
		// Reopening the dialogue therefore builds a fresh preview.
		if(goodsObj && gooddialogue.transform.position.z != -270)
		{
			if(shown)
				return;
				
			BtnGoodsForever goodsObjView = goodsObj.GetComponent<BtnGoodsForever>();
			ShowCaseUpdate(goodsObjView.objectType, goodsObjView.objectDemo);	
			DescriptionUpdate(goodsObjView.objectType, goodsObjView.objectDemo);	
			
			// Taken right after the preview objects are created and positioned.
			Application.CaptureScreenshot("shareShopShow.png");
			shown = true;	
		}
		else
		{
			shown = false;
			if(car)
				Destroy(car);
			if(description)
				Destroy(description);
			
		}
	}
	
	void ShowCaseUpdate(int goodtype, int goodDemo)
	{
		switch(goodtype)
		{
		case 0:
			CarbodyUpdate(goodDemo);
			break;
		case 1:
			if(!car)
				CarbodyUpdate(PlayerPrefs.GetInt("CurrentCar",0));
			car.transform.localPosition = new Vector3(3.3f,-1.6f,10);
			DriverUpdate(goodDemo);
			car.transform.localScale = new Vector3(45,45,45);
			break;
		case 2:
			if(!car)
				CarbodyUpdate(PlayerPrefs.GetInt("CurrentCar",0));
			car.transform.localPosition = new Vector3(3.3f,-1.6f,10);
			WheelsUpdate(goodDemo);
			car.transform.localScale = new Vector3(45,45,45);
			break;
		default:
			break;
		}
	}
		
	void CarbodyUpdate(int index)
	{
		// DestroyImmediate removes the old car at once. The Driver and CarWheel tag lookups below
		// therefore cannot return the old car's parts, which a deferred Destroy would leave in
		// place until frame end.
		GameObject old_car = GameObject.FindWithTag("Player");
		if(old_car)
			DestroyImmediate(old_car);

		car = (GameObject)Instantiate(prefab_body[index]);
		car.transform.parent = transform.parent;
		DriverUpdate(PlayerPrefs.GetInt("CurrentCharacter",0));
		WheelsUpdate(PlayerPrefs.GetInt("CurrentWheels",0));
		car.transform.localPosition = new Vector3(3.3f,-1.6f,10);
		car.transform.localScale = new Vector3(45,45,45);
	}
	
	void DriverUpdate(int index)
	{
		GameObject driver = GameObject.FindWithTag("Driver");
		driver.renderer.material.mainTexture = image_driver[index];		
	}
	
	void WheelsUpdate(int index)
	{
		GameObject wheelb = GameObject.FindWithTag("CarWheelB");
		wheelb.renderer.material.mainTexture = image_wheels[index];
		GameObject wheelf = GameObject.FindWithTag("CarWheelF");
		wheelf.renderer.material.mainTexture = image_wheels[index];	
	}
	
	void DescriptionUpdate(int goodtype, int goodDemo)
	{
		switch(goodtype)
		{
		case 0: 
			// With goodtype 0 the formula reduces to goodDemo. For example, demo 3 uses
			// prefab_dis[3]. Drivers and wheels instead use slot 0 for demo 0, or slots 11 and 12
			// with property text.
			int index = goodtype*10+goodDemo+goodtype;
			description = (GameObject)Instantiate(prefab_dis[index]);
			break;
		case 1:
			if(goodDemo == 0)
			{
				description = (GameObject)Instantiate(prefab_dis[0]);
			}
			else
			{
				description = (GameObject)Instantiate(prefab_dis[11]);
				description.GetComponentInChildren<DiscriptionInCase>().TextSet(property_driver[goodDemo]);
			}
			break;
		case 2:
			if(goodDemo == 0)
			{
				description = (GameObject)Instantiate(prefab_dis[0]);
			}
			else
			{
				description = (GameObject)Instantiate(prefab_dis[12]);
				description.GetComponentInChildren<DiscriptionInCase>().TextSet(property_wheels[goodDemo]);
			}
			break;
		default:
			break;
		}
		// Parented beside the car and placed at a fixed local position, left of the car's x of
		// 3.3.
		description.transform.parent = transform.parent;
		description.transform.localPosition = new Vector3(-7.6f,-2.34f,10);
	}
}
