using UnityEngine;

/// <summary>
/// Inventory system doesn't directly care about the things that take place in the game: it's equipment that transfers items
/// from one inventory to another, and attachment points keep track of their own attachments. This script is an example, and
/// most likely won't be useful outside of it, as you will need to write your own code (even using something else entirely
/// such as Opsive's Realistic Weapon Attachment System) to handle attachments. All you need is a script with a slot field,
/// pointing to the base item used to spawn the wielded item, and you're good to go with the rest of the inventory system.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// This is just an example script that makes it easy to show the specified item as a child of the attachment point.
	/// In your game you can do something similar, such as instantiating the weapon prefab and attaching it to your
	/// character's hand in whatever way makes sense for your game.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Passing the same prefab again keeps and returns the existing child; only a different
		// prefab replaces it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// Destroy is deferred to the end of the frame, so the old and new child coexist
			// briefly.
			if (mChild != null) Destroy(mChild);

			// Passing null just removes the current child.
			if (mPrefab != null)
			{
				Transform myTrans = transform;
				mChild = Instantiate(mPrefab,myTrans.position, myTrans.rotation) as GameObject;
				Transform t = mChild.transform;
				// Setting the parent keeps world values, so the local position, rotation and scale
				// are reset afterwards to make the child sit exactly on the point.
				t.parent = myTrans;
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
