// Stand-in for Unity's UnityEngine.Video.VideoPlayer: a clip of frameCount frames that the host
// moves on one frame at a time; nothing is rendered.
namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public Camera targetCamera;
        public long frame;
        public ulong frameCount;

        //作られた時から最後のフレームまで再生中
        public bool isPlaying
        {
            get { return frame < (long)frameCount; }
        }
    }
}
