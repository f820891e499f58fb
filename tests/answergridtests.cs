/*
 * Checks answergrid cell by cell against three entries: an entry's text becomes its button's text,
 * a "null" text gives a blank button of half width with no tap handler, and a tap prints a toast
 * holding the cell's position. It also checks that a recycled convertView doesn't replace the
 * entry's own text or tap.
 */
using System.Collections.Generic;
using Android.Widget;
using Xunit;

namespace trafficcdeutsch.tests
{
    public class answergridtests
    {
        [Fact]
        public void EachCellShowsItsOwnEntryAndANullEntryIsBlank()
        {
            selectimage activity = new selectimage();
            List<trafficlistview> questions = new List<trafficlistview>
            {
                new trafficlistview("Wer hat Vorfahrt?", "", 1, "", 0, 0, 1),
                new trafficlistview("null", "", 2, "", 0, 0, 0),
                new trafficlistview("Wie schnell innerorts?", "", 3, "", 0, 0, 0)
            };
            answergrid adapter = new answergrid(questions, activity);
            GridView grid = new GridView(activity);
            grid.Adapter = adapter;

            Button first = (Button)adapter.GetView(0, null, grid);
            Assert.Equal("Wer hat Vorfahrt?", first.Text);
            Assert.Equal(170, first.LayoutParameters.Width);
            // printed captures the console, where the toast stub writes, and Trim drops the line
            // end that WriteLine adds.
            Assert.Equal("Toast: 0", freshfolder.printed(() => first.PerformClick()).Trim());

            Button blank = (Button)adapter.GetView(1, null, grid);
            Assert.Null(blank.Text);
            Assert.Equal(85, blank.LayoutParameters.Width);
            // PerformClick gives false only when Click has no handler, so this checks that the
            // blank cell got none.
            Assert.False(blank.PerformClick());

            // A recycled view handed in as convertView does not stand in for the entry's own cell.
            Button recycled = (Button)adapter.GetView(2, first, grid);
            Assert.Equal("Wie schnell innerorts?", recycled.Text);
            Assert.Equal("Toast: 2", freshfolder.printed(() => recycled.PerformClick()).Trim());
        }
    }
}
