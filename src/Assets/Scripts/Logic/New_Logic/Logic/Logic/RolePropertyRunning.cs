/*
 * Builds and saves each hero's upgrade progress. Init reads the public fields of HeroType by
 * reflection as int hero types and creates a RoleRunningInfo for each, so every property lookup on
 * those heroes returns one shared level. Each running-info object loads its level and unlock state
 * from LocalInfoLogic in its constructor. It writes back on every change, under keys that start
 * with the role type number.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using GameLogicNew.RoleLogicNew;
using System.Xml.Serialization;
using System.Text;
using System.Reflection;

public class RolePropertyRunning : MonoBehaviour
{
	public IDictionary< int, RoleRunningInfoBase > HeroRunningMap;

	public void Init()
	{
		loadLocalInfo();
	}

	/// <summary>
	/// Replaces the map wholesale, so a second Init drops the earlier objects. Two HeroType fields
	/// with the same value would make Add throw.
	/// </summary>
	private void loadLocalInfo()
	{
		HeroRunningMap = new Dictionary< int, RoleRunningInfoBase >();

		Type _heroType = typeof( HeroType );
		FieldInfo[ ] _fieldArray = _heroType.GetFields();
		HeroType _heroTypeObj = new HeroType();
		foreach( FieldInfo _field in _fieldArray )
		{
			int _type = ( int )_field.GetValue( _heroTypeObj );
			RoleRunningInfoBase _runningInfo = new RoleRunningInfo( _type );
			HeroRunningMap.Add( _type, _runningInfo );
		}

	}

	/// <summary>
	/// For RoleRunningInfo the property argument is ignored and the single level rises by one.
	/// </summary>
	public void UpgradeItem( int _roleType, int _property )
	{
		HeroRunningMap[ _roleType ].UpdateAndSaveProperty( _property );
	}
}

namespace GameLogicNew.RoleLogicNew
{
	/// <summary>
	/// Keeps one level per RolePropertyType value, saved under the role type number followed by the
	/// field name. For example, role 3 and field HP give the key "3HP". A property with no saved
	/// entry starts at level 1.
	/// </summary>
	public class RoleRunningInfoNew:RoleRunningInfoBase
	{
		public IDictionary< int, int > CurPropertyLevelMap
		{private set;get;}

		public RoleRunningInfoNew( int _roleType ):base( _roleType )
		{
			CurPropertyLevelMap = new Dictionary< int, int >();
			Type _propertyType = typeof( RolePropertyType );
			FieldInfo[ ] _fieldArray = _propertyType.GetFields();
			RolePropertyType _rolePropertyType = new RolePropertyType();
			foreach( FieldInfo _field in _fieldArray )
			{
				string _heroPropertyName = ThisRoleType.ToString() + _field.Name;
				int _roleProperty = ( int )_field.GetValue( _rolePropertyType );
				int _level = LocalInfoLogic.m_pIns.GetInt( _heroPropertyName, 1 );
				// Fields that share a value keep the level of the first one met.
				if( ! CurPropertyLevelMap.ContainsKey( _roleProperty ) )
				{
					CurPropertyLevelMap.Add( _roleProperty, _level );
				}
			}
		}

		public override void UpdateAndSaveProperty( int _roleProperty )
		{
			CurPropertyLevelMap[ _roleProperty ] ++;
			
			// The key comes from GetNameByType, so it matches the key read in the constructor only
			// when that name equals the field name.
			LocalInfoLogic.m_pIns.SetInt( ThisRoleType.ToString() + RolePropertyType.GetNameByType( _roleProperty ), CurPropertyLevelMap[ _roleProperty ] );
		}

		public override void UpdateAndSavePropertyToFull( int _roleProperty, int _maxLevel )
		{
			CurPropertyLevelMap[ _roleProperty ] = _maxLevel;
			
			LocalInfoLogic.m_pIns.SetInt( ThisRoleType.ToString() + RolePropertyType.GetNameByType( _roleProperty ), _maxLevel );
		}

		public override int GetPropertyCurLevel( int _roleProperty )
		{
			return CurPropertyLevelMap[ _roleProperty ];
		}

	}

	/// <summary>
	/// Holds one level for the whole role under "&lt;type&gt;_PropertyLevel", for example
	/// "3_PropertyLevel", defaulting to 1.
	/// </summary>
	public class RoleRunningInfo : RoleRunningInfoBase
	{
		public int CurPropertyLevel
		{private set;get;}

		public RoleRunningInfo( int _roleType ):base( _roleType )
		{
			CurPropertyLevel = LocalInfoLogic.m_pIns.GetInt( ThisRoleType.ToString() + "_PropertyLevel", 1 );
		}

		public override void UpdateAndSaveProperty( int _roleProperty )
		{
			CurPropertyLevel ++;
			
			LocalInfoLogic.m_pIns.SetInt( ThisRoleType.ToString() + "_PropertyLevel", CurPropertyLevel );
		}

		public override void UpdateAndSavePropertyToFull( int _roleProperty, int _maxLevel )
		{
			CurPropertyLevel = _maxLevel;
			
			LocalInfoLogic.m_pIns.SetInt( ThisRoleType.ToString() + "_PropertyLevel", _maxLevel );
		}

		public override int GetPropertyCurLevel( int _roleProperty )
		{
			return CurPropertyLevel;
		}

	}


	public abstract class RoleRunningInfoBase
	{
		public abstract int GetPropertyCurLevel( int _roleProperty );


		public HERO_STATE HeroState
		{
			private set;
			get;

		}

		public int ThisRoleType
		{
			private set;
			get;
		}


		public RoleRunningInfoBase( int _roleType )
		{
			ThisRoleType = _roleType;
			// A hero with no saved entry gets the UNLOCK name, which ExMethod turns back into
			// HERO_STATE. ChangeState stores the enum name in the same form.
			HeroState = ExMethod.Convert2EnumType< HERO_STATE >( LocalInfoLogic.m_pIns.GetString( ThisRoleType.ToString() + "_HeroState", string.Empty + HERO_STATE.UNLOCK ) );
		}

		public virtual void UpdateAndSaveProperty(int _roleProperty)
		{

		}

		public virtual void UpdateAndSavePropertyToFull(int _roleProperty,int _maxLevel){
						
		}

		public virtual void ChangeState( HERO_STATE _heroState )
		{
			HeroState = _heroState;
			LocalInfoLogic.m_pIns.SetString( ThisRoleType.ToString() + "_HeroState", _heroState.ToString() );
		}
			
	}
}
