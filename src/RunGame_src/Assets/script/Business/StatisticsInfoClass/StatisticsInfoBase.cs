/*
 * Base for run, per-game and total statistics, holding gold, gem, score, monster kills, length and
 * revive count. Each int counter is stored through Encrypt and read through Decrypt. A changed
 * value calls the Action field, then the event, then a virtual Save hook that subclasses use to
 * write local storage. Add and Update use reflection over these six public properties to sum or
 * keep the maximum of another instance.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 更新本地数据用到
/// </summary>
public abstract class StatisticsInfoBase
{
    /// <summary>
    /// Subclasses set this after construction to switch their Save overrides on.
    /// </summary>
    protected bool initState = false;

    private int gold;
    public System.Action<int> OnGoldChange = a => { };
    public event System.Action<int> OnGoldChangeEvent;
    public int Gold
    {
        get
        {
            return gold.Decrypt();
        }
        set
        {
            // Comparing encrypted values skips equal writes, so no callbacks or saves happen for
            // them.
            if (gold != value.Encrypt())
            {
                gold = value.Encrypt();
                OnGoldChange(value);
                if (OnGoldChangeEvent != null) OnGoldChangeEvent(value);
                // Save runs last, after listeners have seen the new value.
                SaveGold(value);
            }
        }
    }
    public virtual void SaveGold(int _gold)
    { 
    }

    private int gem;
    public System.Action<int> OnGemChange = b => { };
    public event System.Action<int> OnGemChangeEvent;
    public int Gem
    {
        get
        {
            return gem.Decrypt();
        }
        set
        {
            if (gem != value.Encrypt())
            {
                gem = value.Encrypt();
                OnGemChange(value);
                if (OnGemChangeEvent != null) OnGemChangeEvent(value);
                SaveGem(value);
            }
        }
    }
    public virtual void SaveGem(int _gem)
    { 
    }

    private int score;
    public System.Action<int> OnScoreChange = c => { };
    public event System.Action<int> OnScoreChangeEvent;
    public int Score
    {
        get
        {
            return score.Decrypt();
        }
        set
        {
            if (score != value.Encrypt())
            {
                score = value.Encrypt();
                OnScoreChange(value);
                if (OnScoreChangeEvent != null) OnScoreChangeEvent(value);
                SaveScore(value);
            }
        }
    }
    public virtual void SaveScore(int _score)
    { 
    }

    private int monsterKill;
    public System.Action<int> OnMonsterKillChange = _monsterKillNum => { };
    public event System.Action<int> OnMonsterKillChangeEvent;
    public int MonsterKill
    {
        get
        {
            return monsterKill.Decrypt();
        }

        set
        {
            if (monsterKill != value.Encrypt())
            {
                monsterKill = value.Encrypt();
                OnMonsterKillChange(value);
                if (OnMonsterKillChangeEvent != null) OnMonsterKillChangeEvent(value);
                SaveMonsterKill(value);
            }
        }
    }

    public virtual void SaveMonsterKill(int _monsterKill)
    { 
    }

    /// <summary>
    /// Stored as a plain float; listeners receive a truncated int.
    /// </summary>
    private float length;
    public System.Action<int> OnLengthChange = d => { };
    public event System.Action<int> OnLengthChangeEvent;
    public float Length
    {
        get
        {
            return length;
        }
        set
        {
            if (length != value)
            {
                length = value;
                OnLengthChange((int)value);
                if (OnLengthChangeEvent != null) OnLengthChangeEvent((int)value);
                SaveLength(value);
            }
        }
    }
    public virtual void SaveLength(float _length)
    {
    }

    private int reviveCount;
    public System.Action<int> OnReviveCountChange = e => { };
    public event System.Action<int> OnReviveCountChangeEvent;

    public int ReviveCount
    {
        get
        {
            return reviveCount.Decrypt();
        }

        set
        {
            if (reviveCount != value.Encrypt())
            {
                reviveCount = value.Encrypt();
                OnReviveCountChange(value);
                if (OnReviveCountChangeEvent != null) OnReviveCountChangeEvent(value);
                SaveReviveCount(value);
            }
        }
    }
    public virtual void SaveReviveCount(int _reviveCount)
    { 
    }

    /// <summary>
    /// Uses the property setters, so listeners and virtual Save hooks run during construction;
    /// subclass fields are not yet set at that point.
    /// </summary>
    public StatisticsInfoBase(int _gold = 0, int _gem = 0, int _score = 0, int _monsterKill = 0, int _length = 0, int _reviveCount = 0)
    {
        Gold = _gold;
        Gem = _gem;
        Score = _score;
        MonsterKill = _monsterKill;
        Length = _length;
        ReviveCount = _reviveCount;
    }

    public virtual void Add(StatisticsInfoBase _param)
    {
        // Reflects on StatisticsInfoBase only, so subclass properties such as GamePlayCount are
        // not added.
        PropertyInfo[] pis = typeof(StatisticsInfoBase).GetProperties();
        foreach (var pi in pis)
        {
            // Each value goes through Convert.ToInt32, which rounds floats to nearest even: a
            // Length of 2.5 adds as 2. The sum is converted back to the property type and set
            // through the setter, so events and saves fire.
            pi.SetValue(this, Convert.ChangeType(Convert.ToInt32(pi.GetValue(this, null)) + Convert.ToInt32(pi.GetValue(_param, null)), pi.PropertyType), null);
        }
    }

    /// <summary>
    /// Keeps the larger value per property: Score 300 here and 500 in _param leaves 500.
    /// </summary>
    public virtual void Update(StatisticsInfoBase _param)
    {
        PropertyInfo[] pis = typeof(StatisticsInfoBase).GetProperties();
        foreach (var pi in pis)
        {
            if (Convert.ToInt32(pi.GetValue(_param, null)) > Convert.ToInt32(pi.GetValue(this, null)))
                pi.SetValue(this, pi.GetValue(_param, null), null);
        }
    }
}
