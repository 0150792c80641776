/*
 * Adds a language setting to the simple game config: changing it invokes OnLanguageTypeChange and
 * saves the enum name under "LanguageType" through LocalInfoLogic.m_pIns, which must already exist
 * when an instance is built.
 */
using GameLogicNew.RoleLogicNew;
using System;
using UnityEngine;

public class GameConfig : SimpleGameConfigBase
{
    LANGUAGE_TYPE languageType;
    public LANGUAGE_TYPE LanguageType
    {
        get
        {
            return languageType;
        }
        private set
        {
            // Setting the same value does nothing, so if the constructor receives the field's
            // default enum value, no event fires and nothing is saved.
            if (languageType != value)
            {
                languageType = value;
                OnLanguageTypeChange.Invoke(value);
                LocalInfoLogic.m_pIns.SetString("LanguageType", value.ToString());
            }
        }
    }


    public System.Action<LANGUAGE_TYPE> OnLanguageTypeChange = new Action<LANGUAGE_TYPE>((LANGUAGE_TYPE _languageType) =>
    {
    });

    public GameConfig(LANGUAGE_TYPE _languageType = LANGUAGE_TYPE.CHINESE, bool _musicState = false, bool _soundState = false,
        bool _tutorialState = false) : base(_musicState, _soundState, _tutorialState)
    {
        LanguageType = _languageType;
    }

    public void SetLanguageType(LANGUAGE_TYPE _lenguageType)
    {
        LanguageType = _lenguageType;
    }
}
