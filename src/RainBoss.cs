using UnityEngine;

/// <summary>
/// The rain land's boss (tagged RainCloud).
/// </summary>
public class RainBoss : Boss {
}
