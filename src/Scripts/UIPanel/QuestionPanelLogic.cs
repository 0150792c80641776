/*
 * Runs a five-question timed quiz panel: a start button spends one stored daily chance (or a gem
 * once only the last seven remain), then each question passes through an intro delay, a ten-second
 * countdown, answer feedback and a two-second pause driven by flags polled in Update. Questions
 * come from QuestionManager in one batch on the first question, and a static table gives each
 * question's score and coin value. Three or more right answers open a reward box whose contents
 * depend on which two heroes are unlocked, and the finish screen grants gems and the accumulated
 * coins. Panel state is shown by enabling one GameObject per enum value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogicNew;
using RoleLogicNew = GameLogicNew.RoleLogicNew;

/// <summary>
/// Option buttons numbered from 1; callers subtract one to index OptionsObj, FourRight, FourWrong
/// and the sprite lists, so those arrays must follow this order.
/// </summary>
public enum FourOptions {
    OPTION1 = 1,
    OPTION2,
    OPTION3,
    OPTION4
}

/// <summary>
/// The value minus one indexes QuestionThreeState, so that array must hold the regulation, answer
/// and finish views in this order.
/// </summary>
public enum QuestionState {
    REGULATION = 1,
    ANSWER,
    FINISH
}

/// <summary>
/// The value minus one indexes AnswerTwoState; START is the live-question view and BEFORE the intro
/// view, and MAKECHOICE is beyond the index range that array would need for two entries.
/// </summary>
public enum AnswerState {
    START = 1,
    BEFORE,
    MAKECHOICE
}

public class QuestionPanelLogic : MonoBehaviour {
    #region static corp

    /// <summary>
    /// Set in Awake; other panels reach this instance through it.
    /// </summary>
    public static QuestionPanelLogic m_pIns = null;

    #endregion

    #region reference corp

    // Reference
    public GameObject[] QuestionThreeState;
    public GameObject[] AnswerTwoState;
    public GameObject[] OptionsObj;
    public GameObject[] FourRight;
    public GameObject[] FourWrong;
    public NGUIProgressBar TimerCountDownPro;
    public UILabel TimerCountDownTxt;
    public Animation QuestionAnim_1;
    public Animation QuestionAnim_2;
    public Animation QuestionAnim_3;
    public Animation QuestionAnim_4;
    public QuesOptionsLogic[] QuestionOption;

    #endregion

    #region state corp

    /// <summary>
    /// Read by Invoke_Return to decide whether leaving needs a confirmation popup.
    /// </summary>
    public QuestionState CurQuestionState = QuestionState.REGULATION;
    private int thisQuestionScore = 0;
    private int thisQuestionCoin = 0;
    private int totalScore = 0;
    private int totalCoin = 0;
    /// <summary>
    /// The next two pairs are flag-and-elapsed-time timers that Update polls instead of using
    /// coroutines; setting a flag false cancels the pending step.
    /// </summary>
    private bool readyShowNextAnswer = false;
    private float currentWaitingNextAnswerTime = 0f;
    private bool readyAnserQuestion = false;
    private float currentWaitingAnserTime = 0f;

    /// <summary>
    /// Component caches parallel to OptionsObj, filled once by init; setSprite indexes both with
    /// the same option slot.
    /// </summary>
    private IList<UISprite> SpriteLst;
    private IList<NGUIButton> BtnLst;

    #endregion

    #region info corp

    // Daily Logic
    public UILabel RemainChance;
    public GameObject HaveNoChanceObj;
    public TweenScale HaveNoChanceTween;
    public GameObject MoreAnswerChanceObj;
    public GameObject IAPInfoObj;
    public GameObject QuesBtnParObj;
    public TweenScale MoreAnswerChanceTween;

    // ItemBox
    public GameObject ItemBoxAnim;
    public GameObject RandomItemObj;
    public UISprite AddRandomItem;
    public UISprite RandomItem;
    public UILabel RandomItemName;
    public UILabel RandomItemNumber;
    public UILabel addRandomItemName;
    public UILabel addRandomItemNumber;

    // Finish detail
    public GameObject finishItemObj_Candy;
    public GameObject finishItemObj_RanItem;

    /// <summary>
    /// True only while the more-chances popup is shown with no gems, i.e. when the offer leads to a
    /// purchase.
    /// </summary>
    public bool BuyQuesChance = false;

    #endregion

    #region question logic

    public UILabel QuestionLabel;

    private void Awake() {
        m_pIns = this;
    }

    /// <summary>
    /// Holds the batch from RandomQuestions; only the first inner list is read, indexed by the
    /// 1-based question number minus one.
    /// </summary>
    private IList<IList<Question>> tQuestionLst = new List<IList<Question>>();
    private bool startCountDown = false;
    /// <summary>
    /// Seconds left in the current question; Update counts it down from 10 and stops at timeOut.
    /// </summary>
    private float timer = 10;
    private static float timeOut = 0;
    /// <summary>
    /// Tick-sound accumulator; answerQuestion seeds it at 1.49 so the first tick plays on the first
    /// counted frame.
    /// </summary>
    private float soundTimer = 0.48f;
    private bool couldMakeChoice = false;
    /// <summary>
    /// Slot (not original option index) of the correct answer after shuffling.
    /// </summary>
    private int rightOptionIndex = -1;

    private void Start() {
        init();
    }

    /// <summary>
    /// Builds the caches only when empty, so repeated calls keep the first lookup.
    /// </summary>
    private void init() {
        if (SpriteLst == null || SpriteLst.Count == 0) {
            SpriteLst = new List<UISprite>();
            BtnLst = new List<NGUIButton>();
            for (int i = 0; i < OptionsObj.Length; i++) {
                SpriteLst.Add(OptionsObj[i].GetComponent<UISprite>());
                BtnLst.Add(OptionsObj[i].GetComponent<NGUIButton>());
            }
        }
    }

    /// <summary>
    /// Sets both the visible sprite and the button's normal sprite so the button's own state
    /// handling does not restore the old look.
    /// </summary>
    private void setSprite(int _index, string _spriteName) {
        SpriteLst[_index].spriteName = _spriteName;
        BtnLst[_index].normalSprite = _spriteName;
    }

    /// <summary>
    /// Hides every view, then shows the one for the state; e.g. FINISH (3) enables index 2.
    /// </summary>
    public void ChangeQuestionStateShow(QuestionState _state) {
        for (int i = 0; i < QuestionThreeState.Length; i++) {
            QuestionThreeState[i].SetActive(false);
        }
        CurQuestionState = _state;
        QuestionThreeState[(int)(_state) - 1].SetActive(true);
    }

    private void changeAnswerStateShow(AnswerState _state) {
        for (int i = 0; i < AnswerTwoState.Length; i++) {
            AnswerTwoState[i].SetActive(false);
        }
        AnswerTwoState[(int)(_state) - 1].SetActive(true);
    }

    /// <summary>
    /// The stored count includes seven gem-bought slots, so only the excess is shown as free; e.g.
    /// stored 9 displays 2, and 7 or less displays 0.
    /// </summary>
    public void UpdateRemainChance() {
        int chanceCount = LocalInfoLogic.m_pIns.GetInt("TodayAnswerChance", 10);
        chanceCount -= 7;
        if (chanceCount > 0) {
            RemainChance.SetText(chanceCount);
        } else {
            RemainChance.SetText(0);
        }
    }

    /// <summary>
    /// Three branches on the stored count: 0 or less shows the no-chance popup; 1 to 7 shows the
    /// buy-a-chance popup; above 7 spends a free chance and starts at once. With the default of 10,
    /// three free rounds run before the popup appears.
    /// </summary>
    public void Invoke_StartAnswerBtn() {
        CollectInfoManager.instance.StartAnswerQuesBtn();

        int chanceCount = LocalInfoLogic.m_pIns.GetInt("TodayAnswerChance", 10);
        if (chanceCount <= 0) {
            HaveNoChanceObj.SetActive(true);
            HaveNoChanceTween.PlayForward();
        } else if(chanceCount <= 7) {
            Invoke_OriginalPos();
            IAPInfoObj.SetActive(false);
            BuyQuesChance = false;
            // Gem balance decides the popup layout: with none, the purchase info is shown and the
            // buttons move down to make room.
            int _gemCount = (int)GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue;

            MoreAnswerChanceObj.SetActive(true);
            if(_gemCount <= 0) {
                IAPInfoObj.SetActive(true);
                Invoke_IAPPos();
                BuyQuesChance = true;
            }

            MoreAnswerChanceTween.PlayForward();
        } else {
            chanceCount = chanceCount - 1;
            LocalInfoLogic.m_pIns.SetInt("TodayAnswerChance", chanceCount);
            UpdateRemainChance();

            // Reset must precede answerNextQuestion because that method increments number and
            // fetches questions only when number becomes 1.
            startAnswerReset();
            ChangeQuestionStateShow(QuestionState.ANSWER);
            answerNextQuestion();
        }

        SoundController.m_pIns.PlaySoundByName("Button");
    }

    private void Invoke_IAPPos() {
        QuesBtnParObj.transform.localPosition = new Vector3(0f, -78f, 0f);
    }

    private void Invoke_OriginalPos() {
        QuesBtnParObj.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Clears counters and pending timers from any earlier or abandoned round so the next round
    /// starts at question 1.
    /// </summary>
    private void startAnswerReset() {
        number = 0;
        rightNumber = 0;
        totalScore = 0;
        totalCoin = 0;
        readyShowNextAnswer = false;
        currentWaitingNextAnswerTime = 0f;
        readyAnserQuestion = false;
        currentWaitingAnserTime = 0f;
        resetRightWrong();
    }

    /// <summary>
    /// Advances one question, or ends the round after five. showThisQuestionAbout increments
    /// number, so the first call in a round sees 0 here and 5 means all questions are done.
    /// </summary>
    private void answerNextQuestion() {
        BoxAnimPlaying = false;
        // The box is opened before finishShow so the gem result it sets in RandomGemItem is ready
        // for the five-correct reward.
        if (number >= 5) {
            if(rightNumber >= 3) {
                GetBoxItem();
            }
            number = 0;
            finishShow();
            CollectInfoManager.instance.FinishAnswerQuesOnce();
            return;
        }

        couldMakeChoice = true;
        TimerCountDownPro.SetValue(1f);
        TimerCountDownTxt.SetText(10);

        showThisQuestionAbout();

        // Questions are fetched once per round, on the first question, after number has been
        // incremented.
        if (number == 1) {
            tQuestionLst = QuestionManager.m_pIns.Config.RandomQuestions(1, 5);
        }

        // Arms the intro delay; Update later calls answerQuestion, which reveals the question and
        // starts the countdown.
        changeAnswerStateShow(AnswerState.BEFORE);
        currentWaitingAnserTime = 0f;
        readyAnserQuestion = true;
        if (number == 1) {
            QuestionAnim_1.Play();
        } else {
            QuestionAnim_4.Play();
        }
    }

    /// <summary>
    /// Shows the question text and shuffles its options into the slots. Each pass fills slot i from
    /// the top down with a randomly chosen remaining original index; when that index is the correct
    /// one, rightOptionIndex becomes the slot. Example: four options, correct index 2; if slot 3
    /// draws 2, rightOptionIndex becomes 3.
    /// </summary>
    private void updateNextQuestion() {
        Question _question = tQuestionLst[0][number - 1];
        string _content = _question.QContent;
        QuestionLabel.SetText(_content);
        Debug.LogError(_content + "\t\n" + QuestionLabel.text);

        rightOptionIndex = _question.QAnswerIndex;

        IList<int> _optionIndexList = new List<int>();
        int _rightIndex = rightOptionIndex;
        int _optionCount = _question.QOptionInfo.GetCount();
        for (int i = 0; i < _optionCount; i++) {
            _optionIndexList.Add(i);
        }

        for (int i = _optionIndexList.Count - 1; i >= 0; i--) {
            int _rIndex = _optionIndexList[Random.Range(0, _optionIndexList.Count)];
            // QuestionOption needs at least as many entries as the question has options, since
            // slots are indexed by the loop counter.
            QuestionOption[i].SetOption(_question.QOptionInfo[_rIndex], _rightIndex == _rIndex);
            if (_rightIndex == _rIndex) {
                rightOptionIndex = i;
            }
            _optionIndexList.Remove(_rIndex);
        }
    }

    /// <summary>
    /// Switches to the live view, restores the option buttons and starts a fresh ten-second
    /// countdown for the question being shown.
    /// </summary>
    private void answerQuestion() {
        changeAnswerStateShow(AnswerState.START);

        resetOptions();

        timer = 10f;
        soundTimer = 1.49f;
        startCountDown = true;
        updateNextQuestion();
        // Toggling the label off and on a moment after the text is set re-runs its enable handling
        // with the new content.
        Invoke("refreshShow", 0.1f);
    }

    private void refreshShow() {
        QuestionLabel.gameObject.SetActive(false);
        QuestionLabel.gameObject.SetActive(true);
    }

    private void resetRightWrong() {
        for (int i = 0; i < FourRight.Length; i++) {
            FourRight[i].SetActive(false);
            FourWrong[i].SetActive(false);
        }
    }

    /// <summary>
    /// Drives three independent per-frame timers: the question countdown, the pause before the next
    /// question and the intro delay before a question appears.
    /// </summary>
    void Update() {
        if (startCountDown) {
            timer -= Time.deltaTime;
            soundTimer += Time.deltaTime;
            TimerCountDownPro.SetValue(timer / 10f);
            // Rounds the remaining time up for display: 9.3 shows 10 and 0.2 shows 1.
            TimerCountDownTxt.SetText((int)timer + 1);

            if (soundTimer >= 0.48f) {
                SoundController.m_pIns.PlaySoundByName("Time");
                soundTimer = 0;
            }
            // On timeout the right answer is shown straight away, with no score, and the bar and
            // label are reset to full for the next question.
            if (timer <= timeOut) {
                showRightAnswer();

                startCountDown = false;
                TimerCountDownPro.SetValue(1f);
                TimerCountDownTxt.SetText(10);
            }
        }

        if (readyShowNextAnswer) {
            currentWaitingNextAnswerTime += Time.deltaTime;
            if(currentWaitingNextAnswerTime >= 2f) {
                currentWaitingNextAnswerTime = 0f;
                readyShowNextAnswer = false;
                answerNextQuestion();
            }
        }

        if (readyAnserQuestion) {
            currentWaitingAnserTime += Time.deltaTime;
            // Later questions start after 1.5 seconds, the first after 3 seconds, giving its intro
            // animation longer.
            if(number != 1 && currentWaitingAnserTime >= 1.5f && currentWaitingAnserTime < 3f) {
                answerQuestion();
                currentWaitingAnserTime = 0f;
                readyAnserQuestion = false;
            } else if (number == 1 && currentWaitingAnserTime >= 3f) {
                answerQuestion();
                currentWaitingAnserTime = 0f;
                readyAnserQuestion = false;
            }
        }
    }

    /// <summary>
    /// Called from an option button; couldMakeChoice lets only the first click per question count
    /// and is cleared again by showRightAnswer.
    /// </summary>
    public void MakeChoice(FourOptions _option, bool _isRight) {
        if (!couldMakeChoice) {
            return;
        }
        playRightOrWrong(_isRight, _option);
        couldMakeChoice = false;
    }

    /// <summary>
    /// Stops the countdown, marks the chosen slot and, when right, adds that question's score and
    /// coin from questionMap; the right answer is revealed one second later.
    /// </summary>
    private void playRightOrWrong(bool _isRight, FourOptions _option) {
        startCountDown = false;
        if (_isRight) {
            rightNumber++;
            // number is the 1-based question just answered, so it keys questionMap directly; e.g.
            // a correct third question adds 300 score and 50 coins.
            QuestionInfo _qInfo = ExMethod.GetValueByKey(questionMap, number, default(QuestionInfo));
            totalScore += _qInfo.Score;
            totalCoin += _qInfo.Coin;
            setSprite((int)_option - 1, "Panel_Correct Options");
            FourRight[(int)(_option) - 1].SetActive(true);
            SoundController.m_pIns.PlaySoundByName("Crecct");
        } else {
            setSprite((int)_option - 1, "Panel_Error Options");
            FourWrong[(int)(_option) - 1].SetActive(true);
            QuestionAnim_3.Play();
            SoundController.m_pIns.PlaySoundByName("Wrong");
        }
        Invoke("showRightAnswer", 1f);
    }

    /// <summary>
    /// Restores every slot to the plain sprite, visible at normal scale, undoing the hiding and
    /// highlighting of the last question.
    /// </summary>
    private void resetOptions() {
        for (int i = 0; i < OptionsObj.Length; i++) {
            setSprite(i, "Panel_Options");
            OptionsObj[i].SetActive(true);
            OptionsObj[i].transform.localScale = new Vector3(1, 1, 1);
        }
        QuestionAnim_2.Play();
    }

    /// <summary>
    /// Leaves only the correct slot visible and highlighted, then arms the two-second wait that
    /// leads to answerNextQuestion.
    /// </summary>
    private void showRightAnswer() {
        couldMakeChoice = false;
        resetRightWrong();
        for (int i = 0; i < OptionsObj.Length; i++) {
            if (rightOptionIndex != i) {
                OptionsObj[i].SetActive(false);
            } else {
                setSprite(i, "Panel_Correct Options");
            }
        }

        currentWaitingNextAnswerTime = 0f;
        readyShowNextAnswer = true;
    }

    #endregion

    #region ItemBox

    /// <summary>
    /// Fills the static reward tables. A perfect round collects 10+30+50+100+200 = 390 coins;
    /// BTypeArr order matches the hero-unlock branches in GetBoxItem.
    /// </summary>
    static QuestionPanelLogic() {
        m_pIns = null;
        timeOut = 0;

        Dictionary<int, QuestionInfo> _temp = new Dictionary<int, QuestionInfo>();
        
        _temp.Add(1, new QuestionInfo(1, 100, 10, "第一题"));
        _temp.Add(2, new QuestionInfo(2, 200, 30, "第二题"));
        _temp.Add(3, new QuestionInfo(3, 300, 50, "第三题"));
        _temp.Add(4, new QuestionInfo(4, 400, 100, "第四题"));
        _temp.Add(5, new QuestionInfo(5, 1000, 200, "最后一题"));

        questionMap = _temp;

        BTypeArr = new BoxType[] {BoxType.G, BoxType.H, BoxType.I, BoxType.J};

        RoleChipType1 = RoleLogicNew.HeroType.Sugar;
        RoleChipType2 = RoleLogicNew.HeroType.MeiXian;

        AllCorrectGemCount = 10;
    }

    /// <summary>
    /// Reward entry for one question position: ID, score, coins and the title shown above the
    /// question.
    /// </summary>
    private struct QuestionInfo {
        public int QID;
        public int Score;
        public int Coin;
        public string Title;

        public QuestionInfo(int _id, int _score, int _coin, string _title) {
            QID = _id;
            Score = _score;
            Coin = _coin;
            Title = _title;
        }
    }

    static readonly IDictionary<int, QuestionInfo> questionMap;
    public static readonly BoxType[] BTypeArr;
    public static readonly int RoleChipType1;
    public static readonly int RoleChipType2;
    public static readonly int AllCorrectGemCount;

    /// <summary>
    /// Icon sprite per reward chip type; GetBoxItem looks up whatever BoxManager returns, so each
    /// type a box can give needs an entry here.
    /// </summary>
    public IDictionary<ChipType, string> ChipTypeMapForQues = new Dictionary<ChipType, string> {
        {ChipType.Gem,         "new_Icon_Candy" },
        {ChipType.Coin,        "ICON_Gold" },
        {ChipType.SugarChip,   "new_Fragment_Mianhuatang" },
        {ChipType.MeiXianChip, "new_Fragment_Meixian" },
        {ChipType.IPShield,    "new_ICON_Protection cover" },
        {ChipType.IPHealHP,    "new_ICON_Bottle" },
        {ChipType.IPDash,      "new_ICON_Jet rocket" },
    };
    public Transform textItem;  //自适应字体的transform .
    public Transform textAddItem;
    public bool RandomGemItem = false;

    /// <summary>
    /// Cleared at the start of each answerNextQuestion and set while the reward box is open.
    /// </summary>
    public bool BoxAnimPlaying = false;

    /// <summary>
    /// Gates Invoke_CloseOpenBox until PlayGetAnim has finished its delays.
    /// </summary>
    public bool buttomMaskClick = false;

    /// <summary>
    /// Rolls and grants the reward box. The box type follows hero unlocks: both heroes G, only the
    /// first H, only the second I, neither J. The reward's name and count fill both label pairs and
    /// DailyLogPanel grants it.
    /// </summary>
    public void GetBoxItem() {
        RandomGemItem = false;
        BoxAnimPlaying = true;
        RandomItemName.SetText("棒棒糖");
        RandomItemNumber.SetText("X2");
        addRandomItemName.SetText("棒棒糖");
        // Label widths are measured with the placeholder text so the name labels can be shifted
        // once the real name changes their size.
        float itemNameX = RandomItemName.localSize.x;
        float addItemNameX = addRandomItemName.localSize.x;
        buttomMaskClick = false;
        KeyValuePair<ChipType, int> _kvPair;
        _kvPair = new KeyValuePair<ChipType, int>();
        BoxType _bType = BoxType.A;

        bool _role1Unlocked = GameRunningData.m_pIns.LoadedHeroInfoMap[RoleChipType1].RoleRunningInfoObj.HeroState == HERO_STATE.UNLOCK;
        bool _role2Unlocked = GameRunningData.m_pIns.LoadedHeroInfoMap[RoleChipType2].RoleRunningInfoObj.HeroState == HERO_STATE.UNLOCK;

        if(_role1Unlocked && _role2Unlocked) {
            _kvPair = BoxManager.m_pIns.Rnd(BTypeArr[0]);
            _bType = BTypeArr[0];
        } else if(_role1Unlocked) {
            _kvPair = BoxManager.m_pIns.Rnd(BTypeArr[1]);
            _bType = BTypeArr[1];
        } else if (_role2Unlocked) {
            _kvPair = BoxManager.m_pIns.Rnd(BTypeArr[2]);
            _bType = BTypeArr[2];
        } else {
            _kvPair = BoxManager.m_pIns.Rnd(BTypeArr[3]);
            _bType = BTypeArr[3];
        }
        
        ItemBoxAnim.SetActive(true);
        SoundController.m_pIns.PlaySoundByName("OpenBox");
        StartCoroutine("PlayGetAnim");
        Debug.LogError("key" + _kvPair.Key + ",value" + _kvPair.Value);

        // RandomGemItem lets finishShow merge this gem reward with the five-correct gem award.
        if (_kvPair.Key == ChipType.Gem) {
            RandomGemItem = true;
        }
        AddRandomItem.MakePixelPerfect();
        AddRandomItem.spriteName = ChipTypeMapForQues[_kvPair.Key];
        RandomItem.spriteName = ChipTypeMapForQues[_kvPair.Key];
        RandomItemName.SetText(BoxManager.m_pIns.ConfigInfo.ConfigInfoMap[_bType].BoxInfoMap[_kvPair.Key].Name);
        RandomItemNumber.SetText("x" + _kvPair.Value);
        addRandomItemName.SetText(BoxManager.m_pIns.ConfigInfo.ConfigInfoMap[_bType].BoxInfoMap[_kvPair.Key].Name);
        addRandomItemNumber.text = "x" + _kvPair.Value;

        // Moves each label by half of its width change plus a fixed offset; e.g. a width going
        // from 60 to 100 gives x = 20 + 25.07.
        textItem.localPosition = new Vector3((RandomItemName.localSize.x-itemNameX)/2 + 25.07f,textItem.localPosition.y,textItem.localPosition.z);
        textAddItem.localPosition = new Vector3((addRandomItemName.localSize.x-addItemNameX)/2 + 17.48047f,textAddItem.localPosition.y,textAddItem.localPosition.z);


        DailyLogPanel.m_pIns.AcceptReward(_kvPair);
    }

    /// <summary>
    /// Waits 3.2 seconds for the box animation, shows the item, then after 1.2 more seconds allows
    /// closing and stops the box sound.
    /// </summary>
    private IEnumerator PlayGetAnim() {
        yield return new WaitForSeconds(3.2f);
        RandomItem.MakePixelPerfect();
        RandomItemObj.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        buttomMaskClick = true;
        SoundController.m_pIns.StopSound(SoundController.m_pIns.GetSoundClipByName("OpenBox"));
    }

    /// <summary>
    /// Ignored until PlayGetAnim sets buttomMaskClick, so the box cannot be closed mid-animation.
    /// </summary>
    public void Invoke_CloseOpenBox() {
        if (!buttomMaskClick) {
            return;
        }
        RandomItemObj.SetActive(false);
        ItemBoxAnim.SetActive(false);
        SoundController.m_pIns.StopSound(SoundController.m_pIns.GetSoundClipByName("OpenBox"));
        BoxAnimPlaying = false;
        
    }
    #endregion

    #region finish info

    public GameObject[] RightNumberObj;
    public UILabel FinishIntroduce;
    public UILabel[] GetAwardTxt;
    public UILabel ScoreAddTxt;
    public UILabel CoinAddTxt;
    public UILabel TotalScoreTxt;
    public UILabel TotalCoinTxt;
    public GameObject FinishTitle;
    public GameObject ExitObj;
    public TweenScale ExitTween;
    public UILabel TotalCoinsTxt;
    public UILabel TotalGemsTxt;
    public UILabel GetScore;
    public UILabel GetCoin;
    public UILabel GetScore_2;
    public UILabel GetCoin_2;
    public GameObject CandyObj;
    public GameObject ItemBoxObj;
    public UILabel QuestionNumber;

    /// <summary>
    /// 1-based index of the current question, incremented in showThisQuestionAbout and reset to 0
    /// when the round ends.
    /// </summary>
    private int number = 0;
    private int rightNumber = 0;

    /// <summary>
    /// Advances number and fills the reward labels from questionMap. After two right answers the
    /// box hint appears and after four the candy hint, each marking the next correct answer that
    /// reaches a reward threshold.
    /// </summary>
    private void showThisQuestionAbout() {
        number++;
		// A missing key would yield a zeroed entry; the 1 to 5 range of number keeps the lookup
		// inside the table.
		QuestionInfo _qInfo = ExMethod.GetValueByKey(questionMap, number, default(QuestionInfo));
        thisQuestionScore = _qInfo.Score;
        GetScore.SetText(thisQuestionScore);
        GetScore_2.SetText(thisQuestionScore);
        thisQuestionCoin = _qInfo.Coin;
        GetCoin.SetText("X" + thisQuestionCoin);
        GetCoin_2.SetText(thisQuestionCoin);
        QuestionNumber.SetText(_qInfo.Title);

        CandyObj.SetActive(false);
        ItemBoxObj.SetActive(false);
        if (rightNumber == 2) {
            ItemBoxObj.SetActive(true);
        } else if(rightNumber == 4) {
            CandyObj.SetActive(true);
        }
    }

    /// <summary>
    /// Builds the result screen from rightNumber. The count object at index rightNumber-1 is
    /// enabled, reward icons are shown or moved by score band, gems are granted only for five right
    /// and all collected coins are added to the gold balance.
    /// </summary>
    private void finishShow() {
        CollectInfoManager.instance.QuesOnceErrorNumbers(5 - rightNumber);

        finishItemObj_RanItem.SetActive(true);
        finishItemObj_Candy.SetActive(true);
        finishItemObj_Candy.transform.localPosition = new Vector3(-76.96741f, -303.833f,0f);
        finishItemObj_RanItem.transform.localPosition = new Vector3(88.95361f, -207.1533f, 0f);
        if (rightNumber > 0) {
            for(int i =0; i < RightNumberObj.Length; i++) {
                if(i == rightNumber - 1) {
                    RightNumberObj[i].SetActive(true);
                } else {
                    RightNumberObj[i].SetActive(false);
                }
            }
            FinishTitle.SetActive(true);
            FinishIntroduce.SetText("恭喜您答对" + rightNumber + "题");
        } else {
            for(int i =0; i < RightNumberObj.Length; i++) {
                RightNumberObj[i].SetActive(false);
            }
            FinishTitle.SetActive(false);
            FinishIntroduce.SetText("很遗憾，再接再厉！");
        }
        
        // Gem / Coin Part
        if(rightNumber == 5) { // full answer
            if (RandomGemItem) {
                GetAwardTxt[0].SetText("X3");
                finishItemObj_RanItem.SetActive(false);
                finishItemObj_Candy.transform.localPosition = new Vector3(15f, -303.833f,0f);
                GameRunningData.m_pIns.UpdateGem(4);
            } else {
                GetAwardTxt[0].SetText("X1");
                GameRunningData.m_pIns.UpdateGem(1);
            }
        } else if(rightNumber >= 3) {
            GetAwardTxt[0].SetText("X0");
            finishItemObj_Candy.SetActive(false);
            finishItemObj_RanItem.transform.localPosition = new Vector3(11.2406f, -207.1533f,0f);
        } else {
            GetAwardTxt[0].SetText("X0");
            finishItemObj_RanItem.SetActive(false);
            finishItemObj_Candy.transform.localPosition = new Vector3(15f, -303.833f,0f);
        }
        TotalCoinTxt.SetText(totalCoin);
        GameRunningData.m_pIns.UpdateGold(totalCoin);
        ChangeQuestionStateShow(QuestionState.FINISH);
    }

    /// <summary>
    /// Returns to the regulation view; the next round starts from Invoke_StartAnswerBtn.
    /// </summary>
    public void Invoke_ContinueAnswer() {
        ChangeQuestionStateShow(QuestionState.REGULATION);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// Only a round in progress asks for confirmation; from any other view the panel closes
    /// directly.
    /// </summary>
    public void Invoke_Return() {
        if (CurQuestionState == QuestionState.ANSWER) {
            ExitObj.SetActive(true);
            ExitTween.PlayForward();
        } else {
            Invoke_ReturnYes();
        }
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// Clearing all three timer flags stops Update from advancing the abandoned round after the
    /// panel is left.
    /// </summary>
    public void Invoke_ReturnYes() {
        startCountDown = false;
        readyShowNextAnswer = false;
        readyAnserQuestion = false;
        ExitObj.SetActive(false);
        SoundController.m_pIns.StopSound(SoundController.m_pIns.GetSoundClipByName("Time"));
        UILogic.m_pIns.BringLastPanelIn();

        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// Same shutdown as Invoke_ReturnYes without changing panels, for when UILogic handles the
    /// panel switch itself.
    /// </summary>
    public void Invoke_ReturnYesForUILogic() {
        startCountDown = false;
        readyShowNextAnswer = false;
        readyAnserQuestion = false;
        ExitObj.SetActive(false);
        SoundController.m_pIns.StopSound(SoundController.m_pIns.GetSoundClipByName("Time"));
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_ReturnNo() {
        ExitObj.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void Invoke_MoreAnswerChancNo() {
        MoreAnswerChanceObj.SetActive(false);

        SoundController.m_pIns.PlaySoundByName("Button");

        BuyQuesChance = false;
    }

    /// <summary>
    /// Spends one gem and a stored chance and starts a round if gems allow; otherwise it starts the
    /// in-app purchase.
    /// </summary>
    public void Invoke_MoreAnswerChanceYes() {
        MoreAnswerChanceObj.SetActive(false);
        if (couldBuyAnswer()) {
            int chanceCount = LocalInfoLogic.m_pIns.GetInt("TodayAnswerChance", 10);
            chanceCount = chanceCount - 1;
            LocalInfoLogic.m_pIns.SetInt("TodayAnswerChance", chanceCount);
            startAnswerReset();
            ChangeQuestionStateShow(QuestionState.ANSWER);
            answerNextQuestion();
        } else {
            PayManager.m_pIns.callPluginPurchase(PayType.Item9);
        }

        SoundController.m_pIns.PlaySoundByName("Button");
    }

    /// <summary>
    /// Checks for at least one gem and deducts it only when enough is held, so a false result
    /// spends nothing.
    /// </summary>
    private bool couldBuyAnswer() {
        CurrencyTypeValuePair[] _needCurrencyTypeValues = new CurrencyTypeValuePair[1] {
            new CurrencyTypeValuePair(CURRENCY_TYPE.GEM, 1)
        };
        if (!ExMethod.IsCurrencyEnough(GameRunningData.m_pIns.CurrencyInfoMap, _needCurrencyTypeValues)) {
            MyDebug.LogError("Currency Not Enough To Buy Answer");
            return false;
        }
        ExMethod.UseCurrency(GameRunningData.m_pIns.CurrencyInfoMap, _needCurrencyTypeValues);
        SoundController.m_pIns.PlaySoundByName("GetProp");
        return true;
    }

    public void Invoke_HaveNoChanceOK() {
        HaveNoChanceObj.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }

    #endregion

    #region get coin

    /// <summary>
    /// Shows current gold and gems and subscribes to their change events; each call adds another
    /// pair of handlers.
    /// </summary>
    public void BindCurStatisticsInfoShow(IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap) {
        TotalCoinsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue);
        TotalGemsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue);

        _currencyInfoMap[CURRENCY_TYPE.GOLD].OnCurrencyNumChange += delegate(int _currencyValue) {
            TotalCoinsTxt.SetText(_currencyValue);
        };
        _currencyInfoMap[CURRENCY_TYPE.GEM].OnCurrencyNumChange += delegate(int _currencyValue) {
            TotalGemsTxt.SetText(_currencyValue);
        };
    }

    /// <summary>
    /// Opens the powerups panel on the gold option and pushes the character panel.
    /// </summary>
    public void Invoke_AddCoin() {
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Gold);
        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);

        UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
    }

    public void Invoke_AddCandy() {
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Candy);
        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);

        UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
    }

    #endregion
}
