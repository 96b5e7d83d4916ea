using UnityEngine;

/// <summary>
/// Starts one sweep after 5 seconds; the light runs from 1 to 0 over sweepTime.
/// </summary>
public class AlnoviaSoft : MonoBehaviour {
	public float sweepTime=1.2f;
	// Use this for initialization
	void Start () {
		Invoke("Sweep", 5.0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LoopSweep () {
		InvokeRepeating("Sweep", .5f, 2.5f);
	}
	
	void Sweep () {
		iTween.ValueTo(gameObject, iTween.Hash("easetype","linear","from",1, "to",0,"time",sweepTime, "onUpdate","SetProgress"));
	}
	
	void SetProgress (float progress) {
		renderer.material.SetFloat("_Progress", progress);
	}
}
