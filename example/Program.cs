// The host's part, which Android does on a phone: it launches the app's MainLauncher activity,
// shows its grid as text and taps the positions given on the command line.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;

Type start = Assembly.Load("trafficcdeutsch").GetTypes()
    .Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
Console.WriteLine("Starting " + start.GetCustomAttribute<ActivityAttribute>().Label);
Activity activity = (Activity)Activator.CreateInstance(start);
activity.PerformCreate(null);

GridView grid = (GridView)activity.ContentView;
View[] cells = new View[grid.Adapter.Count];
for (int position = 0; position < cells.Length; position++)
{
    cells[position] = grid.Adapter.GetView(position, null, grid);
    Button button = (Button)cells[position];
    ViewGroup.LayoutParams size = button.LayoutParameters;
    Console.WriteLine($"[{position}] {size.Width}x{size.Height} " + (button.Text ?? "(blank)"));
}

foreach (string arg in args)
{
    Console.WriteLine("Tap " + arg);
    cells[int.Parse(arg)].PerformClick();
}
