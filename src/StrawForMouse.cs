using UnityEngine;

/// <summary>
/// The straw at the car's mouth; StrawController turns it on and off by its layer.
/// </summary>
public class StrawForMouse : MonoBehaviour {
}
