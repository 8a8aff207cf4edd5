using Evbetro;
using System.IO;
using UnityEngine;

namespace Dalsavex.Utility
{
    /// <summary>
    /// Sets the local folder, with a trailing separator.
    /// </summary>
    public static class SystemInit
    {
        public static void Initialize()
        {
            Globals.LocalFolder = Application.persistentDataPath + Path.DirectorySeparatorChar;
        }
    }
}
