using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ExamplesTests : GameTest
{
	public ExamplesTests ()
	{
		Host.Start();
		Run("level Examples");
	}

	static InvEquipment Equipment { get { return GameObject.Find("Character").GetComponent<InvEquipment>(); } }

	static string[] Wielded (string point) { return GameObject.Find(point).GetComponentsInChildren<Transform>().Skip(1).Select(t => t.name).ToArray(); }

	[Fact]
	public void EquipItemsEquipsTheKnownItemsWarnsOfTheUnknownAndRemovesItself ()
	{
		InvGameItem sword = Equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal("Sword", sword.baseItem.name);
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.Equal("Shield", Equipment.GetItem(InvBaseItem.Slot.Shield).baseItem.name);
		Assert.Contains("Warning: Can't resolve the item ID of 99", output.ToString());
		Assert.Null(GameObject.Find("Character").GetComponent<EquipItems>());
		Assert.Equal(new[] { "SwordModel" }, Wielded("WeaponPoint"));
		Assert.Equal(GameObject.Find("WeaponPoint").transform.position, GameObject.Find("SwordModel").transform.position);
	}

	[Fact]
	public void EquipRandomItemEquipsAnItemOfTheDatabaseByItsIndex ()
	{
		List<InvBaseItem> items = InvDatabase.list[0].items;
		Run("click RandomItemButton");
		InvGameItem[] equipped = { Equipment.GetItem(InvBaseItem.Slot.Weapon), Equipment.GetItem(InvBaseItem.Slot.Shield) };
		Assert.Contains(equipped, i => i.itemID == items.IndexOf(i.baseItem));
	}

	[Fact]
	public void SlotClicksSwapItemsBetweenStorageAndEquipmentAndTheWieldedPrefabFollows ()
	{
		Run("click BagSlot", "click WeaponSlot", "click BagSlot", "wait 0.05");
		Assert.Equal("Axe", Equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
		Assert.Equal("Sword", GameObject.Find("BagSlot").GetComponent<UIItemStorage>().GetItem(0).baseItem.name);
		Assert.EndsWith(" Sword", GameObject.Find("BagSlot").GetComponent<UILabel>().text);
		Assert.EndsWith(" Axe", GameObject.Find("WeaponSlot").GetComponent<UILabel>().text);
		Assert.Equal(new[] { "AxeModel" }, Wielded("WeaponPoint"));
	}

	[Fact]
	public void UIViewportTakesItsRectAndSizeFromTheAnchors ()
	{
		Camera viewport = GameObject.Find("ViewportCamera").GetComponent<Camera>();
		Assert.Equal(new Rect(352f / 960f, 256f / 640f, 256f / 960f, 128f / 640f), viewport.rect);
		Assert.Equal(0.2f, viewport.orthographicSize, 5);
	}

	[Fact]
	public void TheBulletMovesOneUnitAFrame ()
	{
		Transform bullet = GameObject.Find("Bullet").transform;
		float x = bullet.position.x;
		Player.Frame();
		Assert.Equal(x + 1f, bullet.position.x);
	}
}
