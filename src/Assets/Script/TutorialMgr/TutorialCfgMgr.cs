/*
 * Tutorial progress states and tutorial message codes, both counting up from zero.
 */
using UnityEngine;

public enum TUTORIAL_STATE : int
{
    DISACTIVE = 0,
    /// <summary>
    /// Alias for zero; PREPARE is therefore 1.
    /// </summary>
    NONE = DISACTIVE,
    PREPARE,
    DOING,
    FAILD,
    FINISH
}

public enum TUTORIAL_MESSAGE : int
{
    SHOW_TIP_UP = 0,
    SHOW_TIP_LEFT,
    SHOW_TIP_RIGHT,
    HERO_DIE,
    DEATH_DIE
}
