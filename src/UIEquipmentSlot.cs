using UnityEngine;

/// <summary>
/// Inventory example -- Equipment Slot script. Use this with a button that has an icon to automatically
/// show the specified slot's contents when the inventory panel changes.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// With no equipment assigned, the slot always reads as empty.
	/// </summary>
	protected override InvGameItem observedItem	{ get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// Convenience function that swaps the specified item with the current one
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment, the item is handed back unchanged, so nothing is taken in.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
