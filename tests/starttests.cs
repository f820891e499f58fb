/*
 * Starts the app as the host does: it finds by reflection the single type marked MainLauncher,
 * runs PerformCreate and inspects the grid set as content. Console output captured during creation
 * shows the interstitial was shown. The second test drives AdWrapper1 and AdListener1 against the
 * ads stub.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Gms.Ads;
using Android.Widget;
using Xunit;

namespace trafficcdeutsch.tests
{
    public class starttests : freshfolder
    {
        [Fact]
        public void StartShowsOneCellPerShippedQuestionAndTheAd()
        {
            Type start = typeof(selectimage).Assembly.GetTypes()
                .Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Activity activity = (Activity)Activator.CreateInstance(start);
            // The stub loads at once and the AdLoaded handler calls Show inside OnCreate, so
            // opened and closed print before PerformCreate returns.
            string output = printed(() => activity.PerformCreate(null));

            GridView grid = (GridView)activity.ContentView;
            Assert.Equal(8, grid.Adapter.Count);
            Button first = (Button)grid.Adapter.GetView(0, null, grid);
            Assert.Equal("Wer hat an einer Kreuzung ohne Verkehrszeichen Vorfahrt?", first.Text);
            Assert.Contains("opened", output);
            Assert.Contains("closed", output);
        }

        [Fact]
        public void AdWrapperLoadsTheUnitAndTheListenerRaisesEachEvent()
        {
            InterstitialAd ad = AdWrapper1.ConstructFullPageAdd(new selectimage(), "unit-id");
            Assert.Equal("unit-id", ad.AdUnitId);
            List<string> raised = new List<string>();
            AdListener1 listener = new AdListener1();
            listener.AdLoaded += () => raised.Add("loaded");
            listener.AdOpened += () => raised.Add("opened");
            listener.AdClosed += () => raised.Add("closed");
            ad.AdListener = listener;

            // CustomBuild hands back the same ad, and loaded is raised before it returns.
            Assert.Same(ad, ad.CustomBuild());
            Assert.Equal(new[] { "loaded" }, raised);
            ad.Show();
            Assert.Equal(new[] { "loaded", "opened", "closed" }, raised);

            // With no subscriber each event is skipped.
            ad.AdListener = new AdListener1();
            ad.CustomBuild().Show();
        }
    }
}
