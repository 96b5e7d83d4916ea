/*
 * Drives the material's _Progress value from 1 to 0, twice in a row, each run lasting sweepTime.
 */
using UnityEngine;

public class SweepLight : MonoBehaviour {
	public float sweepTime=0.6f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LoopSweep () {
		// With sweepTime 0.6, each 2.5 s cycle sweeps 0 to 1.2 s and then waits 1.3 s.
		InvokeRepeating("Sweep", .5f, 2.5f);
	}
	
	void Sweep () {
		iTween.ValueTo(gameObject, iTween.Hash("easetype","linear","from",1, "to",0,"time",sweepTime, "onUpdate","SetProgress"));
		// The delay equal to sweepTime starts this tween as the first one ends.
		iTween.ValueTo(gameObject, iTween.Hash("easetype","linear","from",1, "to",0,"delay", sweepTime,"time",sweepTime, "onUpdate","SetProgress"));
	}
	
	void SetProgress (float progress) {
		renderer.material.SetFloat("_Progress", progress);
	}


}
