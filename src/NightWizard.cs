using UnityEngine;

public class NightWizard : SpriteAnim {

	GameObject car;
	
	float trackStep; //track step of the foe
	
	/// <summary>
	/// States only advance: 0 approach, then 1 follow, then 2 fly out.
	/// </summary>
	int foeState;//0，移动中，匹配主角的速度，监测主角的移动接近，1接近，但是没接触，2接触

	float startTime; // start time to fly out
	
	// Use this for initialization
	void Start () {

		foeState = 0;
		startTime = -1;
		
		car = GameObject.FindWithTag ("Player");
		
		// A Player-tagged object with a rigidbody must exist when this runs.
		trackStep = car.rigidbody.velocity.z * 2;//匹配主角前行的速度之后还要加两个速度
		
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
		
		switch(foeState){
		
		case 0:
			AddActionMoveToCar ();//移动到主角接近的位置
			break;
			
		case 1:
			AddActionWithCar (); //跟随主角
			break;
			
		case 2:
			AddActionFlyOut (); //飞的离开主角
			break;
		}
	}
	
	//根据主角的前行速度，移动到主角的接近速度
	void AddActionMoveToCar () {
	
		Vector3 moveDir = car.transform.position - this.transform.position;
		// The move is scaled by deltaTime, so trackStep is in units per second.
		moveDir = moveDir.normalized * trackStep * Time.deltaTime;
		Vector3 temp = this.transform.position;
		temp += moveDir;
		this.transform.position = temp;
		
		// Within 5 units, the time is stamped once and following begins. A startTime of -1 means
		// not yet stamped.
		if (Vector3.Distance(car.transform.position , this.transform.position) < 5)//接近主角
		{
			if(startTime == -1)
			{
				startTime = Time.time;
				foeState = 1;
			}
		}
		else
		{
			// While farther than 5 units, it chases at 1.5 times the car's z speed.
			trackStep = car.rigidbody.velocity.z * 1.5f;//更改速度，要比主角的速度快
		}
	}
	
	//让怪物主追上主角
	void AddActionWithCar () {
		
		// While following, speed is 1.1 times the car's z speed.
		trackStep = car.rigidbody.velocity.z * 1.1f;
		
		Vector3 moveDir = car.transform.position - this.transform.position;
		
		moveDir = moveDir.normalized * trackStep * Time.deltaTime;
		
		Vector3 temp = this.transform.position;
		
		temp += moveDir;
		
		this.transform.position = temp;//跟随主角
		
		// Within 3 units it is nudged back and up. Beyond 5.1 it is nudged forward and up. Between
		// the two it is left alone.
		if(Vector3.Distance(car.transform.position , this.transform.position) < 3)//接触主角
		{
			Vector3 dirPos = this.transform.position;
			dirPos.z -= 0.05f;
			dirPos.y += 0.05f;
			this.transform.position = dirPos;
		}
		if(Vector3.Distance(car.transform.position , this.transform.position) > 5.1f)//脱离接触
		{
			Vector3 dirPos = this.transform.position;
			dirPos.y += 0.05f;
			dirPos.z += 0.05f;
			this.transform.position = dirPos;
		}
		
		// Five seconds after the first close approach, it flies out.
		if(startTime != -1 && (Time.time - startTime >= 5))//5秒之后开始飞出去
		{
			foeState = 2;
		}
		
	}
	
	void AddActionFlyOut () {
		// The fly-out step is per frame and is not scaled by time.
		Vector3 temp = this.transform.position;
		temp.z += 0.5f;
		temp.y += 0.15f;
		this.transform.position = temp;
	}
	
	void DestroySelf () {
		if(this.transform.position.y - backGroundCamera.transform.position.y > this.destroyDis)
			{
				Destroy (this.gameObject);
			}
	}
}
