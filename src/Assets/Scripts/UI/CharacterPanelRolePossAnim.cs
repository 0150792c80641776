/*
 * Animates the preview model on the character and upgrade panels. Update advances two timers only
 * while one of those panels is current: it switches to a random pose every 8 seconds and blinks
 * and changes the mouth every 3.5 seconds. It also cross-fades back to Idle whenever no clip is
 * playing. AppearPoss plays the characteristic sound, snaps the model to its panel position and
 * clears both timers.
 */
using UnityEngine;

public class CharacterPanelRolePossAnim : MonoBehaviour {
	private static readonly float POSS_CHANGE_TIME = 8f;
	private static readonly float EXPRESSION_CHANGE_TIME = 3.5f;
	private static readonly Vector3 characterPanelpos = new Vector3 (0.21f, -0.57f, 0f);
	private static readonly string animName_Default = "Idle";
	private static readonly string animName_1 = "Joke1";
	private static readonly string animName_2 = "Joke2";
	private static readonly string animName_3 = "Joke3";
	private static readonly string animName_Appear = "Appear";

	public Animation m_Animation;
	private float animTimeCounter = 0f;
	public ExpressionLogic ExpressionLogicObj;
	private float expressionTimeCounter = 0f;

	void Awake () {
		m_Animation.Play (animName_Default);
	}

	void Start () {
		animTimeCounter = 0;
		expressionTimeCounter = 0;
	}

	private void init () {
		transform.localPosition = characterPanelpos;
		transform.localRotation = Quaternion.identity;
		animTimeCounter = 0;
		expressionTimeCounter = 0;
	}

	// Update is called once per frame
	void Update () {
		//在对应的面板才进行倒计时
		if (UILogic.m_pIns.CurPanelName == PANEL_NAME.CHARACTER_PANEL || UILogic.m_pIns.CurPanelName == PANEL_NAME.UPGRADE_PANEL) {
			// The timers pause rather than reset while another panel is shown. They reset to 0
			// when they fire, so any overshoot past the threshold is dropped.
			animTimeCounter += Time.deltaTime;
			if (animTimeCounter >= POSS_CHANGE_TIME) {
				RandomChangePoss (m_Animation);
				animTimeCounter = 0f;
			}
			// Previewing IronFaceMan skips expression changes, so its timer does not advance.
			if (CharacterPanelLogic.m_pIns.PreSeeRoleType != GameLogicNew.RoleLogicNew.HeroType.IronFaceMan) {
				expressionTimeCounter += Time.deltaTime;
				if (expressionTimeCounter >= EXPRESSION_CHANGE_TIME) {
					ExpressionLogicObj.Nictation ();
					ExpressionLogicObj.RandomChangeMouth ();
					expressionTimeCounter = 0f;
				}
			}
			if (!m_Animation.isPlaying) {
				m_Animation.CrossFade (animName_Default);
			}
		}
	}

	private void RandomChangePoss (Animation _animation) {
		if (_animation == null) {
			return;
		}
		// Two clips are left out of the pick. For example, 5 clips give Random.Range(0, 3), whose
		// int upper bound is excluded, so the result is 0, 1 or 2.
		int totalPossNumber = _animation.GetClipCount() - 2;
		int gotoPossNumber = Random.Range (0, totalPossNumber);
		switch (gotoPossNumber) {
		case 0:
			_animation.CrossFade (animName_1);
			break;
		case 1:
			_animation.CrossFade(animName_2);
			break;
		case 2:
			_animation.CrossFade(animName_3);
			break;
		}
        // For the sound name, index 0 gives "Stand1", index 1 gives "Stand2", and every other
        // index is mapped to "Stand1".
        if (gotoPossNumber >= 2 || gotoPossNumber < 0)
            gotoPossNumber = 0;
        CharacterPanelLogic.m_pIns.PlayNowHeroSound ("Stand" + (gotoPossNumber + 1));
	}

	public void AppearPoss () {
		CharacterPanelLogic.m_pIns.PlayNowHeroSound ("Characteristic");
		init ();
	}

	private void OnEnable () {
		transform.localRotation = Quaternion.identity;
		// The rotation is cleared before RoleModel resets the model under this transform.
		RoleModel.m_pIns.Reset (transform);
	}

	private void OnDisable () {
		//reset model
		transform.localRotation = Quaternion.identity;
	}
}
