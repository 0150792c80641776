/*
 * Live statistics for one run. Beyond the base counters it holds HP capped by MaxHP, Fever capped
 * at MAX_FEVER, a capped Progress bar with an uncapped TProgress total, the score Multiple and
 * lottery coins. Most values are stored through Encrypt/Decrypt, and each property setter notifies
 * listeners only on change. The Compute and Set helpers clamp values and return false when a limit
 * is hit.
 */
using UnityEngine;

//存档类
public class CurStatistics : StatisticsInfoBase
{

    /// <summary>
    /// Defaults give MaxHP 1 and HP 0.
    /// </summary>
    public CurStatistics(int _gold = 0, int _gem = 0, int _score = 0, int _monsterKill = 0, int _length = 0, int _reviveCount = 0,
        int _hp = 0, int _fever = 0, float _progress = 0, int _multiple = 1, int _maxHP = 1, int _lcCount = 0)
        : base(_gold, _gem, _score, _monsterKill, _length, _reviveCount)
    {
        // MaxHP is assigned before HP because the HP setter clamps to MaxHP.
        MaxHP = _maxHP;
        HP = _hp;
        Fever = _fever;
        Progress = _progress;
        Multiple = _multiple;
        LotteryCoinCount = _lcCount;
        TProgress = 0.0f;
    }

    /// <summary>
    /// Holds the encrypted HP; read it through HP.
    /// </summary>
    private int hP;
    public System.Action<int> OnHPChange = _hP => { };
    public event System.Action<int> OnHPChangeEvent;
    public static readonly int MIN_HP = 0;
    /// <summary>
    /// Setter clamps values above MaxHP; values below MIN_HP are handled by the callers below.
    /// </summary>
    public int HP
    {
        get
        {
            return hP.Decrypt();
        }
        private set
        {
            if (value > MaxHP)
                value = MaxHP;

            // The change test compares encrypted forms, so repeated equal values raise no
            // callbacks.
            if (hP != value.Encrypt())
            {
                hP = value.Encrypt();
                OnHPChange(value);
                if (OnHPChangeEvent != null) OnHPChangeEvent(value);
            }
        }
    }

    /// <summary>
    /// True while the result stays above 0. HP 1 with delta -1 sets HP to 0 and returns false. A
    /// heal above MaxHP is clamped by the setter.
    /// </summary>
    public bool ComputeHP(int _delta = -1)
    {
        if ((HP + _delta) > MIN_HP)
        {
            HP += _delta;
            return true;
        }
        else
        {
            HP = MIN_HP;
            return false;
        }
    }

    /// <summary>
    /// Same test as ComputeHP without changing HP.
    /// </summary>
    public bool JudgeHP(int _delta = -1)
    {
        if ((HP + _delta) > MIN_HP)
        {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Values of 0 or below store 0 and return false.
    /// </summary>
    public bool SetHP(int _hp)
    {
         if (_hp > MIN_HP)
        {
            HP = _hp;
            return true;
        }
        else
        {
            HP = MIN_HP;
            return false;
        }       
    }

    /// <summary>
    /// True only when HP equals MaxHP exactly.
    /// </summary>
    public bool IsMaxHP()
    {
        if (HP == MaxHP)
            return true;
        return false;
    }

    public int GetHP()
    {
        return HP;
    }

    /// <summary>
    /// Encrypted fever value; it has an upper cap only.
    /// </summary>
    private int fever;
    public System.Action<int> OnFeverChange = a => { };
    public event System.Action<int> OnFeverChangeEvent;
    public static readonly int MAX_FEVER = 100;
    public int Fever
    {
        get
        {
            return fever.Decrypt();
        }
        private set
        {
            if (fever != value.Encrypt())
            {
                fever = value.Encrypt();
                OnFeverChange(value);
                if (OnFeverChangeEvent != null) OnFeverChangeEvent(value);
            }
        }
    }

    /// <summary>
    /// Fever 95 plus 10 stores 100 and returns false. Nothing stops it from going negative.
    /// </summary>
    public bool ComputeFever(int _delta)
    {
        if ((Fever + _delta) < MAX_FEVER)
        {
            Fever += _delta;
            return true;
        }
        else
        {
            Fever = MAX_FEVER;
            return false;
        }
    }

    /// <summary>
    /// Any value at or above MAX_FEVER stores the cap and returns false.
    /// </summary>
    public bool SetFever(int _fever)
    {
        if (_fever < MAX_FEVER)
        {
            Fever = _fever;
            return true;
        }
        else
        {
            Fever = MAX_FEVER;
            return false;
        }
    }

    /// <summary>
    /// Displayed progress, stored without encryption.
    /// </summary>
    private float progress;
    /// <summary>
    /// Running total of every progress increment, never capped. Each full 100 becomes one
    /// multiplier step in ComputeProgress.
    /// </summary>
    public float TProgress;
    public System.Action<float> OnProgressChange = b => { };
    public event System.Action<float> OnProgressChangeEvent;
    public static readonly float MAX_PROGRESS = 100;
    public float Progress
    {
        get
        {
            return progress;
        }
        private set
        {
            if (progress != value)
            {
                progress = value;
                OnProgressChange(value);
                if (OnProgressChangeEvent != null) OnProgressChangeEvent(value);
            }
        }
    }

    /// <summary>
    /// Progress 95, TProgress 95, add 10: Progress becomes 100 and TProgress 105. That loops once
    /// to call AddMultipleNum and leaves TProgress at 5.
    /// </summary>
    public bool ComputeProgress(float _value)
    {
        // Accumulated before the cap test, so overflow past 100 is kept for the multiplier.
        TProgress += _value;

        // Values within 0.1 of the cap count as full, which absorbs float drift.
        if ((Progress + _value) < (MAX_PROGRESS - 0.1f))
        {
            
            Progress += _value;
            return true;
        }
        else
        {
            Progress = 100;

            // One AddMultipleNum per whole 100; ScoreMultipleLogic.m_pIns must exist here.
            while (TProgress >= 100)
            {
				
                TProgress -= 100;
                ScoreMultipleLogic.m_pIns.AddMultipleNum();
            }

            return false;
        }
    }

    public bool SetProgress(float _progress)
    {
        if (_progress < MAX_PROGRESS)
        {
            Progress = _progress;
            return true;
        }
        else
        {
            Progress = MAX_PROGRESS;
            return false;
        }
    }

    /// <summary>
    /// Encrypted score multiplier; it is reset to 1 for a new run.
    /// </summary>
    private int multiple = 1;
    public System.Action<float> OnMultipleChange = c => { };
    public event System.Action<float> OnMultipleChangeEvent;
    public int Multiple
    {
        get
        {
            return multiple.Decrypt();
        }
        private set
        {
            if (multiple != value.Encrypt())
            {
                multiple = value.Encrypt();
                OnMultipleChange(value);
                if (OnMultipleChangeEvent != null) OnMultipleChangeEvent(value);
            }
        }
    }

    public void ComputeMultiple(int _value)
    {
        Multiple += _value;
    }

    /// <summary>
    /// Values of 0 or below store 0 and return false.
    /// </summary>
    public bool SetMultiple(int _multiple)
    {
        if (_multiple > 0)
        {
            Multiple = _multiple;
            return true;
        }
        else
        {
            Multiple = 0;
            return false;
        }
    }

    /// <summary>
    /// Revive keeps the run's gold, score and other totals and only restores HP and clears Fever.
    /// Otherwise every counter goes back to its start value.
    /// </summary>
    public void Reset(int _maxHP, int _hp, bool _bRevive = false)
    {
        if (_bRevive)
        {
            // MaxHP first, so the HP assignment is clamped against the new maximum.
            MaxHP = _maxHP;
            HP = _hp;
            Fever = 0;
        }
        else
        {
            Gold = 0;
            Gem = 0;
            Score = 0;
            MonsterKill = 0;
            Length = 0;
            ReviveCount = 0;
            MaxHP = _maxHP;
            HP = _hp;
            Fever = 0;
            Progress = 0;
            Multiple = 1;
            LotteryCoinCount = 0;
            TProgress = 0.0f;
        }
    }

    /// <summary>
    /// Same as the overload above, with HP and MaxHP both set to _hp.
    /// </summary>
    public void Reset(int _hp, bool _bRevive = false)
    {
        if (_bRevive)
        {
            MaxHP = _hp;
            HP = _hp;
            Fever = 0;
        }
        else
        {
            Gold = 0;
            Gem = 0;
            Score = 0;
            MonsterKill = 0;
            Length = 0;
            ReviveCount = 0;
            MaxHP = _hp;
            HP = _hp;
            Fever = 0;
            Progress = 0;
            Multiple = 1;
            LotteryCoinCount = 0;
            TProgress = 0.0f;
        }
    }

    private int maxHP;
    public System.Action<int> OnMaxHPChange = d => { };
    public event System.Action<int> OnMaxHPChangeEvent;
    public int MaxHP
    {
        get
        {
            return maxHP.Decrypt();
        }
        private set
        {
            if (maxHP != value.Encrypt())
            {
                maxHP = value.Encrypt();
                OnMaxHPChange(value);
                if (OnMaxHPChangeEvent != null) OnMaxHPChangeEvent(value);
            }
        }
    }

    /// <summary>
    /// Adds _maxHP to the current maximum, then refills HP to the new maximum.
    /// </summary>
    public void SetMaxHP(int _maxHP)
    {
        MaxHP = MaxHP + _maxHP;
        if (HP < MaxHP)
        {
            HP = MaxHP;
        }
    }

    private int lotteryCoinCount;
    public event System.Action<int> OnLotteryCoinCountChangeEvent;

    /// <summary>
    /// The setter is public and has only an event, no Action field.
    /// </summary>
    public int LotteryCoinCount
    {
        get { return lotteryCoinCount.Decrypt(); }
        set
        {
            if (lotteryCoinCount != value.Encrypt())
            {
                lotteryCoinCount = value.Encrypt();

                if (OnLotteryCoinCountChangeEvent != null) OnLotteryCoinCountChangeEvent(value);
            }
        }
    }

}
