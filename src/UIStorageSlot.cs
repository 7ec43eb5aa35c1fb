using UnityEngine;

/// <summary>
/// Inventory example -- Storage Slot script. Use this with a button that has an icon to automatically
/// show the specified inventory's contents when the storage panel changes.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	public int slot = 0;

	/// <summary>
	/// With no storage assigned, the slot always reads as empty.
	/// </summary>
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// Convenience function that swaps the specified item with the current one
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no storage, the item is handed back unchanged, so nothing is stored.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
