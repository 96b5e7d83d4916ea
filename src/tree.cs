using UnityEngine;

public class tree : MonoBehaviour {

	private bool isPrefab = false;//标记树是否预制
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		//每5帧执行一次，优化所需
		if(Time.frameCount % 5 != 0)
			return;
		//如果树是预制
		if(isPrefab)
		{
		//算Z轴上的距离
		float z = Camera.main.transform.position.z - this.transform.position.z;
			if(z > 100)
			 {
			 }
		}
	}
	
	//设置树是预制
	public void setPrefab () {
		// Only this method sets isPrefab.
		isPrefab = true;
	}
}
