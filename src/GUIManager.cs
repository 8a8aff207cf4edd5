using UnityEngine;

namespace Evbetro
{
    /// <summary>
    /// The panels shared by the screens.
    /// </summary>
    public class GUIManager : MonoBehaviour
    {
        public GameObject PanelConferma;
    }
}
