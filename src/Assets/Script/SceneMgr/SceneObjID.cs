using UnityEngine;

/// <summary>
/// IDs start at 1 and no member is 0, so default(SceneObj_ID) names no object.
/// </summary>
public enum SceneObj_ID
{
    //buildings
    BUILDING_1 = 1,
    BUILDING_2 = 2,

    //trees
    TREE_LARGE_1 = 3,
    TREE_LARGE_2 = 4,
    TREE_LARGE_3 = 5,

    //stones
    STONE_SMALL_1 = 6,
    STONE_MIDDLE_1 = 7,
    STONE_LARGE_1 = 8,
    STONE_LARGE_2 = 9,

    //Torch
    TORCH_SMALL_1 = 10,
    TORCH_MIDDLE_1 = 11,

    //bird
    BIRD_1 = 12,

    //Crystal
    CRYSTAL_1 = 13,

    //playground (SceneObjManager has none of them)
    PIRATE_BOAT = 14,
    MOUNTAINS = 15,
    CARROUSEL = 16,
    BALLOON = 17,
    JUMPING_CASTLE = 18,
    FERRIS_WHEEL = 19
}
