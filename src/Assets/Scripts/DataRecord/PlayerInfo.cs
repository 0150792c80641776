/*
 * Keeps the player's revive and slot counts in encoded form, decoding on read and encoding on
 * write through ExMethod. Every change goes through a private setter. The setter then calls the
 * plain delegate, then the event, and then writes the new plain value to LocalInfoLogic. The
 * public Add and Use methods are the only way in from outside; on bad input they log an error and
 * return false, leaving the count as it was.
 */
using System;

public class PlayerInfo
{
	/// <summary>
	/// Assigns through the private setters, so construction can fire the change callbacks and write
	/// both counts to local storage.
	/// </summary>
	public PlayerInfo(int _reviveCount = 0,int _slotCount = 0)
	{
		ReviveCount = _reviveCount;
		SlotCount = _slotCount;
	}

	private int reviveCount;  //ecrypted
	public event Action<int> OnReviveCountChangeEvent;
	/// <summary>
	/// Starts as an empty lambda so the setter can call it without a null check; the event below is
	/// checked separately.
	/// </summary>
	public Action<int> OnReviveCountChange = (a) =>{};
	public int ReviveCount
	{
		get{
			return ExMethod.Decrypt(reviveCount);
		}
		private set{
			// Compares encoded forms, so setting the same value again neither notifies nor saves.
			if(reviveCount != ExMethod.Encrypt(value))
			{
				reviveCount = ExMethod.Encrypt(value);
				OnReviveCountChange(value);
				if(OnReviveCountChangeEvent != null)
					OnReviveCountChangeEvent(value);
				
				SaveReviveCount(value);
			}
		}
	}
	public void SaveReviveCount(int _reviveCount)
	{
		LocalInfoLogic.m_pIns.SetInt("Own_ReviveCount",_reviveCount);
	}

	private int slotCount; //ecrypted
	public event Action<int> OnSlotCountChangeEvent;
	public Action<int> OnSlotCountChange = (b) => {};
	public int SlotCount
	{
		get{
			return ExMethod.Decrypt(slotCount);
		}
		private set{
			if(slotCount != ExMethod.Encrypt(value))
			{
				slotCount = ExMethod.Encrypt(value);
				OnSlotCountChange(value);
				if(OnSlotCountChangeEvent != null)
					OnSlotCountChangeEvent(value);

				SaveSlotCount(value);
			}
		}
	}
	public void SaveSlotCount(int _slotCount)
	{
		LocalInfoLogic.m_pIns.SetInt("Own_SlotCount",_slotCount);
	}

	public bool AddReviveCount(int _reviveCount = 1)
	{
		if (_reviveCount <= 0)
		{
			MyDebug.LogError("Error Param!!");
			return false;
		}
		if (ReviveCount < int.MaxValue)
		{
			ReviveCount += _reviveCount;
		}
		else
		{
			MyDebug.LogError("Revive Count Overflow!!");
			return false;
		}
		return true;
	}
	public bool UseRevive()
	{
		if(ReviveCount > 0)
		{
			ReviveCount--;
		}
		else
		{
			MyDebug.LogError("Revive Count Not Enough!!");
			return false;
		}
		return true;
	}
		
	public bool AddSlotCount(int _slotCount = 1)
	{
		// Zero is accepted here, unlike in AddReviveCount and UseSlot, and leaves SlotCount
		// unchanged because the setter sees no difference.
		if(_slotCount < 0)
		{
			MyDebug.LogError("Error Param!!");
			return false;
		}

		if(SlotCount < int.MaxValue)
		{
			SlotCount += _slotCount;
		}
		else
		{
			MyDebug.LogError("Slot Count Overflow!!");
			return false;
		}
		return true;
	}
	public bool UseSlot(int _useSlotCount = 1)
	{
		if(_useSlotCount <= 0)
		{
			MyDebug.LogError("Error Param!!");
			return false;
		}

		// Example: with SlotCount 3, UseSlot(2) leaves 1, while UseSlot(4) logs, returns false and
		// changes nothing.
		if(SlotCount >= _useSlotCount)
		{
			SlotCount -= _useSlotCount;
		}
		else
		{
			MyDebug.LogError("Slot Count Not Enough!!");
			return false;
		}
		return true;
	}
}
