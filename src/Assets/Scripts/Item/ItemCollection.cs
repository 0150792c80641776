using System;
using UnityEngine;

/// <summary>
/// 道具类
/// 使用一定注意游戏的复杂性
/// 展示的，数据的，逻辑的
/// 如果继续开发大游戏，可以向MVC结构调整
/// Model
/// View
/// Control
/// </summary>
public class ItemCollection
{
	/// <summary>
	/// Upper bound for any stored item count.
	/// </summary>
	public static readonly int MaxCount = 10000000;
	
	public StudyItemType ItemType
	{ get; private set; }
	
	public event Action<int> OnCountChangeEvent;
	
	public Int ItemCount
	{ 
		get{return _itemCount;} 
		private set
		{ 
			// The event fires only on a real change.
			if(this._itemCount != value)
			{
				this._itemCount = value;
				if(this.OnCountChangeEvent!=null)
				{
					this.OnCountChangeEvent(value);
				}
			}
		} 
	}
	
	Int _itemCount;
	
	public ItemCollection(StudyItemType _itemType)
	{
		ItemType = _itemType;
		this.init();
	}
	
	/// <summary>
	/// 创建道具集
	/// </summary>
	/// <param name='_itemType'>
	/// 道具类型
	/// </param>
	/// <param name='_itemCount'>
	/// 道具数量
	/// </param>
	public ItemCollection(StudyItemType _itemType,int _itemCount)
	{
		this.ItemType = _itemType;
		this.init();
		// The saved count is loaded first, and _itemCount is then added and saved. A saved 5 plus
		// 3 gives 8.
		GetItem(_itemCount,true);
	}
	
	/// <summary>
	/// 创建道具集
	/// </summary>
	/// <param name='_itemTypeName'>
	/// 道具类型名
	/// </param>
	/// <param name='_itemCount'>
	/// 道具数量
	/// </param>
	public ItemCollection(string _itemTypeName,string _itemCount)
	{
		this.ItemType = ExMethod.Convert2EnumType<StudyItemType>(_itemTypeName);
		this.init();
		// int.Parse throws if _itemCount is not a plain integer.
		GetItem(int.Parse(_itemCount),true);
	}
	
	
	/// <summary>
	/// 获取道具
	/// </summary>
	/// <param name='_count'>
	/// _count为负表示用掉当前数量的道具
	/// </param>
	public bool GetItem(int _count = 1,bool _force = true)
	{
		// Over the cap, a forced call clamps to MaxCount. Otherwise nothing changes and it returns
		// false. Negative counts always take the normal path.
		if(IsMax(_count))
		{
			if(_force)
			{
				ItemCount = MaxCount;
				LocalInfoLogic.m_pIns.SetInt(ItemType.ToString(),MaxCount);
				return true;
			}
			else
			{
				MyDebug.LogError("Collect Item Has Been Max Count !!");
				return false;
			}
		}
		
		ItemCount += _count;
		LocalInfoLogic.m_pIns.SetInt(ItemType.ToString(),ItemCount);
		return true;
	}

	public void UseItem(int _count)
	{
		// No lower-bound check on the result.
		ItemCount -= _count;
		LocalInfoLogic.m_pIns.SetInt(ItemType.ToString(),ItemCount);
	}
	
	public bool IsMax(int _count = 1)
	{
		return ItemCount+_count > MaxCount;
	}
	
	/// <summary>
	/// 初始化
	/// </summary>
	private void init()
	{
		// Saved under the enum name of ItemType.
		this.ItemCount = LocalInfoLogic.m_pIns.GetInt(ItemType.ToString(), 0);
	}
	
}
