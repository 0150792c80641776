/*
 * Keeps a count for each study item type, seeded from saved values and written back through
 * LocalInfoLogic on each change. The constructor reads one saved integer for each StudyItemType
 * name, defaulting to 0. UseItem refuses when the count is too low, and AddItem keeps existing
 * counts at or below MaxCount.
 */
using System.Collections.Generic;
using System;

public class StudyItemMap
{
    private IDictionary<StudyItemType, int> studyItemCountMap;

    public readonly static int MaxCount = 999;

    public StudyItemMap()
    {
        studyItemCountMap = new Dictionary<StudyItemType, int>();
        loadLocalItemCountInfo();
    }

    private void loadLocalItemCountInfo()
    {
        string[] itemNames = Enum.GetNames(typeof(StudyItemType));

        for (int i = 0; i < itemNames.Length; i++)
        {
            StudyItemType studyItemType = itemNames[i].Convert2EnumType<StudyItemType>();
            studyItemCountMap.Add(studyItemType, LocalInfoLogic.m_pIns.GetInt(itemNames[i], 0));
        }
    }

    public int GetItemCount(StudyItemType _studyItemType)
    {
        return studyItemCountMap.GetValueByKey(_studyItemType);
    }

    public bool UseItem(StudyItemType _studyItemType, int _countUse = 1)
    {
        // With 3 stored, UseItem(type, 2) leaves 1 and saves it, while UseItem(type, 5) logs an
        // error and returns false.
        if (GetItemCount(_studyItemType) >= _countUse)
        {
            studyItemCountMap[_studyItemType] -= _countUse;
            LocalInfoLogic.m_pIns.SetInt(_studyItemType.ToString(), studyItemCountMap[_studyItemType]);
            return true;
        }
        else { MyDebug.LogError("Study Item " + _studyItemType.ToString() + " Not Enough!!"); }
        return false;
    }

    public bool AddItem(StudyItemType _studyItemType, int _itemCount = 1, bool _forceGet = true)
    {
        if (studyItemCountMap.ContainsKey(_studyItemType))
        {
            // With 995 stored, adding 3 gives 998. Adding 10 would pass 999, so with _forceGet the
            // count is set to exactly MaxCount and the call still returns true. Without _forceGet
            // it logs an error and returns false.
            if (studyItemCountMap[_studyItemType] + _itemCount <= MaxCount)
            {
                studyItemCountMap[_studyItemType] += _itemCount;
                LocalInfoLogic.m_pIns.SetInt(_studyItemType.ToString(), studyItemCountMap[_studyItemType]);
                return true;
            }
            else if (_forceGet)
            {
                studyItemCountMap[_studyItemType] = MaxCount;
                LocalInfoLogic.m_pIns.SetInt(_studyItemType.ToString(), MaxCount);
                return true;
            }
            else { MyDebug.LogError("Cur Study Item of This Type Has Been Max Count!!"); }
        }
        else { studyItemCountMap.Add(_studyItemType, _itemCount); return true; }
        return false;
    }
}
