using Android.App;
using Android.Gms.Ads;
using Android.OS;
using Android.Widget;

namespace trafficcdeutsch
{
    /// <summary>
    /// The start: shows the questions as a grid of buttons and a full-page ad once it has loaded.
    /// </summary>
    [Activity(Label = "trafficcdeutsch", MainLauncher = true)]
    public class selectimage : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            DbHelper db = new DbHelper(this);
            GridView grid = new GridView(this);
            grid.Adapter = new answergrid(db.GetQuestion(), this);
            SetContentView(grid);

            // Google's public test unit id for interstitials.
            InterstitialAd ad = AdWrapper1.ConstructFullPageAdd(this, "ca-app-pub-3940256099942544/1033173712");
            AdListener1 listener = new AdListener1();
            listener.AdLoaded += () => ad.Show();
            ad.AdListener = listener;
            ad.CustomBuild();
        }
    }
}
