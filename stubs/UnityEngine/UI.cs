// Stand-in for Unity's UI (UnityEngine.UI.Text, UnityEngine.EventSystems.EventSystem): only the
// members the scripts and the example call.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    //タッチイベントはenabledで止める
    public class EventSystem : MonoBehaviour
    {
    }
}
