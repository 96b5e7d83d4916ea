using UnityEngine;

/// <summary>
/// On the CameraPerspective object: places the foes of a land ahead of the camera.
/// </summary>
public class SpritesController : MonoBehaviour {

	public GameObject DuskBird;
	public GameObject NightWizard;
	public GameObject GroundSpider;
	public GameObject RainDragonfly;
	/// <summary>
	/// How far ahead of the camera along z the foe is placed.
	/// </summary>
	public float spritesDis = 60f;

	/// <summary>
	/// Places the foe of land level (0 dusk, 1 night, 2 under, 3 rain) spritesDis ahead, at the
	/// prefab's x and y.
	/// </summary>
	public void AddSpritesInLevel (int level) {
		GameObject[] foes = new GameObject[] { DuskBird, NightWizard, GroundSpider, RainDragonfly };
		GameObject foe = (GameObject)Instantiate (foes[level]);
		Vector3 pos = foe.transform.position;
		pos.z = transform.position.z + spritesDis;
		foe.transform.position = pos;
	}
}
