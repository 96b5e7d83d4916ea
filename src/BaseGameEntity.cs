using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A behaviour that can receive dispatched messages: SetID registers it under an id, a later
/// entity with the same id replacing the earlier one.
/// </summary>
public class BaseGameEntity : MonoBehaviour {
	private static Dictionary<int, BaseGameEntity> entityMap = new Dictionary<int, BaseGameEntity> ();
	private int m_ID;

	public void SetID (int id, BaseGameEntity entity) {
		entity.m_ID = id;
		entityMap[id] = entity;
	}
	public int GetID () {
		return m_ID;
	}
	/// <summary>
	/// The entity registered under id, or null if none was.
	/// </summary>
	public static BaseGameEntity GetEntityFromID (int id) {
		BaseGameEntity entity;
		entityMap.TryGetValue (id, out entity);
		return entity;
	}
	public virtual bool HandleMessage (Telegram telegram) {
		return false;
	}
}
