/*
 * Data types for study items. An item has a type and a buff info holding a list of BuffBase
 * entries, each with a buff type and a float value. The string constructors turn attribute text
 * into the enums and the number, so StudyItemConfig can build items straight from XML attributes.
 * SetBuffInfo always wraps the list in the named advance form.
 */
using System.Collections.Generic;

public class BuffInfoBase4StudyItem
{
    public IList<BuffBase> BuffLst;

    public BuffInfoBase4StudyItem(IList<BuffBase> _buffLst)
    {
        // Only the list reference is stored, so later changes to the caller's list show up here.
        BuffLst = _buffLst;
    }
}

public class BuffInfoAdvance4StudyItem : BuffInfoBase4StudyItem
{
    public string BuffName;
    public string BuffDesc;

    public BuffInfoAdvance4StudyItem(IList<BuffBase> _buffLst, string _buffName = "", string _buffDesc = "")
        : base(_buffLst)
    {
        BuffName = _buffName;
        BuffDesc = _buffDesc;
    }
}

public class StudyItemBase
{
    public BuffInfoBase4StudyItem BuffInfo;

    public StudyItemBase(StudyItemType _studyItemType)
    {
        SIType = _studyItemType;
    }

    public StudyItemBase(string _studyItemTypeName)
    {
        SIType = _studyItemTypeName.Convert2EnumType<StudyItemType>();
    }

    public StudyItemType SIType
    {
        get;
        private set;
    }

    public virtual void SetBuffInfo(IList<BuffBase> _buffLst, string _buffName = "", string _buffDesc = "")
    {
        // The stored object is the advance type, so the name and description are kept even though
        // the field is typed as the base.
        BuffInfo = new BuffInfoAdvance4StudyItem(_buffLst, _buffName, _buffDesc);
    }
}

public class StudyItemAdvance : StudyItemBase
{
    public string SIName;
    public string SIDesc;

    public StudyItemAdvance(StudyItemType _studyItemType, string _name, string _desc)
        : base(_studyItemType)
    {
        SIName = _name;
        SIDesc = _desc;
    }

    public StudyItemAdvance(string _studyItemTypeName, string _name, string _desc)
        : base(_studyItemTypeName)
    {
        SIName = _name;
        SIDesc = _desc;
    }
}

public class BuffBase
{
    public BuffBase(BuffType _buffType, float _buffVlue)
    {
        BuffType4Item = _buffType;
        BuffValue = _buffVlue;
    }

    public BuffBase(string _buffTypeName, string _buffVlue)
    {
        BuffType4Item = _buffTypeName.Convert2EnumType<BuffType>();
        // Invariant culture makes "1.5" parse as 1.5 whatever the device locale is. Text that is
        // not a number throws FormatException.
        BuffValue = float.Parse(_buffVlue, System.Globalization.CultureInfo.InvariantCulture);
    }

    public BuffType BuffType4Item
    {
        get;
        private set;
    }
    public float BuffValue
    {
        get;
        private set;
    }
}

public class FruitItemBase : StudyItemBase
{
    public FruitItemBase(StudyItemType _studyItemType)
        : base(_studyItemType)
    {
    }

    public FruitItemBase(string _studyItemTypeName)
        : base(_studyItemTypeName)
    {

    }
}

public class NumberItemBase : StudyItemBase
{
    public NumberItemBase(StudyItemType _studyItemType)
        : base(_studyItemType)
    {
    }

    public NumberItemBase(string _studyItemTypeName)
        : base(_studyItemTypeName)
    {
    }
}
