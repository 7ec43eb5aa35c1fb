// Stand-ins for NGUI (outside code), written from their callers in src/: a label, the language
// setting, a random helper, and the inventory example's items, database, equipment and storage.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";

	public override string Describe () { return "label \"" + text + "\""; }
}

public static class Localization
{
	public static string language;
}

public static class NGUITools
{
	/// <summary>A whole number from min to max, both included.</summary>
	public static int RandomRange (int min, int max) { return min >= max ? min : UnityEngine.Random.Range(min, max + 1); }
}

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Head, Body }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1, maxItemLevel = 1;
	/// <summary>The prefab shown at the attachment point while the item is equipped.</summary>
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality { Broken, Cracked, Worn, Plain, Sturdy, Fine, Polished, Superior, Masterwork, Rare, Epic, Legendary }

	public readonly int itemID;
	public readonly InvBaseItem baseItem;
	public Quality quality = Quality.Plain;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem bi) { itemID = id; baseItem = bi; }

	public string name { get { return quality + " " + baseItem.name; } }

	public override string ToString () { return name + " (level " + itemLevel + ")"; }
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The databases in the level.</summary>
	public static InvDatabase[] list { get { return Player.Objects().SelectMany(g => g.GetComponents<InvDatabase>()).ToArray(); } }

	public static InvBaseItem FindByID (int id) { return list.SelectMany(d => d.items).FirstOrDefault(i => i.id == id); }
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> equipped = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	public InvGameItem GetItem (InvBaseItem.Slot slot) { InvGameItem item; return equipped.TryGetValue(slot, out item) ? item : null; }

	/// <summary>Puts the item in its slot and returns the one it replaces; an item of another slot
	/// is handed back. The attachment points of the slot show the new item's prefab.</summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem old = GetItem(slot);
		equipped[slot] = item;
		// InvAttachmentPoint is the game's own script, in the assembly that uses this one.
		foreach (MonoBehaviour c in GetComponentsInChildren<MonoBehaviour>()) {
			if (c.GetType().Name != "InvAttachmentPoint") continue;
			dynamic point = c;
			if (point.slot == slot) point.Attach(item == null ? null : item.baseItem.attachment);
		}
		return old;
	}

	public override string Describe () { return "equipped: " + string.Join(", ", equipped.Values.Where(i => i != null)); }
}

public class UIItemStorage : MonoBehaviour
{
	public List<InvGameItem> items = new List<InvGameItem>();

	public InvGameItem GetItem (int slot) { return slot < items.Count ? items[slot] : null; }

	public InvGameItem Replace (int slot, InvGameItem item)
	{
		while (items.Count <= slot) items.Add(null);
		InvGameItem old = items[slot];
		items[slot] = item;
		return old;
	}

	public override string Describe () { return "storage: " + string.Join(", ", items.Select(i => i == null ? "empty" : i.ToString())); }
}

/// <summary>A slot that shows its item's name on a label and swaps it on a click with the item the
/// pointer holds.</summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;

	static InvGameItem held;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () { held = Replace(held); }

	void Update () { if (label != null) label.text = observedItem == null ? "" : observedItem.name; }
}
