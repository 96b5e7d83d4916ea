using UnityEngine;

/// <summary>
/// The LandsController on the object tagged LandController, found by both names.
/// </summary>
public class LandsController00 : LandsController {
}
