using UnityEngine;

/// <summary>
/// GroundPig, the under land's boss.
/// </summary>
public class GroundPig : Boss {
}
