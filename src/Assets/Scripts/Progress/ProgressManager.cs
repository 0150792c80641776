/*
 * Pools progress widgets. Detached ones sit unparented and inactive in UntachedItemLst, and
 * attached ones sit active under the UIGrid in AttachedItemLst. Callers attach and detach by item
 * type id, which SettingMap turns into a ProgressType; ids with no mapping become None and are
 * ignored. At most one widget per ProgressType is attached at a time. Each change sets
 * repositionNow so the grid lays out its children again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.ItemLogic;
using GameLogicNew.GamePlayerLogic;

public class ProgressManager : MonoBehaviour {
	public static ProgressManager m_pIns = null;
	public UIGrid UIGridObj;

	private GameObject father;
	public List<ProgressItem> AttachedItemLst;
	public List<ProgressItem> UntachedItemLst;
	private IDictionary<int,ProgressType> SettingMap;

	public ProgressManager()
	{
		UntachedItemLst = new List<ProgressItem>();
		// IPDash and ICPDash both map to Dash, so they share one widget, and a second attach
		// returns null while the first is shown.
		SettingMap = new Dictionary<int, ProgressType>
		{
			{ItemType.IBDash,ProgressType.BDash},
			{ItemType.IBPlane,ProgressType.BPaperPlane},
			{ItemType.IPShield,ProgressType.PShield},
			{ItemType.ICPJump,ProgressType.CPJump},
			{ItemType.ICPMagnet,ProgressType.CPMagnet},
			{ItemType.ICPPlane,ProgressType.CPPaperPlane},
			{ItemType.IPDash,ProgressType.Dash},
			{ItemType.ICPDash,ProgressType.Dash},
		};
	}
	void Awake()
	{
		m_pIns = this;
	}

	void Start()
	{
		// The grid object whose children DetachChild searches.
		father = UIGridObj.gameObject;
		Reset();
	}

	public void Reset()
	{
		detachAll();
	}

	void detachAll()
	{
		// There is no increment because DetachChild removes the item from AttachedItemLst, so
		// index 0 is read again until the list is empty.
		for(int i=0;i<AttachedItemLst.Count;)
		{
			var tmp_Item = AttachedItemLst[i];
			DetachChild(tmp_Item);
		}
	}

	/// <summary>
	/// Linear scan that returns the first item of the given type, or null.
	/// </summary>
	ProgressItem getProgressItem(IList<ProgressItem> _lst,ProgressType _pt)
	{
		foreach(var it in _lst)
		{
			if(it.PT == _pt)
				return it;
		}
		return null;
	}

	public ProgressItem AttachChild(ProgressType _pt)
	{
		// Refuses to attach the same type twice, logging and returning null.
		if(this.getProgressItem(AttachedItemLst,_pt) != null)
		{
			MyDebug.LogError("Has Attached To Lst");
			return null;
		}
		var tmp_ProgressItem = this.getProgressItem(UntachedItemLst,_pt);
		if(tmp_ProgressItem == null)
		{
			MyDebug.LogError("Can Not Find ProgressItem");
			return null;
		}
		AttachedItemLst.Add(tmp_ProgressItem);
		UntachedItemLst.Remove(tmp_ProgressItem);
		tmp_ProgressItem.transform.parent = this.UIGridObj.transform;
		tmp_ProgressItem.gameObject.SetActive(true);
		UIGridObj.repositionNow = true;
		return tmp_ProgressItem;
	}

	public ProgressItem AttachChild(int _itemType)
	{
		var pt = this.MapIT2PT(_itemType);
		if(pt  == ProgressType.None)
			return null;
		return AttachChild(pt);
	}

	public ProgressItem AttachChild(ProgressItem _pi)
	{
		return AttachChild(_pi.PT);
	}

	public void DetachChild(ProgressType _pt)
	{
		// Searches the grid's children rather than AttachedItemLst and expects each child to carry
		// a ProgressItem; only the first match is moved.
		for(int i=0;i<father.transform.childCount;i++)
		{
			var tmp_ProgressItem = father.transform.GetChild(i).GetComponent<ProgressItem>();
			var tmp_ItemType = tmp_ProgressItem.PT;
			if(tmp_ItemType == _pt)
			{
				this.AttachedItemLst.Remove(tmp_ProgressItem);
				this.UntachedItemLst.Add(tmp_ProgressItem);
				tmp_ProgressItem.transform.parent = null;
				tmp_ProgressItem.gameObject.SetActive(false);
				break;
			}
		}

		// Runs even when nothing matched.
		UIGridObj.repositionNow = true;
	}

	public void DetachChild(int _itemType)
	{
		var _pt = this.MapIT2PT(_itemType);
		if(_pt == ProgressType.None)
			return;
		DetachChild(_pt);
	}

	public void DetachChild(ProgressItem _pi)
	{
		this.DetachChild(_pi.PT);
	}

	private ProgressType MapIT2PT(int _itemType)
	{
		// None is the fallback for unmapped ids.
		return this.SettingMap.GetValueByKey(_itemType,ProgressType.None);
	}
}
