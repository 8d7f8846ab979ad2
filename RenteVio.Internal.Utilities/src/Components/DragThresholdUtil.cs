/*
 * Sets the current event system's drag threshold, at startup, to a tenth of screen DPI.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace RenteVio.Internal.Utilities.Components
{
    public class DragThresholdUtil : MonoBehaviour
    {
        void Start()
        {
            EventSystem.current.pixelDragThreshold = (int)(Screen.dpi * 0.1f);    
        }
    }
}
