/*
 * Shows lifetime totals and best single-run statistics on labels. Each Bind call writes the
 * current values once, then subscribes to the statistics object's change events so the labels
 * follow later changes. Only the totals have a games-played count, which gets its own label and
 * event.
 */
using UnityEngine;

/// <summary>
/// 记录界面：累计统计和单局最佳
/// </summary>
public class RecordPanelLogic : MonoBehaviour
{
	public static RecordPanelLogic m_pIns = null;

	public UILabel TotalGoldTxt;
	public UILabel TotalGemTxt;
	public UILabel TotalScoreTxt;
	public UILabel TotalMonsterKillTxt;
	public UILabel TotalLengthTxt;
	public UILabel TotalReviveCountTxt;
	public UILabel TotalGamePlayCountTxt;

	public UILabel SingleGoldTxt;
	public UILabel SingleGemTxt;
	public UILabel SingleScoreTxt;
	public UILabel SingleMonsterKillTxt;
	public UILabel SingleLengthTxt;
	public UILabel SingleReviveCountTxt;

	void Awake()
	{
		m_pIns = this;
	}

	public void BindTotalStatisticsInfoShow(TotalStatistics _totalStatisticsInfo)
	{
		bindStatisticsInfoShow(_totalStatisticsInfo, TotalGoldTxt, TotalGemTxt, TotalScoreTxt, TotalMonsterKillTxt, TotalLengthTxt, TotalReviveCountTxt);
		TotalGamePlayCountTxt.SetText(_totalStatisticsInfo.GamePlayCount);
		// Each call adds new handlers without removing earlier ones, so the statistics object
		// keeps every label it was ever bound to.
		_totalStatisticsInfo.OnGamePlayCountChangeEvent += (obj) => { TotalGamePlayCountTxt.SetText(obj); };
	}

	public void BindSingleStatisticsInfoShow(SingleStatistics _singleStatisticsInfo)
	{
		bindStatisticsInfoShow(_singleStatisticsInfo, SingleGoldTxt, SingleGemTxt, SingleScoreTxt, SingleMonsterKillTxt, SingleLengthTxt, SingleReviveCountTxt);
	}

	void bindStatisticsInfoShow(StatisticsInfoBase _info, UILabel _gold, UILabel _gem, UILabel _score, UILabel _monsterKill, UILabel _length, UILabel _reviveCount)
	{
		_gold.SetText(_info.Gold);
		_gem.SetText(_info.Gem);
		_score.SetText(_info.Score);
		_monsterKill.SetText(_info.MonsterKill);
		// Length is cast to int before display here, so 123.9 shows as 123. Later values from the
		// change event are shown as passed.
		_length.SetText((int)_info.Length);
		_reviveCount.SetText(_info.ReviveCount);
		_info.OnGoldChangeEvent += (obj) => { _gold.SetText(obj); };
		_info.OnGemChangeEvent += (obj) => { _gem.SetText(obj); };
		_info.OnScoreChangeEvent += (obj) => { _score.SetText(obj); };
		_info.OnMonsterKillChangeEvent += (obj) => { _monsterKill.SetText(obj); };
		_info.OnLengthChangeEvent += (obj) => { _length.SetText(obj); };
		_info.OnReviveCountChangeEvent += (obj) => { _reviveCount.SetText(obj); };
	}
}
