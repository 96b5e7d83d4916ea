using UnityEngine;

public class ShowBestDis : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs a Numbers component on the same object.
		Numbers numbers = gameObject.GetComponent("Numbers") as Numbers;
		numbers.number=PlayerPrefs.GetInt("BestDis",0);
		numbers.setNumber();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
