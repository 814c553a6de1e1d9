// Stand-in for part of the Unity engine (UnityEngine.SceneManagement), not Unity itself. Scenes are
// not files here: the start registers a builder for each build index.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        private static Scene activeScene;

        public static void Register(int buildIndex, Action build) => builders[buildIndex] = build;

        public static Scene GetActiveScene() => activeScene;

        public static void LoadScene(int buildIndex)
        {
            foreach (GameObject go in Engine.objects.ToArray()) Object.Destroy(go);
            activeScene = new Scene { buildIndex = buildIndex };
            builders[buildIndex]();
        }
    }
}
