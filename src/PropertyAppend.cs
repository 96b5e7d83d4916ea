using UnityEngine;

/// <summary>
/// Tagged PropertyAppend: multipliers set on the object. append_shockcount multiplies the shock
/// absorber's count (ItemBtnShockAbsorber).
/// </summary>
public class PropertyAppend : MonoBehaviour {

	public float append_shockcount = 1f;
}
