/*
 * Starts a coroutine that prints the time after waiting 2 seconds. The second print in Start
 * appears first, because StartCoroutine returns as soon as the coroutine reaches its first yield.
 */
using UnityEngine;
using System.Collections;

public class TestYield : MonoBehaviour {

	// Use this for initialization
	void Start () {
		 print("Starting " + Time.time);
		 //吧WaitAndPrint方法当成一个进程来启动
		 StartCoroutine(WaitAndPrint(2.0f));
		 print("Before WaitAndPrint Finishes " + Time.time);
	}
	
	IEnumerator WaitAndPrint(float waitTime) {//方法做一个进程来启动
		yield return new WaitForSeconds(waitTime);
		//两秒后运行
		print("WaitAndPrint " + Time.time);
  	}
}
