/*
 * Loads the question resource at wake and splits it into lines read in threes: in each group the
 * second line is the question, the third its correct answer, the first unused; integer division
 * drops a trailing incomplete group.
 */
using UnityEngine;

public class Questions : MonoBehaviour
{
    public struct Question
    {
        public string questiontext;
        public string correcttext;
    }

    TextAsset textasset;
    string[] splittext;
    [SerializeField]
    public int Qnum;
    public Question[] questions;

    void Awake()
    {
        textasset = Resources.Load("question") as TextAsset;
        splittext = textasset.text.Split('\n'); // 改行文字で分割

        Qnum = splittext.Length / 3;

        questions = new Question[Qnum];

        for (int i = 0; i < Qnum; i++)
        {
            questions[i].questiontext = splittext[i * 3 + 1]; // split配列からの入力　
            questions[i].correcttext = splittext[i * 3 + 2]; // split配列からの入力　
        }
    }

    public string GetQuestionText(int i)
    {
        return questions[i].questiontext;
    }

    public string GetCorrectText(int i)
    {
        return questions[i].correcttext;
    }
}
