using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This script is just an example script -- attach it to a button to equip a random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		// With no equipment assigned, the click does nothing.
		if (equipment == null) return;

		// Get the item database
		List<InvBaseItem> items = InvDatabase.list[0].items;

		// An empty list would make the index 0 and the lookup go out of range.
		if (items.Count == 0) return;

		// Maximum item quality
		int maxQuality = 12;

		// Randomly select an item
		int index = Random.Range(0, items.Count);
		// The list index becomes the new item's ID, unlike EquipItems, which passes the database
		// ID.
		InvBaseItem bi = items[index];

		// Create a game item from this item
		InvGameItem item = new InvGameItem(index, bi);

		// Give it a random quality
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);

		// Give it a random level based on the item's level range
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		// Equip this item
		equipment.Equip(item);
	}
}
