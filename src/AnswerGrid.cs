/*
 * Supplies one button per trafficlistview entry for a grid view. Entries whose text is the literal
 * string "null" become small blank cells. The rest become larger yellow-text buttons that show
 * their position in a toast when clicked.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Lang;


namespace trafficcdeutsch
{
    public class answergrid : BaseAdapter

    {
        List<trafficlistview> suggestSource;
        Context context;
        selectimage mainActivity;
        public answergrid(List<trafficlistview> suggestSource, Context context)
        {
            this.context = context;
            this.suggestSource = suggestSource;
        }

        public override int Count => suggestSource.Count;


        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Builds a new button on each call and ignores convertView, so no cell state carries over
        /// between positions.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Button button;
            // An entry whose text is "null" gets a smaller text-less cell with no click handler.
            if (suggestSource[position].qtext == "null")
            {
                button = new Button(context);
                // Layout sizes are raw pixels, so on a denser screen this 85 by 85 cell looks
                // physically smaller.
                button.LayoutParameters = new AbsListView.LayoutParams(85, 85);
                button.SetPadding(8, 8, 8, 8);
                button.SetBackgroundColor(Color.DarkGray);

            } else
            {
                button = new Button(context);
                button.LayoutParameters = new AbsListView.LayoutParams(170, 170);
                button.SetPadding(8, 8, 8, 8);
                button.SetBackgroundColor(Color.DarkGray);
                button.SetTextColor(Color.Yellow);
                button.Text = suggestSource[position].qtext;
                // The handler captures position, so each button toasts its own index; for example,
                // the third entry shows "2".
                button.Click += delegate

                {
                    
                    // The toast shows the position this button was built for.
                    Toast.MakeText(context, Convert.ToString(position), ToastLength.Long).Show();

                };
            }     
   
            return button;
        }


    }
}
