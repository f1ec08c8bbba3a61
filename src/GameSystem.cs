/*
 * Runs a touch quiz in two nested state machines, stepped each FixedUpdate. The outer one is the
 * VideoSystem stage isv: wakeup clip, quiz-start clip, the quiz itself, the ending clip, then
 * quit. During the quiz, status moves from QUESTION (fill buttons, show them, enable input) to
 * STAY, where a button's SendMessage call to DecCorrect sets CORRECT or WRONG. A correct answer
 * adds a point, disables input and plays the reward clip in STAYVIDEO. Either answer then goes
 * through clearcheck back to QUESTION, or to CLEAR, which hands control to the ending clip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Video;
using System;

public class GameSystem : MonoBehaviour
{
    public enum Status
    {
        STAY,     //状態無し
        QUESTION, //問題回答受付
        CORRECT,  //正解
        WRONG,    //不正解
        CLEAR,     //クリア
        STAYVIDEO, //動画再生中
    }
    /// <summary>
    /// While it is STAY, statuscheck does nothing and the game waits for DecCorrect to change it.
    /// </summary>
    Status status;

    [SerializeField]
    Text centertext;            //中央のテキスト
    Questions question;         //問題スクリプト
    public Text[] buttons;     //ゲーム中に表示するテキストボタン
    [SerializeField]
    string correctvalue;        //今回の正解データ
    [SerializeField]
    int point;                  //点数
    public int clearpoint;      //クリアまでに必要なポイント

    [SerializeField]
    public EventSystem uievent; //タッチイベントシステム

    public VideoSystem videos;

    public GameObject BAnimCtrl;//アニメーション
    public GameObject TAnimCtrl;
    /// <summary>
    /// Makes each stage start its clip once: it is set when the clip is created and cleared when
    /// the stage advances.
    /// </summary>
    bool vstart = false;//ビデオを再生したかの単発スイッチ

    public GameObject Bimage;   //下の画像

    void Start()
    {
        question = GetComponent<Questions>();
        videos = GetComponent<VideoSystem>();
        
        //下の画像も最初は表示しない
        Bimage.SetActive(false);
        
        //statusを問題表示ステートに
        status = Status.QUESTION;
        clearpoint = 4;
    }

    //毎フレームステータスをチェックして分岐させる
    void FixedUpdate()
    {
        // isv starts at 1 in VideoSystem, so the wakeup clip plays before any question; stage 4
        // matches no case, leaving FixedUpdate with nothing to do.
        switch (videos.isv)
        {
            //ゲーム時
            case 0:
                statuscheck();
                break;
            //ビデオ再生
            case 1: //起動時
                if (!vstart)
                {
                    videos.Wakeup();
                    vstart = true;
                }
                if (!videos.isplay())
                {
                    // Wakeup's clone is not destroyed here; QuizStart destroys it before cloning
                    // the next clip.
                    videos.isv = 2;
                    vstart = false;
                }
                break;
            case 2: //クイズスタート
                if (!vstart)
                {
                    videos.QuizStart();
                    vstart = true;
                }
                if (!videos.isplay())
                {
                    videos.Dinst();
                    videos.isv = 0;
                    vstart = false;
                }
                break;

            case 3:
                if (!vstart)
                {
                    videos.QuizEnd();
                    vstart = true;
                }
                if (!videos.isplay())
                {
                    videos.Dinst();
                    videos.isv = 4; //フリーズ
                    GameClear();
                }
                break;
        }
    }

    void statuscheck()
    {
        switch (status)
        {
            case Status.STAY:
                break;

            //動画再生
            case Status.STAYVIDEO:
                // Polls the reward clip started by CorrectAnswer; until it stops, status stays
                // STAYVIDEO.
                if (!videos.isplay())
                {
                    Bimage.SetActive(true);
                    clearcheck();
                }
                break;

            //正解
            case Status.CORRECT:
                //下の画像は隠しておく
                Bimage.SetActive(false);
                //正解であればビデオを再生してから正解時の処理，ビデオを再生している間は待機
                CorrectAnswer();
                status = Status.STAYVIDEO;
                break;


            //不正解
            case Status.WRONG:
                // A wrong answer disables input, then goes to the next question without a video.
                WrongAnswer();
                // clearcheck decides between QUESTION and CLEAR from point, which a wrong answer
                // leaves unchanged.
                clearcheck();
                break;

            //問題を更新してやってみる（画像終了後）
            case Status.QUESTION:
                //-----最初から-----
                //ボタンのテキストを一旦クリア
                updatequestion(buttons.Length, buttons);
                //ボタンのアニメーションを出現に
                TAnimCtrl.GetComponent<Objectanime>().inwindow();
                BAnimCtrl.GetComponent<Objectanime>().inwindow();

                Bimage.SetActive(true);

                //タッチイベント復活
                EventEnabled(uievent);

                // STAY runs nothing, so this branch executes once per question; the next change
                // comes from a click.
                status = Status.STAY;
                break;

            case Status.CLEAR:
                // Hands over to the ending clip; FixedUpdate stops calling statuscheck because isv
                // is no longer 0.
                videos.isv = 3;
                Bimage.SetActive(false);
                break;
        }
    }

    void CorrectAnswer()
    {
        //正解したら加点する
        PointCount();
        //ボタンのタッチイベント消して二重回答できないように…
        EventDisabled(uievent);
        //アニメーション消す
        BAnimCtrl.GetComponent<Objectanime>().outwindow();
        TAnimCtrl.GetComponent<Objectanime>().outwindow();
        videos.Reward();

    }

    void WrongAnswer()
    {
        //ボタンのタッチイベント消して二重回答できないように…
        EventDisabled(uievent);
    }

    void GameClear()
    {
        Application.Quit();
    }


    //---------------------以下はロジック---------------------

    //ボタンにランダムで正解文を入れる
    void updatequestion(int bnum, Text[] buttons)
    {
        // Every button except the correct one must get a distinct wrong answer, so the questions
        // must have at least bnum distinct answers or the loop below never ends.
        int left = bnum;
        int c, d;
        //初期化
        for (int i = 0; i < bnum; i++)
        {
            buttons[i].text = string.Empty;
        }
        //正解ボタンの場所を決定し格納
        c = UnityEngine.Random.Range(0, bnum);

        //全体の設問（アンケート項目）の場所を決定
        d = UnityEngine.Random.Range(0, question.Qnum);

        //設問の表示と文字の設定
        centertext.text = question.GetQuestionText(d);
        buttons[c].text = question.GetCorrectText(d);

        //判定用の変数に正解の文字列を保存
        correctvalue = question.GetCorrectText(d);

        // The correct button is already filled, so only the others remain: with 4 buttons, 3 more
        // wrong answers are placed.
        left -= 1;
        while (0 < left)
        {
            // Picks buttons at random and retries on ones already filled, so each empty button
            // gets exactly one text.
            int e = UnityEngine.Random.Range(0, bnum);
            if (buttons[e].text == string.Empty)
            {
                int value = UnityEngine.Random.Range(0, question.Qnum);
                // A text already on a button (the correct one included) is not shown twice.
                if (value != d && !Array.Exists(buttons, b => b.text == question.GetCorrectText(value)))
                {
                    buttons[e].text = question.GetCorrectText(value);
                    left -= 1;
                }
            }
        }
    }


    //ゲームクリアチェック
    void clearcheck()
    {
        // clearpoint correct answers clear the game.
        if (point >= clearpoint)
        {
            //アニメーション消去
            BAnimCtrl.GetComponent<Objectanime>().outwindow();
            TAnimCtrl.GetComponent<Objectanime>().outwindow();

            status = Status.CLEAR;
        }
        //クリアしていなければ通常通り
        else
        {
            status = Status.QUESTION;
        }
    }



    //---------------------以下は機能---------------------

    void PointCount()
    {
        point++;
    }


    //答え合わせ
    void DecCorrect(string value)
    {
        // Called by name from MyButton through SendMessage, which reaches this private method; the
        // clicked label's text decides the next state.
        if (value == correctvalue)
        {
            status = Status.CORRECT;
        }
        else
        {
            status = Status.WRONG;
        }
    }

    void EventDisabled(EventSystem eve)
    {
        // Disabling the EventSystem stops UI clicks until EventEnabled runs in the QUESTION step.
        eve.enabled = false;
    }

    void EventEnabled(EventSystem eve)
    {
        eve.enabled = true;
    }
}
