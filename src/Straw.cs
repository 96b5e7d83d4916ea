using UnityEngine;

/// <summary>
/// A straw of the car; StrawController turns it on and off by its layer.
/// </summary>
public class Straw : MonoBehaviour {
}
