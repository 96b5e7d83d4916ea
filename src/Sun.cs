using UnityEngine;

/// <summary>
/// Sun, the dusk land's boss.
/// </summary>
public class Sun : Boss {
}
