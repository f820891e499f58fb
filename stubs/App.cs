// Stand-in for Android.App.Activity, ActivityAttribute and Android.OS.Bundle of Mono.Android.
// The Android OS is the host: it calls PerformCreate and draws ContentView.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>
        /// The view given to SetContentView, which the host draws.
        /// </summary>
        public View ContentView { get; private set; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// The host's call when it starts the activity.
        /// </summary>
        public void PerformCreate(Android.OS.Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        public void SetContentView(View view)
        {
            ContentView = view;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}
