// The host's part of Unity for the quiz: builds the scene in code and runs its frames.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Stands in for the Unity scene and player loop: objects made through add receive each message
/// that send broadcasts, in the order they were added.
/// </summary>
public class Scene
{
    List<GameObject> objects = new List<GameObject>();
    public GameObject game;
    public VideoSystem videos;
    public Text centertext;
    public MyButton[] buttons = new MyButton[4];
    public EventSystem uievent;
    public Animator top;
    public Animator bottom;
    public GameObject image;
    public bool quit;

    public Scene()
    {
        // Any Application.Quit call sets quit, which ends both the console loop and the tests'
        // play.
        Application.quitting += () => quit = true;
        game = add("Game");
        game.AddComponent<Questions>();
        videos = game.AddComponent<VideoSystem>();
        GameSystem system = game.AddComponent<GameSystem>();
        //privateのSerializeFieldはシーン読み込みと同じくリフレクションで設定
        centertext = add("CenterText").AddComponent<Text>();
        typeof(GameSystem).GetField("centertext", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(system, centertext);
        system.buttons = new Text[buttons.Length];
        for (int i = 0; i < buttons.Length; i++)
        {
            GameObject button = add("Button" + (i + 1));
            system.buttons[i] = button.AddComponent<Text>();
            buttons[i] = button.AddComponent<MyButton>();
            buttons[i].valuename = system.buttons[i];
            buttons[i].system = game;
        }
        system.uievent = uievent = add("EventSystem").AddComponent<EventSystem>();
        system.TAnimCtrl = panel("TopPanel", out top);
        system.BAnimCtrl = panel("BottomPanel", out bottom);
        system.Bimage = image = add("LowerImage");
        //VideoSystemの順：オープニング，クイズスタート，エンディング，ご褒美
        videos.videosprefab = new[] { video("intro"), video("quizstart"), video("ending"), video("reward") };
        // Awake reaches every listed object before any of them gets Start, as in Unity, so a Start
        // may use what another object's Awake set.
        send("Awake");
        send("Start");
    }

    GameObject add(string name)
    {
        GameObject obj = new GameObject(name);
        objects.Add(obj);
        return obj;
    }

    GameObject panel(string name, out Animator animator)
    {
        GameObject obj = add(name);
        animator = obj.AddComponent<Animator>();
        obj.AddComponent<Objectanime>();
        return obj;
    }

    //プレハブはシーンに入れない
    VideoPlayer video(string name)
    {
        VideoPlayer player = new GameObject(name).AddComponent<VideoPlayer>();
        // With frameCount 3, isPlaying holds while frame is 0, 1 or 2, so a clip whose frame
        // starts at 0 lasts through three calls of step.
        player.frameCount = 3;
        return player;
    }

    void send(string method)
    {
        foreach (GameObject obj in objects)
        {
            obj.SendMessage(method);
        }
    }

    //1フレーム進める，始まった動画の名前を返す
    public string step()
    {
        // The instance is read before and after FixedUpdate; if it changed, a video was started
        // during this frame, and its name, such as intro(Clone), is returned.
        VideoPlayer shown = videos.videoinstance;
        send("FixedUpdate");
        VideoPlayer now = videos.videoinstance;
        // Only the current instance advances, one frame per step and after the scripts have run;
        // videoinstance must already be set here or this line throws.
        now.frame++;
        return now != shown ? now.name : null;
    }

    //入力受付中の問題があるか
    public bool asking()
    {
        // A question counts as open only while the EventSystem is enabled and LowerImage is
        // active; with either off, callers just keep stepping.
        return uievent.enabled && image.activeSelf;
    }
}
