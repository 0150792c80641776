/// <summary>
/// 处理Option界面上的逻辑.
/// </summary>




using UnityEngine;

/// <summary>
/// Other code reaches this panel through the static m_pIns field, which Awake sets to the most
/// recently awakened instance.
/// </summary>
public class OptionPanelLogic : MonoBehaviour
{
	public static OptionPanelLogic m_pIns = null;
	#region GAME WIDGET
	public GameObject SystemSettings_Obj;
	public GameObject About_Obj;
	public GameObject AboutEgame_Obj;

	public UILabel nomalAboutVer_Lal;
	public UILabel EGameAboutVer_Lal;
	public GameObject MusicOn;
	public GameObject SoundOn;
	public GameObject TutorialOn;
	public UILabel text_Sound;
	public UILabel text_Music;
	public UILabel text_Tutorial;

	#endregion
	/// <summary>
	/// The toggle handlers switch each label between these two colors, activeColor for an enabled
	/// setting and disActiveColor for a disabled one.
	/// </summary>
	Color activeColor = new Color (19 / 255f, 118 / 255f, 86 / 255f);
	Color disActiveColor = new Color (93 / 255f, 168 / 255f, 176 / 255f);
	/// <summary>
	/// Awake sets the starting label colors without reading GameConfigInfo, so they can disagree
	/// with the stored states until a toggle handler runs.
	/// </summary>
	void Awake ()
	{
		m_pIns = this;
		text_Sound.color = activeColor;
		text_Music.color = activeColor;
		text_Tutorial.color = disActiveColor;
	}

	/// <summary>
	/// Shows the settings page and hides both about pages. Invoke_CloseAout calls this to leave
	/// either about page.
	/// </summary>
	public void SomeInit ()
	{
		SystemSettings_Obj.SetActive (true);
		About_Obj.SetActive (false);
		AboutEgame_Obj.SetActive (false);

	}
	/// <summary>
	/// Shows exactly one about page, picked by pay channel. Egame offline shows the egame page with
	/// "V1.0". Three-net builds "V" plus GetVersionName (for example "2.3" gives "V2.3") and uses
	/// the egame page only when MobileType is 3. Every other channel shows the normal page with
	/// "V1.0".
	/// </summary>
	public void Invoke_About ()
	{
		SystemSettings_Obj.SetActive (false);
		string buildVersion = "V1.0";
		if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_EGAME_OFFLINE) { 
			AboutEgame_Obj.SetActive (true);
			EGameAboutVer_Lal.SetText (buildVersion);
				 
		} else if (PGIAPManager.sharedInstance.payChannel == PAY_CHANNEL.PC_THREENET) {
			// This cast requires payInfo to be a PayThreeNet whenever the channel is PC_THREENET;
			// any other type throws InvalidCastException.
			PayThreeNet info = ((PayThreeNet)PGIAPManager.sharedInstance.payInfo);
			buildVersion = "V" + info.GetVersionName ();
			if (PGIAPManager.sharedInstance.MobileType == 3) {
				AboutEgame_Obj.SetActive (true);
				EGameAboutVer_Lal.SetText (buildVersion);
			} else {
				About_Obj.SetActive (true);
				nomalAboutVer_Lal.SetText (buildVersion);
			}  
		} else {
			About_Obj.SetActive (true);
			nomalAboutVer_Lal.SetText (buildVersion);
		}

		SoundController.m_pIns.PlaySoundByName ("Button");
	}

	public void Invoke_CloseAout ()
	{
		SomeInit ();
		SoundController.m_pIns.PlaySoundByName ("Button");
	}
	/// <summary>
	/// Greys all three labels and leaves the stored settings untouched.
	/// </summary>
	public void Invoke_SetColorFalse ()
	{
		text_Sound.color = disActiveColor;
		text_Music.color = disActiveColor;
		text_Tutorial.color = disActiveColor;
	}

	/// <summary>
	/// Flips the stored music state and recolors the label. The volume and the MusicOn indicator
	/// are left to setMusicState, which runs through the OnMusicStateChange handler that
	/// BindGameConfigSetting assigns.
	/// </summary>
	public void Invoke_EnableMusic ()
	{
		if (GameRunningData.m_pIns.GameConfigInfo.MusicState) {

			text_Music.color = disActiveColor;
			GameRunningData.m_pIns.GameConfigInfo.SetMusicState (false);
		} else {
			text_Music.color = activeColor;
			GameRunningData.m_pIns.GameConfigInfo.SetMusicState (true);
		}
		SoundController.m_pIns.PlaySoundByName ("Button");
	}

	/// <summary>
	/// Works the same way as the music toggle, but for the sound state and its label.
	/// </summary>
	public void Invoke_EnableSound ()
	{
		if (GameRunningData.m_pIns.GameConfigInfo.SoundState) {
			text_Sound.color = disActiveColor;
			GameRunningData.m_pIns.GameConfigInfo.SetSoundState (false);
		} else {
			text_Sound.color = activeColor; 
			GameRunningData.m_pIns.GameConfigInfo.SetSoundState (true);
		}
		SoundController.m_pIns.PlaySoundByName ("Button");
	}

	/// <summary>
	/// Works the same way as the music toggle; the tutorial manager flag and indicator follow
	/// through OnTutorialStateChange.
	/// </summary>
	public void Invoke_EnableTutorial ()
	{
		if (GameRunningData.m_pIns.GameConfigInfo.TutorialState) {
			text_Tutorial.color = disActiveColor;
			GameRunningData.m_pIns.GameConfigInfo.SetTutorialState (false);
		} else { 
			text_Tutorial.color = activeColor;
			GameRunningData.m_pIns.GameConfigInfo.SetTutorialState (true);
		}
		SoundController.m_pIns.PlaySoundByName ("Button");
	}

	/// <summary>
	/// Applies the three current states once, then assigns the change handlers. Because it uses =
	/// rather than +=, binding again replaces the earlier handlers instead of adding to them.
	/// </summary>
	public void BindGameConfigSetting (SimpleGameConfigBase _gameConfigInfo)
	{
		setMusicState (_gameConfigInfo.MusicState);
		setSoundState (_gameConfigInfo.SoundState);
		setTutorialState (_gameConfigInfo.TutorialState);
		_gameConfigInfo.OnMusicStateChange = (bool _musicState) => {
			setMusicState (_musicState); 
		};
		
		_gameConfigInfo.OnSoundStateChange = (bool _soundState) => {
			setSoundState (_soundState);
		};
		
		_gameConfigInfo.OnTutorialStateChange = (bool _tutorialState) => {
			 
			setTutorialState (_tutorialState);
		};

	}

	/// <summary>
	/// Music on sets the music volume to 0.35; off sets it to 0.
	/// </summary>
	void setMusicState (bool _musicState)
	{
		AudioManager.m_pIns.UpdateMusicVolume (_musicState ? 0.35f : 0);
		MusicOn.SetActive (_musicState);
	}

	void setSoundState (bool _soundState)
	{
		// Sound on sets the sound volume to full (1); off mutes it (0).
		AudioManager.m_pIns.UpdateSoundVolume (_soundState ? 1f : 0);
		SoundOn.SetActive (_soundState); 
	}

	void setTutorialState (bool _tutorialState)
	{
		// Turning the tutorial off here disables TutorialManager, as well as hiding its on
		// indicator.
		TutorialManager.m_pIns.m_Enable = _tutorialState;
		TutorialOn.SetActive (_tutorialState);
	}
}
