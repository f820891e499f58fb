// Stand-in for Android.Widget of Mono.Android: BaseAdapter, Button, GridView, AbsListView and Toast.
// A toast prints its text on the console, where the host shows it.
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class Button : View
    {
        public Button(Context context) : base(context)
        {
        }

        public string Text { get; set; }

        public void SetTextColor(Color color)
        {
        }
    }

    public abstract class AbsListView : ViewGroup
    {
        protected AbsListView(Context context) : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context)
        {
        }

        public BaseAdapter Adapter { get; set; }
    }

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        private readonly string text;

        private Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// This stub ignores the context and the duration, which in Android decide where and how
        /// long the toast shows.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            Console.WriteLine("Toast: " + text);
        }
    }
}
