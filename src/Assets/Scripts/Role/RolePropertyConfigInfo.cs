/*
 * Defines the data model for hero configuration: integer codes for hero and property types with
 * name lookup by reflection, a per-level property entry, a property holding its levels, and a hero
 * config holding its properties. The XML loader builds these with the string constructors and
 * fills them through the Complete methods afterwards. Level limits and upgrade costs are not
 * stored on the hero; HeroConfigInfo reads them through
 * RolePropertyManager.m_pIns.RolePropertyConfigObj.
 */
using System.Collections.Generic;
using System.Reflection;

namespace GameLogicNew.RoleLogicNew
{
    /// <summary>
    /// Hero type codes are public static fields, so a field name is the string the XML uses and its
    /// value is the code.
    /// </summary>
    public class HeroType
    {
        public static readonly int BHSon = 1;
        public static readonly int BHFather = 2;
        public static readonly int BHMother = 3;
        public static readonly int Sugar = 4;
        public static readonly int XiaoMing = 5;
        public static readonly int MeiXian = 6;
        public static readonly int IronFaceMan = 7;

        public static int GetTypeByName(string _typeName)
        {
            System.Type classType = typeof(HeroType);
            // GetField matches the exact public field name; an unknown name yields null, and the
            // GetValue call then throws. The instance passed to GetValue is ignored for static
            // fields.
            FieldInfo field = classType.GetField(_typeName);
            return (int)field.GetValue(new HeroType());
        }

        public static string GetNameByType(int _type)
        {
            System.Type classType = typeof(HeroType);
            // Scans each public field for the first one holding the given value, e.g. 5 gives
            // "XiaoMing"; a code that matches no field returns an empty string.
            FieldInfo[] _memberInfos = classType.GetFields();
            HeroType _pType = new HeroType();
            foreach (FieldInfo memberInfo in _memberInfos)
            {
                if ((int)memberInfo.GetValue(_pType) == _type)
                    return memberInfo.Name;
            }
            return string.Empty;
        }
    }
    public class RolePropertyType
    {
        /// <summary>
        /// With no initializer, HP is 0, the default value for an int.
        /// </summary>
        public static readonly int HP;
        public static readonly int Attack = 1;
        public static readonly int ScoreBuff = 2;
        public static readonly int CoinBuff = 3;
        public static readonly int ScoreRatingTimes = 4;

        public static int GetTypeByName(string _typeName)
        {
            System.Type classType = typeof(RolePropertyType);
            FieldInfo field = classType.GetField(_typeName);
            return (int)field.GetValue(new RolePropertyType());
        }

        public static string GetNameByType(int _type)
        {
            System.Type classType = typeof(RolePropertyType);
            FieldInfo[] _memberInfos = classType.GetFields();
            RolePropertyType _pType = new RolePropertyType();
            foreach (FieldInfo memberInfo in _memberInfos)
            {
                if ((int)memberInfo.GetValue(_pType) == _type)
                    return memberInfo.Name;
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// One level of one property: the value at that level and the currencies listed for it.
    /// </summary>
    public class PropertyConfigInfo
    {
        public int PropertyType;
        public int Level;
        public CurrencyTypeValuePair[] CurrencyNeed;
        public float Value;

        public PropertyConfigInfo(int _propertyType)
        {
            PropertyType = _propertyType;
        }

        public PropertyConfigInfo(string _propertyTypeName)
        {
            PropertyType = RolePropertyType.GetTypeByName(_propertyTypeName);
        }

        public void CompletePropertyConfigInfo(int _level, CurrencyTypeValuePair[] _currencyNeed, float _value)
        {
            Level = _level;
            CurrencyNeed = _currencyNeed;
            Value = _value;
        }

        public void CompletePropertyConfigInfo(string _level, string _currencyNeed, string _value)
        {
            Level = int.Parse(_level);
            CurrencyNeed = _currencyNeed.Conver2CurrencyTypeValuePairArr();
            // Invariant culture makes "1.5" parse as 1.5 whatever the device's locale, even where
            // a comma would otherwise be the decimal separator.
            Value = float.Parse(_value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    public class Property
    {
        public int PropertyType;
        /// <summary>
        /// Level to that level's entry; CompleteProperty replaces this map with the caller's
        /// instance rather than copying it.
        /// </summary>
        public IDictionary<int, PropertyConfigInfo> PropertyConfigInfoMap = new Dictionary<int, PropertyConfigInfo>();

        public Property(int _propertyType)
        {
            PropertyType = _propertyType;
        }

        public Property(string _propertyTypeName)
        {
            PropertyType = RolePropertyType.GetTypeByName(_propertyTypeName);
        }

        public void CompleteProperty(IDictionary<int, PropertyConfigInfo> _propertyConfigInfoMap)
        {
            PropertyConfigInfoMap = _propertyConfigInfoMap;
        }
    }

    public class AdvanceProperty : Property
    {
        public AdvanceProperty(int _propertyType,string _propertyName,string _propertyDesc):base(_propertyType)
        {
            PropertyName = _propertyName;
            PropertyDesc = _propertyDesc;
        }

        public AdvanceProperty(string _propertyTypeName, string _propertyName, string _propertyDesc)
            : base(_propertyTypeName)
        {
            PropertyName = _propertyName;
            PropertyDesc = _propertyDesc;
        }

        public string PropertyName { get; private set; }
        public string PropertyDesc { get; private set; }
    }

    public class HeroConfigInfo
    {
        public int RoleType;
        public string CurRoleID;
        public string CurRoleName;
        public SkillType SType;
        public float FullLevelReward;
        public CurrencyTypeValuePair[] UnlockNeedValue;
        /// <summary>
        /// Property type to its per-level data; CompleteHeroInfo swaps in the loader's dictionary,
        /// which may be shared with other heroes of the same group.
        /// </summary>
        public IDictionary<int, AdvanceProperty> PropertyConfigMap = new Dictionary<int, AdvanceProperty>();

        public HeroConfigInfo(int _heroType, string _curRoleID,string _curRoleName, CurrencyTypeValuePair[] _unlockNeedValue, SkillType _skillType,float _fullLevelReward)
        {
            RoleType = _heroType;
            CurRoleID = _curRoleID;
            CurRoleName = _curRoleName;
            UnlockNeedValue = _unlockNeedValue;
            SType = _skillType;
            FullLevelReward = _fullLevelReward;
        }

        public HeroConfigInfo(string _heroTypeName, string _curRoleID, string _curRoleName, string _unlockNeedValue, string _skillTypeName, string _fullLevelReward)
        {
            RoleType = HeroType.GetTypeByName(_heroTypeName);
            CurRoleID = _curRoleID;
            CurRoleName = _curRoleName;
            // An empty UC attribute leaves UnlockNeedValue null instead of an empty array, so
            // GetUnlockNeedCurrency can return null.
            if (_unlockNeedValue.Equals(string.Empty))
            {
                UnlockNeedValue = null;
            }
            else
            {
                UnlockNeedValue = _unlockNeedValue.Conver2CurrencyTypeValuePairArr();
            }
            SType = _skillTypeName.Convert2EnumType<SkillType>();
            // float.Parse throws if the text is not a number, including an empty string.
            FullLevelReward = float.Parse(_fullLevelReward, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void CompleteHeroInfo(IDictionary<int, AdvanceProperty> _propertyMap)
        {
            PropertyConfigMap = _propertyMap;
        }

        public CurrencyTypeValuePair[] GetUpgradeNeedCurrency(int _propertyLevel, int _propertyType)
        {
            // Looks up the hero's upgrade table by RoleType, then the cost at _propertyLevel; a
            // missing key at either step throws.
            return RolePropertyManager.m_pIns.RolePropertyConfigObj.HeroUpgradeCurrencyNeedMap[RoleType][_propertyLevel];
        }

        public int GetMaxLevel()
        {
            // Max level is the count of level entries, e.g. levels 1 to 10 give 10, so it equals
            // the top level only when levels are numbered from 1 without gaps.
            return RolePropertyManager.m_pIns.RolePropertyConfigObj.HeroUpgradeCurrencyNeedMap[RoleType].Count;
        }

        public CurrencyTypeValuePair[] GetUnlockNeedCurrency()
        {
            return UnlockNeedValue;
        }
    }
}
