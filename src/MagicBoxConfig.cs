/*
 * Builds the magic box configuration from the XML text asset at Resources path XML/MagicBoxes when
 * an instance is constructed. Each Item element becomes a MagicBoxInfo keyed by its type. Its IU
 * children become per-level cost and effect entries keyed by level. The root element's name and
 * description wrap the whole map in MBConfigInfo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class MagicBoxConfig {

	public MagicBoxConfigInfo MBConfigInfo;
	// Use this for initialization
	public MagicBoxConfig () {
		loadXmlInfo ();
	}
	
	#region LoadXML MagicBoxes.xml To MagicBoxConfigList
	void loadXmlInfo(){
		// Find XML path
		TextAsset res = (TextAsset)Resources.Load("XML/MagicBoxes");
		XmlDocument xmlDoc = new XmlDocument();
		// If the asset is missing, res is null and reading its text throws.
		xmlDoc.LoadXml(res.text);
		
		IDictionary<MagicBoxType, MagicBoxInfo> _configMap = new Dictionary<MagicBoxType, MagicBoxInfo>();
		
		XmlNodeList _mbNodeList = xmlDoc.SelectNodes("MagicBoxes/Item");
		foreach (XmlNode _mbNode in _mbNodeList) {
			XmlElement _mbElement = (XmlElement)_mbNode;
			MagicBoxInfo _info = new MagicBoxInfo(_mbElement.GetAttributeValue("IT", string.Empty),
			                                       _mbElement.GetAttributeValue("Name", string.Empty), 
			                                       _mbElement.GetAttributeValue("Desc", string.Empty));
			
			IDictionary<int, CurrencyNeedAdvance> _valueMap = new Dictionary<int, CurrencyNeedAdvance>();
			XmlNodeList _iuNodeList = _mbNode.SelectNodes("IU");
			foreach (XmlNode _iuNode in _iuNodeList) {
				XmlElement _iuElement = (XmlElement)_iuNode;
				
				// LV has an empty fallback, so a missing level makes int.Parse throw. PP and SP
				// fall back to a fixed default list. EV is parsed with the invariant culture so
				// that a '.' decimal point works on any device locale.
				CurrencyNeedAdvance _iuInfo = new CurrencyNeedAdvance(int.Parse(_iuElement.GetAttributeValue("LV", string.Empty)),
				                                                      _iuElement.GetAttributeValue("UC", string.Empty).Conver2CurrencyTypeValuePairArr(),
				                                                      _iuElement.GetAttributeValue("PP", "GOLD:1000;GEM:20;").Conver2CurrencyTypeValuePairArr(),
				                                                      _iuElement.GetAttributeValue("SP", "GOLD:1000;GEM:20;").Conver2CurrencyTypeValuePairArr(),
				                                                      float.Parse(_iuElement.GetAttributeValue("EV", string.Empty), System.Globalization.CultureInfo.InvariantCulture));
				
				// A repeated LV within one item makes Add throw, as does a repeated IT in the
				// outer map.
				_valueMap.Add(_iuInfo.Level, _iuInfo);
			}
			_info.SetMap(_valueMap);
			
			_configMap.Add(_info.MBType, _info);
		}
		
		XmlNode _mbsNode = xmlDoc.SelectSingleNode("MagicBoxes");
		
		XmlElement _mbsElement = (XmlElement)_mbsNode;
		MBConfigInfo = new MagicBoxConfigInfo (_mbsElement.GetAttributeValue("Name", string.Empty), _mbsElement.GetAttributeValue("Desc", string.Empty));
		
		MBConfigInfo.SetMBConfigMap (_configMap);
		
		Resources.UnloadAsset(res);
		
	}
	#endregion
}
