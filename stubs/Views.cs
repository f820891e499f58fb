// Stand-in for Android.Views.View and ViewGroup of Mono.Android. Drawing is the host's: a view
// keeps what the host shows (its size, its tap) and takes padding and colours without drawing them.
using System;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public class View
    {
        public View(Context context)
        {
        }

        public event EventHandler Click;

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public void SetBackgroundColor(Color color)
        {
        }

        /// <summary>
        /// Raises Click, as a tap does; returns whether a handler was there.
        /// </summary>
        public bool PerformClick()
        {
            if (Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        public class LayoutParams
        {
            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        private readonly uint argb;

        public Color(uint argb)
        {
            this.argb = argb;
        }

        public static Color DarkGray => new Color(0xFFA9A9A9);
        public static Color Yellow => new Color(0xFFFFFF00);
    }
}
