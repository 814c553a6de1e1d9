// Stand-in for part of the Unity engine and its packages (UnityEngine.UI, TMPro,
// UnityEngine.Video, Unity.VisualScripting), not Unity itself: the members the scripts call.
using System;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        private float current, maximum = 1;

        public float maxValue
        {
            get => maximum;
            set { maximum = value; this.value = current; }
        }

        public float value
        {
            get => current;
            set => current = Math.Max(0, Math.Min(value, maximum));
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text = "";
    }

    public class TMP_Dropdown : Component
    {
        public int value { get; set; }
    }
}

namespace UnityEngine.Video
{
    /// <summary>
    /// Plays for length seconds from the load of its scene.
    /// </summary>
    public class VideoPlayer : Component
    {
        public double length;
        private readonly float loadTime = Time.time;
        public bool isPlaying => Time.time - loadTime < length;
    }
}

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        public static GameObject GameObject(this Component component) => component.gameObject;
    }
}
