// Stands in for the Unity engine: the event system holds only the drag threshold; the host sets current.
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        public int pixelDragThreshold { get; set; }
    }
}
