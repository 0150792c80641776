/*
 * Swaps the displayed hero model, keeping replaced models inactive in a cache keyed by name so
 * they can be reused instead of reloaded. After a switch it collects the new model's renderers,
 * animation and attachment points from its RoleAnimEvent. It hands these to SpeedManager and
 * RoleControl and seats the model under ModelRoot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ModelLogic : MonoBehaviour {
	public Transform ModelRoot;
	public GameObject CurrentModel;
	public Renderer[] CurrentRenderer;
	public GameObject CurrentLaserEffect;
	public Transform CurrentRolePosTransform;
	public RoleAnimEvent CurrentAnimEvent;
	
	private IDictionary<string, GameObject> cacheMap = new Dictionary<string, GameObject>();
	private ExpressionLogic expressionLogicObj;
	
	public Transform CurrentHPTipTrans;
	public void InitRoleModel(string _roleID)
	{
		// Returns early when the current model already belongs to this role. The check uses the ID
		// before it is upper-cased.
		if(CurrentModel != null && CurrentModel.name.StartsWith(_roleID))
			return;
		
		_roleID = _roleID.ToUpper();
		if(cacheMap.ContainsKey(_roleID))
		{
			if(CurrentModel != null){
				CurrentModel.SetActive(false);
				// Splitting at '(' strips the "(Clone)" suffix that Instantiate adds, so the cache
				// key is the prefab name.
				cacheMap.Add(CurrentModel.name.Split('(')[0], CurrentModel);
			}
			CurrentModel = cacheMap[_roleID];
			cacheMap.Remove(_roleID);
			CurrentModel.SetActive(true);
		}
		else
		{
			if(CurrentModel != null)
			{
				CurrentModel.SetActive(false);
				cacheMap.Add(CurrentModel.name.Split('(')[0], CurrentModel);
			}
			CurrentModel = (GameObject)Instantiate(Resources.Load("Prefabs/Hero/" + _roleID, typeof(GameObject)));
			Resources.UnloadUnusedAssets();
		}
		
		RoleAnimEvent _roleAnimEvent = CurrentModel.GetComponent<RoleAnimEvent>();
		
		CurrentRenderer = new Renderer[_roleAnimEvent.m_HeroRenderers.Length];
		for(int i = 0 ; i < _roleAnimEvent.m_HeroRenderers.Length ; i ++)
		{
			CurrentRenderer[i] = _roleAnimEvent.m_HeroRenderers[i];
		}
		
		SpeedManager.m_pIns.SetRenderer(CurrentRenderer);
		
		CurrentAnimEvent = _roleAnimEvent.m_RoleAnimEvent;
		CurrentLaserEffect = _roleAnimEvent.m_LaserEffect;
		CurrentRolePosTransform = _roleAnimEvent.m_RolePosObj;
		CurrentHPTipTrans = _roleAnimEvent.HPTipRootTrans;
		
		RoleControl.m_pIns.m_animation = _roleAnimEvent.animation;
		
		CurrentModel.transform.parent = ModelRoot;
		CurrentModel.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		ModelRoot.transform.localRotation = Quaternion.identity;
		CurrentModel.transform.localRotation = Quaternion.identity;
		
		// The face reset is skipped for the IronFaceMan preview type. GameStart repeats the reset
		// on whichever ExpressionLogic was found last.
		if (CharacterPanelLogic.m_pIns.PreSeeRoleType != GameLogicNew.RoleLogicNew.HeroType.IronFaceMan) {
			if((expressionLogicObj = CurrentModel.GetComponent<ExpressionLogic>()) != null){
				expressionLogicObj.MadeAFaceReset();
			}
		}
	}
	
	public void GameStart(){
		if(expressionLogicObj != null){
			expressionLogicObj.MadeAFaceReset();
		}
	}
}
