/*
 * Applies the new-scene unlock purchase. It shows the full-screen GUI, disables the IAPcamera and
 * closes the IAPGUIclose popup with whichever close component it has. It then writes the unlock
 * flags and item grants to PlayerPrefs.
 */
using UnityEngine;

public class IAPnewscene : MonoBehaviour {
    public GameObject gui_fullscreen;

	void Start () {
	}

	void Update () {

	}
    /// <summary>
    /// 解锁新场景
    /// </summary>
    void NewSceneUnclock()
    {
        gui_fullscreen.SetActive(true);
        GameObject camera = GameObject.FindGameObjectWithTag("IAPcamera");
        if (camera)
        {
            camera.camera.enabled = false;
        }
        GameObject gameObject = GameObject.FindGameObjectWithTag("IAPGUIclose");
        if (gameObject)
        {
            BtnTuiSongClose btn = gameObject.GetComponent<BtnTuiSongClose>();
            if (btn)
                btn.ReleaseFunction();
            IAPnewscene_cancel btn1 = gameObject.GetComponent<IAPnewscene_cancel>();
            if (btn1)
                btn1.ReleaseFunction();
        }
        // SceneClockMask tests NewSceneClock for 521 to hide the scene's price.
        PlayerPrefs.SetInt("NewSceneClock", 521);
        PlayerPrefs.SetInt("car_HotDog", 1);
        PlayerPrefs.SetInt("wheels_Donut", 1);
        // Counts are read and incremented rather than overwritten, so earlier stock is kept.
        PlayerPrefs.SetInt("props_HeadStart", PlayerPrefs.GetInt("props_HeadStart", 0) + 2);
        PlayerPrefs.SetInt("props_ShockAbsorber", PlayerPrefs.GetInt("props_ShockAbsorber", 0) + 5);
        PlayerPrefs.SetInt("car_Boot", 1);
        PlayerPrefs.SetInt("wheels_Shoes", 1);
        PlayerPrefs.SetInt("props_HeadLight", PlayerPrefs.GetInt("props_HeadLight", 0) + 5);
        PlayerPrefs.SetInt("props_ShockAbsorber", PlayerPrefs.GetInt("props_ShockAbsorber", 0) + 5);
        Debug.Log("NewScene is unclocked successful!" + PlayerPrefs.GetInt("NewSceneClock", 521));

    }
}
