using UnityEngine;

/// <summary>
/// The digit display of scores and counts: PriceNum's number and setNumber under this name.
/// </summary>
public class Numbers : PriceNum {
}
