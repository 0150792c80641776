/*
 * Maps item-type names to integer codes and back through reflection over the class's public static
 * int fields, so a field's name is the item's name and its value is the code.
 */
using System.Reflection;

namespace GameLogicNew.ItemLogic
{
	/// <summary>
	/// 道具类型: ICP 路上拾取(小于100, 即预制体序号), IB 开局道具(100起), IP 商城道具(1000起)
	/// 字段名与 ChipType 的道具名相同
	/// </summary>
	public class ItemType
	{
		public static readonly int ICPMagnet = 0;
		public static readonly int ICPDash = 1;
		public static readonly int ICPJump = 2;
		public static readonly int ICPHealHP = 3;
		public static readonly int ICPPlane = 4;
		public static readonly int ICPBoxFever = 5;
		public static readonly int ICPCoin = 6;
		public static readonly int ICPGem = 7;
		public static readonly int ICPLottery = 8;

		public static readonly int IBDash = 100;
		public static readonly int IBMoreHP = 101;
		public static readonly int IBPlane = 102;

		public static readonly int IPDash = 1000;
		public static readonly int IPHealHP = 1001;
		public static readonly int IPShield = 1002;

		public static int GetTypeByName(string _typeName)
		{
			System.Type classType = typeof(ItemType);
			// GetField matches the exact, case-sensitive name; an unknown name gives null here,
			// and reading it throws.
			FieldInfo field = classType.GetField(_typeName);
			// The fields are static, so the instance passed to GetValue is ignored.
			return (int)field.GetValue(new ItemType());
		}

		public static string GetNameByType(int _type)
		{
			System.Type classType = typeof(ItemType);
			FieldInfo[] _memberInfos = classType.GetFields();
			ItemType _pType = new ItemType();
			foreach (FieldInfo memberInfo in _memberInfos)
			{
				// Every code declared here is distinct, so the first match is the only match.
				if ((int)memberInfo.GetValue(_pType) == _type)
					return memberInfo.Name;
			}
			// An unknown code gives an empty string, not null.
			return string.Empty;
		}
	}
}
