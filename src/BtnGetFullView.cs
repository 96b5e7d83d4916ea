using UnityEngine;

/// <summary>
/// Marks the BtnGetFull object, which BtnTuiSongClose looks up.
/// </summary>
public class BtnGetFullView : MonoBehaviour {
}
