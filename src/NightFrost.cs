using UnityEngine;

/// <summary>
/// NightFrost, the night land's boss.
/// </summary>
public class NightFrost : Boss {
}
