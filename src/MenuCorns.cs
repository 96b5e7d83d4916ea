/*
 * Shows the saved corn score and a goods count on the menu. Goods is the score divided by 450 with
 * integer division, capped at 99. Update rereads CornScore every frame, redraws both numbers only
 * when the value changed, and then shows or hides the fade groups.
 */
using UnityEngine;

public class MenuCorns : MonoBehaviour
{

		public Numbers goods;
		public Numbers corns;

		public GameObject[] fadeCornNum;
		public GameObject[] fadeGoodsNum;

		void Start ()
		{
				corns.number = PlayerPrefs.GetInt ("CornScore", 0);
				corns.setNumber ();


				// For example, 1000 corns give 2 goods, and 50000 corns give 111, which is capped
				// to 99.
				goods.number = corns.number / 450;
				if (goods.number > 99) {
						goods.number = 99;
				}
				goods.setNumber ();
				
		}
		
		void Update ()
		{
				
				int curCorn = PlayerPrefs.GetInt ("CornScore", 0);
				if (corns.number == curCorn) {
				} else {
						corns.number = PlayerPrefs.GetInt ("CornScore", 0);
						corns.setNumber ();

						goods.number = corns.number / 450;
						if (goods.number > 99) {
								goods.number = 99;
						}
						goods.setNumber ();
				}
				
				// Later checks win: corns above 0 always show the corn group, and the goods group
				// is shown only when goods is above 0.
				if (corns.number <= 0) {
						FadeGameObjects (fadeCornNum, false);
						FadeGameObjects (fadeGoodsNum, false);
				}
		
				if (goods.number <= 0) {
						FadeGameObjects (fadeGoodsNum, false);
				}
		
				if (goods.number > 0) {
		
						FadeGameObjects (fadeCornNum, true);
						FadeGameObjects (fadeGoodsNum, true);
				}
		
				if (corns.number > 0) {
						FadeGameObjects (fadeCornNum, true);
				}
			
				
		}

		void FadeGameObjects (GameObject[] gameObjects, bool isVisible)
		{
				for (int i = 0; i <= gameObjects.Length - 1; i++) {
						gameObjects [i].renderer.enabled = isVisible;
				}
		}
}
