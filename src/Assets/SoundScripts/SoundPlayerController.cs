/*
 * Plays per-hero voice clips, one AudioSource per hero type, and fades out the previous hero's
 * clip when another hero's clip starts. PlayerSoundState records each source and whether, and how
 * fast, it is fading. Start maps HeroTypeNameArr entries to this GameObject's AudioSources by
 * index; PlaySoundByName and FadeSoundByType mark states, and Update lowers the volume of fading
 * sources only while the character or main panel is shown, with fadingCount letting it skip the
 * work when nothing fades.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSoundState
{
    public AudioSource audioSource;
    public bool isFading;
    /// <summary>
    /// Volume lost per second while fading.
    /// </summary>
    public float fadingSpeed;
}

public class SoundPlayerController : MonoBehaviour {

    // 单例
    public static SoundPlayerController m_pIns = null;

    private Dictionary<string, PlayerSoundState> playerSoundStates;
    private int fadingCount = 0; // 正在渐变音效的个数

    private string currentPlayerSoundType = string.Empty; // 当前播放的音效

	void Awake () {
        m_pIns = this;
	}
	
	// Use this for initialization
	void Start () {
        AudioSource[] audioSources = gameObject.GetComponents<AudioSource>();
        // Needs at least one AudioSource per hero type; otherwise only an error is logged and
        // playerSoundStates stays null.
        if (CharacterPanelLogic.HeroTypeNameArr.Length <= audioSources.Length)
        {
            playerSoundStates = new Dictionary<string, PlayerSoundState>();
            for (int i = 0; i < CharacterPanelLogic.HeroTypeNameArr.Length; ++i)
            {
                PlayerSoundState playerSoundState = new PlayerSoundState();
                playerSoundState.audioSource = audioSources[i];
                playerSoundState.isFading = false;
                playerSoundStates.Add(CharacterPanelLogic.HeroTypeNameArr[i], playerSoundState);
                playerSoundState = null;
            }
        }
        else
        {
            Debug.LogError(">>>>>>>>>>>>>>>>>>>Player's audio source less " + CharacterPanelLogic.HeroTypeNameArr.Length + "\t" + audioSources.Length);
        }
	}

    /// <summary>
    /// 播放职业音效
    /// </summary>
    /// <param name="_heroType">职业类型</param>
    /// <param name="_soundName">音效类型</param>
    public void PlaySoundByName(string _heroType, string _soundName)
    {
        // The clip name is the hero type followed by the sound name; with no such clip nothing
        // plays and no fade starts.
        AudioClip _clip = SoundController.m_pIns.GetSoundClipByName(_heroType + _soundName);
        if (null == _clip)
        {
            return;
        }

        // The Dictionary indexer throws for a hero type that was not registered in Start.
        PlayerSoundState playerSoundState = playerSoundStates[_heroType];
        if (playerSoundState != null && playerSoundState.audioSource != null)
        {
            if (AudioManager.m_pIns != null)
            {
                // Resetting the volume undoes any earlier fade, which may have left the source at
                // or below zero.
                playerSoundState.audioSource.volume = AudioManager.m_pIns.m_SoundVolume;
            }
            // Cancelling a running fade keeps fadingCount in step with the states marked as
            // fading.
            if (playerSoundState.isFading)
            {
                playerSoundState.isFading = false;
                --fadingCount;
            }
            playerSoundState.audioSource.Stop();
            playerSoundState.audioSource.clip = _clip;
            playerSoundState.audioSource.Play();

            // 处理
            if (currentPlayerSoundType != string.Empty && _heroType != currentPlayerSoundType)
            {
                FadeSoundByType(currentPlayerSoundType);
            }
            currentPlayerSoundType = _heroType;
        }
        else
        {
            Debug.LogError("PlaySoundByName>>>>>>>>>>>>>>>>>>>PlayerSoundState is null! ");
        }
    }

    /// <summary>
    /// 淡出指定的音效
    /// </summary>
    /// <param name="_heroType">职业类型</param>
    public void FadeSoundByType(string _heroType = "")
    {
        // An empty argument fades the current hero.
        if (_heroType == string.Empty)
        {
            _heroType = currentPlayerSoundType;
        }

        PlayerSoundState playerSoundState = playerSoundStates[_heroType];
        if (playerSoundState != null && playerSoundState.audioSource != null)
        {
            playerSoundState.isFading = true;
            // At speed 1, a source at volume 0.8 reaches 0 after 0.8 seconds of Update.
            playerSoundState.fadingSpeed = 1f;
            // Calling this twice on one type counts it twice while its fade ending subtracts once,
            // which is why Update resets the count when nothing is fading.
            ++fadingCount;
        }
        else
        {
            Debug.LogError("FadeSoundByType>>>>>>>>>>>>>>>>>>>PlayerSoundState is null! ");
        }
    }

    // Update is called once per frame
	void Update () {
        if (fadingCount > 0)
        {
            // 确保在 选人界面和 主界面才执行
            if (UILogic.m_pIns.CurPanelName == PANEL_NAME.CHARACTER_PANEL || UILogic.m_pIns.CurPanelName == PANEL_NAME.MAIN_PANEL)
            {
                int isNoFading = 0;
                for (int i = 0, count = CharacterPanelLogic.HeroTypeNameArr.Length; i < count; ++i)
                {
                    PlayerSoundState playerSoundState = playerSoundStates[CharacterPanelLogic.HeroTypeNameArr[i]];
                    if (playerSoundState != null && playerSoundState.audioSource != null && playerSoundState.isFading)
                    {
                        playerSoundState.audioSource.volume -= playerSoundState.fadingSpeed * Time.deltaTime;
                        // A fade ends at zero volume, but the source is not stopped and keeps
                        // playing silently.
                        if (playerSoundState.audioSource.volume <= 0f)
                        {
                            playerSoundState.isFading = false;
                            --fadingCount;
                        }
                    }
                    else
                    {
                        ++isNoFading;
                    }
                }
                // 全部都灭音了
                if (isNoFading == CharacterPanelLogic.HeroTypeNameArr.Length)
                {
                    // No state is fading, so the count is forced to 0 and Update stops scanning.
                    fadingCount = 0;
                }
            }

        }
	
	}
}
