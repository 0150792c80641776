/*
 * Reads the question bank from the XML/Questions text resource once, in the constructor, and keeps
 * it as a QuestionSetting plus a dictionary of questions keyed by their ID. RandomQuestions then
 * draws rounds of distinct questions from that dictionary, so it relies on construction having
 * filled it.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System;

public class QuestionConfig
{
    public QuestionConfig()
    {
        loadXmlInfo();
    }

    public QuestionSetting QSetting { get; private set; }
    public IDictionary<int,Question> QuestionDic { get; private set; }
    private void loadXmlInfo()
    {
        TextAsset text = Resources.Load("XML/Questions") as TextAsset;
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text.text);

        XmlElement quesSettings = doc.SelectSingleNode("Questions") as XmlElement;
        QSetting = new QuestionSetting(quesSettings.GetAttributeValue("DailyTimes","3"),
                                        quesSettings.GetAttributeValue("CountsEachTime","5"),
                                        quesSettings.GetAttributeValue("GemsForEachReset","1"),
                                        quesSettings.GetAttributeValue("MaxResetCounts","10"),
                                        quesSettings.GetAttributeValue("Version","1.0.0"));

        QuestionDic = new Dictionary<int, Question>();
        XmlNodeList questionNodeList = quesSettings.SelectNodes("Question");
        foreach (XmlNode questionNode in questionNodeList)
        {
            XmlElement questionEle = questionNode as XmlElement;
            // Four option slots are pre-filled with empty strings so each Option element can be
            // written into the slot named by its Index attribute in any order; an index outside 0
            // to 3 throws, and slots with no Option element stay empty.
            IList<string> optionList = new List<string>();
            for (int i = 0; i < 4; i++)
                optionList.Add(string.Empty);

            XmlNodeList optionNodeList = questionEle.SelectNodes("Option");
            foreach (XmlNode optionNode in optionNodeList)
            {
                XmlElement optionEle = optionNode as XmlElement;
                optionList[int.Parse(optionEle.GetAttributeValue("Index", string.Empty))] = optionEle.GetAttributeValue("Content", string.Empty);
            }
            Question question = new Question(questionEle.GetAttributeValue("ID", string.Empty), questionEle.GetAttributeValue("Content", string.Empty), questionEle.GetAttributeValue("Answer", string.Empty), optionList);
            // Add throws on a repeated question ID, so IDs must be unique in the XML.
            QuestionDic.Add(question.QID, question);
        }
        Resources.UnloadAsset(text);
    }

    /// <summary>
    /// Returns _turn lists of _count questions each; within one list no ID repeats, but the same
    /// question can appear in different lists. _count must not exceed the number of loaded
    /// questions, because a repeated draw is retried until _count distinct keys have been found.
    /// </summary>
    public IList<IList<Question>> RandomQuestions(int _turn,int _count)
    {
        IList<IList<Question>> _rec = new List<IList<Question>>();
        for (int turnIndex = 0; turnIndex < _turn; turnIndex++)
        {
            IList<Question> quesList = new List<Question>();
            IList<int> questionRandomedIDList = new List<int>();
            for (int quesIndex = 0; quesIndex < _count; quesIndex++)
            {
                int randedKey = QuestionDic.RandKey();
                if (questionRandomedIDList.Contains(randedKey))
                {
                    // Stepping the index back keeps a duplicate draw from counting, e.g. drawing
                    // 7, 3, 7 fills only two slots and the loop draws again.
                    quesIndex--;
                    continue;
                }
                questionRandomedIDList.Add(randedKey);
                quesList.Add(QuestionDic[randedKey]);
            }
            _rec.Add(quesList);
        }
        return _rec;
    }
}
