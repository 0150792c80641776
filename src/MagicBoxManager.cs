/*
 * Ties together the magic box configuration, the saved running state, player currency and the
 * view. Init creates the config and the running data and must run before any other method.
 * Upgrades raise one shared level that is used for every box type. A purchase draws a random type,
 * charges the price and activates that type, which notifies listeners when the type changes.
 */
using UnityEngine;

public class MagicBoxManager : MonoBehaviour {
	public GameObject MagicBoxEffect;
	
	public static MagicBoxManager m_pIns = null;
	void Awake() {
		m_pIns = this;
	}
	
	public MagicBoxConfig MBConfig{ get; private set; }
	public MagicBoxRunningData MBRunningData{ get; private set; }
	
	public void Init () {
		MBConfig = new MagicBoxConfig();
		MBRunningData = new MagicBoxRunningData();
	}
	
	public bool Upgrade(MagicBoxType _mbType){
		// The number of configured levels is the cap: with three levels, upgrading stops once the
		// level reaches 3. The cost charged is the cost of the current level.
		int _mbMaxLevel = MBConfig.MBConfigInfo.MBConfigMap[_mbType].Map.Count;
		if(MBRunningData.CommonCurLevel >= _mbMaxLevel){
			MyDebug.LogError("Has Been Max Level!!");
			return false;
		}
		CurrencyTypeValuePair[] ucArr = MBConfig.MBConfigInfo.MBConfigMap[_mbType].Map[MBRunningData.CommonCurLevel].UCArr;
		if(!GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough(ucArr)){
			MyDebug.LogError("Currency Not Enough To Upgrade!!");
			return false;
		}
		GameRunningData.m_pIns.CurrencyInfoMap.UseCurrency(ucArr);
		
		MBRunningData.Upgrade();
		return true;
	}
	
	public bool RandomMB(){
		// The price always comes from the MBCoin entry at the current level, whatever type is
		// drawn.
		CurrencyTypeValuePair[] ppArr = MBConfig.MBConfigInfo.MBConfigMap[MagicBoxType.MBCoin].Map[MBRunningData.CommonCurLevel].PPArr;
		if(!GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough(ppArr)){
			MyDebug.LogError("Currency Not Enough To Purchase!!");
			return false;
		}
		// Random.Range with int arguments excludes the upper bound, so this draws from 1 up to the
		// number of enum names inclusive.
		MagicBoxType _mbType = (MagicBoxType)UnityEngine.Random.Range(1, (System.Enum.GetNames(typeof(MagicBoxType)).Length)+1);
		GameRunningData.m_pIns.CurrencyInfoMap.UseCurrency(ppArr);
		MBRunningData.ActiveMBType((int)_mbType);
		SoundController.m_pIns.PlaySoundByName("GetProp");
		GameObject obj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_MYSTERIOUSBOX);
		obj.transform.position = transform.position;
		Destroy(obj, 1);
		MagicBoxEffect.SetActive(true);
		MagicBoxView.m_pIns.Show(MBConfig.MBConfigInfo.Name, MBConfig.MBConfigInfo.Desc, GetDesc(_mbType), ppArr);
		return true;
	}
	
	public void ShowSetting(){
		CurrencyTypeValuePair[] ppArr = MBConfig.MBConfigInfo.MBConfigMap[MagicBoxType.MBCoin].Map[MBRunningData.CommonCurLevel].PPArr;
		string _desc = string.Empty;
		if (MBRunningData.CurActiveMB != -1) {
			_desc = GetDesc((MagicBoxType)MBRunningData.CurActiveMB);
		}
		MagicBoxView.m_pIns.Show(MBConfig.MBConfigInfo.Name, MBConfig.MBConfigInfo.Desc, _desc, ppArr);
	}
	
	public void Invoke_RandomMB(){
		RandomMB();
		SoundController.m_pIns.PlaySoundByName("Button");
	}
	
	public void Reset(){
		MBRunningData.Reset();
		MagicBoxEffect.SetActive(false);
	}
	
	public float GetEffectValue(MagicBoxType _mbType){
		int _level = MBRunningData.CommonCurLevel;
		// Example: an EV of 20 gives 0.2.
		return MBConfig.MBConfigInfo.MBConfigMap[_mbType].Map[_level].EV/100.0f;
	}
	
	public string GetDesc(MagicBoxType _mbType){
		int _level = MBRunningData.CommonCurLevel;
		// Every capital X in the description is replaced, so "+X%" with an EV of 20 reads "+20%".
		return MBConfig.MBConfigInfo.MBConfigMap[_mbType].Desc.Replace("X", MBConfig.MBConfigInfo.MBConfigMap[_mbType].Map[_level].EV.ToString());
	}
	
	public string GetName(MagicBoxType _mbType){
		return MBConfig.MBConfigInfo.MBConfigMap[_mbType].Name;
	}
}
