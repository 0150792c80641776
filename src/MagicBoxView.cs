/*
 * Fills the magic box panel with a title, a description and a price. The description area is shown
 * only when there is a description.
 */
using UnityEngine;
using System.Collections.Generic;

public class MagicBoxView : MonoBehaviour {
	
	public UILabel Title;
	public UILabel TitleDesc;
	
	public UILabel MagicBoxDesc;
	public GameObject Root;
	
	public List<UISprite> CurrencyIconLst;
	public List<UILabel> CurrencyValueLst;
	
	public static MagicBoxView m_pIns = null;
	void Awake() {
		m_pIns = this;
	}
	
	public void Show(string _title, string _titleDesc, string _mbDesc, CurrencyTypeValuePair[] _cnArr){
		Title.SetText(_title);
		TitleDesc.SetText(_titleDesc);
		if(_mbDesc.Equals(string.Empty)){
			Root.SetActive(false);
		}
		else{
			Root.SetActive(true);
		}
		MagicBoxDesc.SetText(_mbDesc);
		
		// Each currency type picks its slot by its int value. A value of zero or less hides the
		// icon and blanks the label. Slots for types missing from the array keep their previous
		// state.
		foreach (var item in _cnArr) {
			int _index = (int)item.CurrencyType;
			if(item.CurrencyValue <= 0){
				CurrencyIconLst[_index].enabled = false;
				CurrencyValueLst[_index].SetText(string.Empty);
			}
			else{
				
				CurrencyIconLst[_index].enabled = true;
				CurrencyValueLst[_index].SetText(item.CurrencyValue);
			}
		}
	}
}
