/*
 * Holds two global sound flags and a helper that resets all objects tagged with any tag in
 * MyValues.btnTags to Untagged.
 */
using UnityEngine;
public class SoundValue{
	public static bool musicOn;
	public static bool soundOn;
}
public class MyMethods{
	public static void cleanTags(){
		for(int i=0;i<MyValues.btnTags.Length;i++){
			GameObject[] go = GameObject.FindGameObjectsWithTag(MyValues.btnTags[i]);
			for(int j=0;j<go.Length;j++){
				go[j].tag = "Untagged";
			}
		}
	}
}
