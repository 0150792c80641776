/*
 * Display text for an item type; the string constructor resolves the type through
 * ItemType.GetTypeByName, and name and description default to empty.
 */
namespace GameLogicNew.ItemLogic
{
	public class ItemWord
	{
		public int CurItemType;
		public string Name;
		public string Desc;

		public ItemWord(int _itemType, string _name = "", string _desc = "")
		{
			this.CurItemType = _itemType;
			this.Name = _name;
			this.Desc = _desc;
		}

		public ItemWord(string _itemTypeName, string _name = "", string _desc = "")
		{
			this.CurItemType = ItemType.GetTypeByName(_itemTypeName);
			this.Name = _name;
			this.Desc = _desc;
		}
	}
}
