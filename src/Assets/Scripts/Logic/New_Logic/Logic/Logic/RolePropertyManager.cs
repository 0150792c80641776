/*
 * Joins each hero's saved progress with its static config. A scene singleton holds one
 * running-state component and one config component, and Init builds both. Each lookup reads a
 * property's current level from the running side and uses it as the key into the config side's
 * per-level table. HeroInfoBase bundles both halves for one hero type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew.RoleLogicNew;
using System.Xml.Serialization;


public class RolePropertyManager : MonoBehaviour
{
	public static RolePropertyManager m_pIns = null;

	public RolePropertyRunning RolePropertyRunningObj;
	public RolePropertyConfig RolePropertyConfigObj;

	/// <summary>
	/// Only publishes the singleton. The maps are built in Init, so the getters below need Init to
	/// have run first.
	/// </summary>
	void Awake()
	{
		m_pIns = this;
	}

	public void Init()
	{
		RolePropertyRunningObj.Init();
		RolePropertyConfigObj.Init();
	}

	/// <summary>
	/// With a stored level of 4 for property P, this returns entry 4 of P's per-level table in that
	/// hero's config.
	/// </summary>
	public PropertyConfigInfo GetHeroInfo( int _roleType, int _propertyType )
	{
		int _curLevel = RolePropertyRunningObj.HeroRunningMap[ _roleType ].GetPropertyCurLevel( _propertyType );
		return RolePropertyConfigObj.HeroConfigMap[ _roleType ].PropertyConfigMap[ _propertyType ].PropertyConfigInfoMap[ _curLevel ];
	}

	/// <summary>
	/// Walks the properties listed in the hero's config, not the running map. Each property type
	/// maps to the config Value at its current level, so the result holds values, not level
	/// numbers.
	/// </summary>
	public IDictionary< int, float > GetHeroPropertyLevelMap( int _roleType )
	{
		IDictionary< int, float > _heroPropertyLevelMap = new Dictionary< int, float >();
		foreach( KeyValuePair< int, AdvanceProperty > _pair in RolePropertyConfigObj.HeroConfigMap[ _roleType ].PropertyConfigMap )
		{
			int _propertyType = _pair.Key;
			int _curLevel = RolePropertyRunningObj.HeroRunningMap[ _roleType ].GetPropertyCurLevel( _propertyType );
			float _value = _pair.Value.PropertyConfigInfoMap[ _curLevel ].Value;
			_heroPropertyLevelMap.Add( _propertyType, _value );
		}
		return _heroPropertyLevelMap;
	}

	/// <summary>
	/// Each call returns a new wrapper around the objects stored in both maps.
	/// </summary>
	public HeroInfoBase GetHeloInfoBase( int _heroType )
	{
		HeroInfoBase _heroInfoBaseObj = new HeroInfoBase( _heroType );
		_heroInfoBaseObj.SetRoleRunningInfo( RolePropertyRunningObj.HeroRunningMap[ _heroType ] );
		_heroInfoBaseObj.SetHeroConfigInfo( RolePropertyConfigObj.HeroConfigMap[ _heroType ] );
		return _heroInfoBaseObj;
	}

	public HeroInfoBase GetHeloInfoBase( string _heroTypeName )
	{
		int _heroType = HeroType.GetTypeByName( _heroTypeName );
		return GetHeloInfoBase( _heroType );
	}
}

namespace GameLogicNew.RoleLogicNew
{
	public class HeroInfoBase
	{
		public int ThisRoleType;
		public RoleRunningInfoBase RoleRunningInfoObj;
		public HeroConfigInfo RoleConfigInfoObj;

		public HeroInfoBase( int _heroType )
		{
			ThisRoleType = _heroType;
		}

		public void SetRoleRunningInfo( RoleRunningInfoBase _roleRunningInfo )
		{
			RoleRunningInfoObj = _roleRunningInfo;
		}

		public void SetHeroConfigInfo( HeroConfigInfo _heroConfigInfo )
		{
			RoleConfigInfoObj = _heroConfigInfo;
		}

	}
}
