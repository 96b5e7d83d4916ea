using UnityEngine;

/// <summary>
/// Keeps this object across scene loads.
/// </summary>
public class NoDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
