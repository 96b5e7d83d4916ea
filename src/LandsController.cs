using UnityEngine;

/// <summary>
/// Keeps the land driven on (curLandsType) and the one coming next (nextLandsType), 0 dusk, 1
/// night, 2 under, 3 rain, and publishes them to TempValue. When next differs from current and no
/// MidScene is present, it places the mid-scene prefab ahead of the car; once the car is through
/// it, next becomes current, and the passed mid scene is removed behind the camera.
/// </summary>
public class LandsController : MonoBehaviour {

	public int curLandsType;
	public int nextLandsType;
	public GameObject midScene;
	/// <summary>
	/// How far ahead of the car the mid scene is placed along z.
	/// </summary>
	public float midSceneDis = 100f;
	/// <summary>
	/// How far behind the camera the passed mid scene is removed; beyond the 65 at which MidScene
	/// ends its transition.
	/// </summary>
	public float removeDis = 80f;

	private int throughMidScene;

	// Use this for initialization
	protected void Start () {
		curLandsType = PlayerPrefs.GetInt ("FirstLand", 0);
		nextLandsType = curLandsType;
		throughMidScene = TempValue.throughMidScene;
		TempValue.curLandsType = curLandsType;
		TempValue.nextLandsType = nextLandsType;
	}
	
	// Update is called once per frame
	protected void Update () {
		GameObject placedMidScene = GameObject.FindWithTag ("MidScene");
		// MidScene counts up throughMidScene when the car reaches it.
		if (TempValue.throughMidScene != throughMidScene) {
			throughMidScene = TempValue.throughMidScene;
			curLandsType = nextLandsType;
		}
		if (placedMidScene) {
			if (Camera.main.transform.position.z - placedMidScene.transform.position.z > removeDis) {
				Destroy (placedMidScene);
			}
		} else if (nextLandsType != curLandsType) {
			GameObject car = GameObject.FindWithTag ("Player");
			GameObject newMidScene = (GameObject)Instantiate (midScene);
			Vector3 pos = newMidScene.transform.position;
			pos.z = car.transform.position.z + midSceneDis;
			newMidScene.transform.position = pos;
		}
		TempValue.curLandsType = curLandsType;
		TempValue.nextLandsType = nextLandsType;
	}
}
