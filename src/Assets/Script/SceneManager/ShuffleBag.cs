/*
 * Returns items in random order without repeats: each pass hands out every element once, then
 * reshuffles and starts over.
 */
using UnityEngine;
using System;

public class ShuffleBag<T>  
{
	private T[] m_ItemList;//Bag中的物品
	private int m_Num;//Bag中的数量
	private int m_UseIndex;//现在取第几个
	
	private System.Random rand;

	public ShuffleBag(params T[] items)
    {
        m_ItemList = items;
		m_Num = m_ItemList.Length;
		m_UseIndex = 0;

		rand = new System.Random();
		shuffleItem();
	}

	public T GetShuffleItem()
	{
		T item = m_ItemList[m_UseIndex];   
		
		m_UseIndex++ ;                          
		
		if(m_UseIndex >= m_Num)
		{
			shuffleItem();
			m_UseIndex = 0;
		}
		
		return item;
	}

	public void ForceShuffle()
	{
		shuffleItem();
		m_UseIndex = 0;
	}

	/// <summary>
	/// Shuffle items
	/// </summary>
	private void shuffleItem() 
	{
		for(int i=0;i<m_Num;++i)
		{
			// rIndex falls in 0 to m_Num-i-1, and that element is swapped into the last unfixed
			// slot.
			int rIndex = rand.Next(0, m_Num-i);
			
			T tempItem = m_ItemList[m_Num-i-1];
			m_ItemList[m_Num-i-1] = m_ItemList[rIndex];
			m_ItemList[rIndex] = tempItem;
		}
	}
}
