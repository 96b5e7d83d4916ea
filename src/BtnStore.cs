/*
 * Shop button that clicks on press, and on release loads the shop scene and stops the single-track
 * audio.
 */
using UnityEngine;
using System.Collections;

public class BtnStore : BtnNormalBase
{
	
		void Start ()
		{
				BaseStart ();
		}
		
		void Update ()
		{
				BaseUpdate ();
		}
		

		public override void PushFunction ()
		{
				Audio sound = GameObject.FindWithTag ("Audio").GetComponent<Audio>();
	
				sound.PlayOneShot (74);
		}
	
		public override void ReleaseFunction ()
		{
				Application.LoadLevel ("shop");
				AudioSingle cs = GameObject.FindWithTag("SingleAudio").GetComponent<AudioSingle>();
				cs.StopAudio();
		}


		/// <summary>
		/// Screen-capture coroutine: the texture is sized immediately, but pixels are read only
		/// after WaitForEndOfFrame, once rendering is done. The result is then encoded as PNG and
		/// written to a fixed path under Application.dataPath.
		/// </summary>
		IEnumerator ScreenShot ()
		{
		
				Texture2D temp = new Texture2D (Screen.width, Screen.height, TextureFormat.ARGB32, false);
				yield return new WaitForEndOfFrame ();
				temp.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
				temp.Apply ();
				byte[] caches = temp.EncodeToPNG ();
				
				string filename = "GGView.png";
		
				string cached = Application.dataPath + "/Resources/CaptrueScreen/" + filename;
		
				// FileMode.Create replaces any earlier capture at the same path.
				System.IO.FileStream fs = new System.IO.FileStream (cached, System.IO.FileMode.Create);
			
				fs.Write (caches, 0, caches.Length);
			
				fs.Close ();
		}
}
