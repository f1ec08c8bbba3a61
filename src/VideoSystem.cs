/*
 * Plays one clip at a time by cloning a VideoPlayer from videosprefab onto the main camera: index
 * 0 on wakeup, 1 at quiz start, 2 at quiz end, 3 as reward. Each clip after the first destroys the
 * current clone through Dinst before cloning; isv holds the stage that GameSystem reads and
 * writes.
 */
using UnityEngine;
using UnityEngine.Video;

public class VideoSystem : MonoBehaviour
{
    public VideoPlayer[] videosprefab;
    public VideoPlayer videoinstance;

    public int isv = 1; //動画システム管理用
    /*
     * 0 play
     * 1 wakeup
     * 2 start
     * 3 end
     * 4 game over
    */

    public void Wakeup()
    {
        videoinstance = Instantiate(videosprefab[0]);
        videoinstance.targetCamera = Camera.main;
    }

    public void QuizStart()
    {
        Dinst();
        videoinstance = Instantiate(videosprefab[1]);
        videoinstance.targetCamera = Camera.main;
    }

    public void QuizEnd()
    {
        Dinst();
        videoinstance = Instantiate(videosprefab[2]);
        videoinstance.targetCamera = Camera.main;
    }

    public void Reward()
    {
        Dinst();
        videoinstance = Instantiate(videosprefab[3]);
        videoinstance.targetCamera = Camera.main;
    }

    public void Dinst()
    {
        // Destroys the video's cloned GameObject with its VideoPlayer.
        Destroy(videoinstance.gameObject);
    }

    /// <summary>
    /// Reports on the current clone only; GameSystem polls it to advance once a clip stops.
    /// </summary>
    public bool isplay()
    {
        return videoinstance.isPlaying;
    }
}
