// Stand-in for the Unity engine's part, the host that runs the scripts: its state and a plain frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60;
        /// <summary>The scenes of the build settings, by name; each builds its objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool Quit;
        internal static string next;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<IEnumerator> routines = new List<IEnumerator>();

        internal static IEnumerable<Collider2D> Colliders() =>
            objects.Where(o => o && o.activeSelf).SelectMany(o => o.GetComponents<Collider2D>());

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => routines.Add(routine);
    }
}
