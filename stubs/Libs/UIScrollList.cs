// Stand-in for the EZ GUI scroll list (UIScrollList, IUIListObject, UIListItemContainer): an ordered list of item objects under the list, one of them snapped.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IUIListObject
{
	GameObject gameObject { get; }
	Transform transform { get; }
	int Index { get; set; }
}

public class UIListItemContainer : MonoBehaviour, IUIListObject
{
	public int Index { get; set; }
}

public class UIScrollList : MonoBehaviour
{
	public delegate void ItemSnappedDelegate(IUIListObject item);

	private List<IUIListObject> items = new List<IUIListObject>();
	private IUIListObject snappedItem;
	private ItemSnappedDelegate itemSnappedDel;
	private float scrollPosition;

	public int Count
	{
		get { return this.items.Count; }
	}

	public IUIListObject SnappedItem
	{
		get { return this.snappedItem; }
	}

	public float ScrollPosition
	{
		get { return this.scrollPosition; }
	}

	public IUIListObject CreateItem(GameObject prefab)
	{
		return this.CreateItem(prefab, this.items.Count);
	}

	// Copies the prefab under the list and inserts the copy at index.
	public IUIListObject CreateItem(GameObject prefab, int index)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
		go.transform.parent = this.transform;
		go.SetActive(true);
		IUIListObject item = go.GetComponent<IUIListObject>() ?? go.AddComponent<UIListItemContainer>();
		this.InsertItem(item, index);
		return item;
	}

	public void AddItem(IUIListObject item)
	{
		this.InsertItem(item, this.items.Count);
	}

	public void InsertItem(IUIListObject item, int index)
	{
		item.transform.parent = this.transform;
		item.gameObject.SetActive(true);
		this.items.Insert(Math.Min(Math.Max(index, 0), this.items.Count), item);
		this.Reindex();
	}

	// A removed item that is kept is hidden until it is added again.
	public void RemoveItem(int index, bool destroy)
	{
		if (index < 0 || index >= this.items.Count)
		{
			return;
		}
		IUIListObject item = this.items[index];
		this.items.RemoveAt(index);
		this.Reindex();
		if (this.snappedItem == item)
		{
			this.snappedItem = null;
		}
		if (destroy)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		else
		{
			item.gameObject.SetActive(false);
		}
	}

	public void RemoveItem(IUIListObject item, bool destroy)
	{
		this.RemoveItem(this.items.IndexOf(item), destroy);
	}

	public IUIListObject GetItem(int index)
	{
		return index >= 0 && index < this.items.Count ? this.items[index] : null;
	}

	// Snaps at once; an index outside the list is ignored.
	public void ScrollToItem(int index, float scrollTime)
	{
		if (index < 0 || index >= this.items.Count)
		{
			return;
		}
		this.snappedItem = this.items[index];
		this.scrollPosition = this.items.Count > 1 ? (float)index / (this.items.Count - 1) : 0f;
		if (this.itemSnappedDel != null)
		{
			this.itemSnappedDel(this.snappedItem);
		}
	}

	public void ScrollToItem(IUIListObject item, float scrollTime)
	{
		this.ScrollToItem(this.items.IndexOf(item), scrollTime);
	}

	public void ScrollListTo(float pos)
	{
		this.scrollPosition = pos;
	}

	public void AddItemSnappedDelegate(ItemSnappedDelegate del)
	{
		this.itemSnappedDel += del;
	}

	// Host: a swipe that snaps to the item.
	public void SnapTo(int index)
	{
		this.ScrollToItem(index, 0f);
	}

	// Host: a tap on the item, received by its button (on the item or a child).
	public void TapItem(int index)
	{
		IUIListObject item = this.GetItem(index);
		if (item == null)
		{
			return;
		}
		UIButton button = item.transform.GetComponentInChildren<UIButton>();
		if (button != null)
		{
			button.Tap();
		}
		else
		{
			Debug.LogWarning("UIScrollList " + this.name + ": item " + index + " has no button");
		}
	}

	private void Reindex()
	{
		for (int i = 0; i < this.items.Count; i++)
		{
			this.items[i].Index = i;
		}
	}
}
