using UnityEngine;

/// <summary>
/// Ids of the entities reached by name. The ids written as numbers elsewhere are 3
/// (TouchController), 4 (the car), 6, 7, 8, 12 and 20 (the Btn buttons).
/// </summary>
public enum EntityType {
	Table_NumScore = 30,
	Subject_AddLN = 31,
	Table_ShieldIndicator = 32
}
