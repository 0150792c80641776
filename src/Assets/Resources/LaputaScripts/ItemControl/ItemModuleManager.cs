/*
 * Holds the items active in a run. AddItem reads the effect value for a type and level from
 * config, builds the item, resolves clashes with items already active, then calls BeginItem and
 * adds the item to the list. Update forwards to each item every frame; ended items stay listed
 * until AddItem's cleanup or EndAllItem removes them. BeCanCreateItem spaces item spawns across
 * road IDs.
 */
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.ItemLogic;
using UnityEngine;
using System;

namespace GameLogicNew.ItemLogic
{
	public class ItemModuleManager
	{
		private IList<ItemBase> m_ItemList;
		private int m_LastCoinRoad = -1;
		public bool SorbCoin;

		public ItemModuleManager()
		{
			m_ItemList = new List<ItemBase>();
			SorbCoin = false;
		}

		/// <summary>
		/// 根据道具类型和等级创建并启动道具逻辑对象
		/// </summary>
		/// <param name="_type"></param>
		public void AddItem(int _type, int _level)
		{
			ItemBase tItemBase = null;
			float tEffectValue = ItemClassManager.m_pIns.ItemConfigObj.ItemConfigMap[_type][_level].EffectValue;
			// The table is rebuilt on each call and only the chosen delegate runs, so the chosen
			// item's constructor, including any skill-based time stretch, always runs even if the
			// item is later merged and dropped.
			Dictionary<int, Func<ItemBase>> createTable = new Dictionary<int, Func<ItemBase>>()
			{
				{ItemType.ICPMagnet,      () => new ICPMagnet(tEffectValue)      },
				{ItemType.ICPDash,        () => new ICPDash(tEffectValue)        },
				{ItemType.ICPJump,        () => new ICPJump(tEffectValue)        },
				{ItemType.ICPHealHP,      () => new ICPHealHP(tEffectValue)      },
				{ItemType.ICPPlane,       () => new ICPPlane(tEffectValue)       },
				{ItemType.ICPBoxFever,    () => new ICPBoxFever(tEffectValue)    },
				{ItemType.ICPCoin,        () => new ICPCoin(tEffectValue)        },
				{ItemType.ICPGem,         () => new ICPGem(tEffectValue)         },
				{ItemType.ICPLottery,     () => new ICPLottery(tEffectValue)     },
				{ItemType.IBDash,         () => new IBDash(tEffectValue)         },
				{ItemType.IBMoreHP,       () => new IBMoreHP(tEffectValue)       },
				{ItemType.IBPlane,        () => new IBPlane(tEffectValue)        },
				{ItemType.IPDash,         () => new IPDash(tEffectValue)         },
				{ItemType.IPHealHP,       () => new IPHealHP(tEffectValue)       },
				{ItemType.IPShield,       () => new IPShield(tEffectValue)       },
			};

			tItemBase = createTable.GetValueByKey(_type, null)();

			#region 处理特殊的组合效果
			// A new magnet or jump ends and removes every active one of the same type first, so
			// durations restart instead of stacking; i-- keeps the loop from skipping the next
			// entry after RemoveAt.
			if ((_type == ItemType.ICPMagnet) || (_type == ItemType.ICPJump))
			{
				for (int i = 0; i < m_ItemList.Count; i++)
				{
					if (m_ItemList[i].m_ItemType == _type)
					{
						m_ItemList[i].EndItem();
						m_ItemList.RemoveAt(i);
						i--;
					}
				}
			}

			// 处理长时间加速的组合效果
			if (_type == ItemType.ICPDash)
			{
				// tIndexGot records that the new dash was merged or dropped, so it is not started
				// or added.
				bool tIndexGot = false;
				if (RoleControl.m_pIns.m_bDash == true)
				{
					for (int i = 0; i < m_ItemList.Count; i++)
					{
						// 道具栏同时存在两个长时间加速道具，将加速时间简单地累加
						if (m_ItemList[i].m_ItemType == ItemType.ICPDash)
						{
							// A running ICPDash is lengthened by the new TimeLong and the new
							// object is dropped; a finished one is removed and the scan goes on.
							if (!((ICPDash)m_ItemList[i]).IsFinish())
							{
								((ICPDash)m_ItemList[i]).AddCondition(((ICPDash)tItemBase).TimeLong);
								tItemBase = null;
								tIndexGot = true;
								break;
							}
							else
							{
								m_ItemList.RemoveAt(i);
								i--;
							}
						}
							// 商城道具有冲刺效果，再吃道具罐子的时候，累加冲刺时间
						else if (m_ItemList[i].m_ItemType == ItemType.IPDash)
						{
							// IPDash keeps no tracker of its own, so the shop dash held by
							// MainPanelLogic and SpeedManager are lengthened directly.
							if (!MainPanelLogic.m_pIns.IPDashInShop.IsFinish())
							{
								float dashTime = ((ICPDash)tItemBase).TimeLong;
								MainPanelLogic.m_pIns.IPDashInShop.AddCondition(dashTime);
								SpeedManager.m_pIns.AddDashTime(dashTime);
								tItemBase = null;
								tIndexGot = true;
								break;
							}
							else
							{
								m_ItemList.RemoveAt(i);
								i--;
							}
						}
							// 道具栏有超长加速道具，不重复接收加速效果
						else if (m_ItemList[i].m_ItemType == ItemType.IBDash)
						{
							// While an IBDash is listed, the new pickup dash is simply ignored.
							tItemBase = null;
							tIndexGot = true;
							break;
						}

					}     // end of for循环
					if (!tIndexGot)
					{
						tItemBase.BeginItem();
						m_ItemList.Add(tItemBase);
					}
				}
				else
				{
					// 处理之前未加速的情况
					tItemBase.BeginItem();
					m_ItemList.Add(tItemBase);
				}
			}
			else
			{
				tItemBase.BeginItem();
				m_ItemList.Add(tItemBase);
			}
			#endregion
		}

		public void Update()
		{
			for (int i = 0; i < m_ItemList.Count; i++)
			{
				m_ItemList[i].Update();
			}
		}

		/// <summary>
		/// Ends and clears everything and resets spawn spacing and coin attraction for a new run.
		/// </summary>
		public void EndAllItem()
		{
			for (int i = 0; i < m_ItemList.Count; i++)
			{
				m_ItemList[i].EndItem();
			}
			m_ItemList.Clear();
			m_LastCoinRoad = -1;
			SorbCoin = false;
		}

		public bool BeCanCreateItem(int roadID)
		{
			// Allows a spawn when no road is recorded or the road is more than two past the last
			// one and records it; with the last at 5, roads 6 and 7 are refused and 8 is accepted
			// and becomes the new last.
			if ((m_LastCoinRoad == -1) || (roadID > (m_LastCoinRoad + 2)))
			{
				m_LastCoinRoad = roadID;
				return true;
			}
			return false;
		}

	}
}
