// Stand-in for Unity's UI, which can't be had here: with no renderer, what an Image, RawImage or
// Text is given to show is printed.
using System;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        Sprite shown;

        public Sprite sprite
        {
            get => shown;
            set
            {
                shown = value;
                Console.WriteLine("[ui] " + gameObject.name + " image " + value?.texture.name);
            }
        }
    }

    public class RawImage : Component
    {
        Texture2D shown;

        public Texture2D texture
        {
            get => shown;
            set
            {
                shown = value;
                Console.WriteLine("[ui] " + gameObject.name + " image " + value?.name);
            }
        }
    }

    public class Text : Component
    {
        string shown = string.Empty;

        public string text
        {
            get => shown;
            set
            {
                shown = value;
                Console.WriteLine("[ui] " + gameObject.name + " text: " + value);
            }
        }
    }
}
