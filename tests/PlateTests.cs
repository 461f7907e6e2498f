/*
 * Tests for Plate: reading and writing config text, and keeping each button's Index, Top and Left
 * in step with the slot set for the current count after add, remove, duplicate and swap.
 * AssertPositions runs after every change and finds that slot set by ButtonCount.
 */
using System.Linq;
using Xunit;

namespace Plate3.Tests
{
    public class PlateTests
    {
        private static void AssertPositions(Plate plate)
        {
            // Single throws unless exactly one slot set matches the button count, so every count
            // reached needs one set.
            var slots = plate.ButtonLocations.Single(p => p.ButtonCount == plate.Buttons.Count).ButtonLocations;
            for (int i = 0; i < plate.Buttons.Count; i++)
            {
                Assert.Equal(i, plate.Buttons[i].Index);
                Assert.Equal(slots[i].Top, plate.Buttons[i].Top);
                Assert.Equal(slots[i].Left, plate.Buttons[i].Left);
            }
        }

        [Fact]
        public void ConfigTextIsReadAndWrittenBack()
        {
            // Layout: the count, then icon, alternate icon and action flag per button, then the
            // labels, each followed by a comma.
            const string text = "2,tv,tva,0,light,lighta,1,TV,Lights,";
            var plate = new Plate(text);
            Assert.Equal(text, plate.ConfigText());
            Assert.Equal(new[] { "TV", "Lights" }, plate.Buttons.Select(b => b.Label));
            Assert.Equal(PlateButton.ButtonActionType.Double, plate.Buttons[1].ActionType);
            AssertPositions(plate);

            // A button with blank icons and the label None is expected to be dropped on read,
            // leaving the same two buttons.
            var dropped = new Plate("3,blank,blank,0,tv,tva,0,light,lighta,1,None,TV,Lights,");
            Assert.Equal(text, dropped.ConfigText());
            AssertPositions(dropped);

            // A bare count, a line with fewer labels than buttons, and blank text each give no
            // buttons.
            Assert.Empty(new Plate("3").Buttons);
            Assert.Empty(new Plate("3,tv,tva,0,blank,blank,0,light,lighta,1,TV,Unused").Buttons);
            Assert.Empty(new Plate("  ").Buttons);
        }

        [Fact]
        public void EditsKeepIndexAndPositionsForTheNewCount()
        {
            var plate = new Plate();
            for (int i = 0; i < Plate.MaxButtons; i++)
            {
                Assert.NotNull(plate.AddButton(new PlateButton { Label = "B" + i }));
                AssertPositions(plate);
            }
            // Once MaxButtons buttons are on the page, AddButton returns null instead of adding.
            Assert.Null(plate.AddButton(new PlateButton()));

            plate.RemoveButton(0);
            plate.RemoveButton(20);
            Assert.Equal(11, plate.Buttons.Count);
            Assert.Equal("B1", plate.Buttons[0].Label);
            AssertPositions(plate);

            // The first duplicate is expected to leave the count at 11; after removing index 10,
            // the second adds a separate copy of the first button at the end.
            plate.DuplicateButton(plate.Buttons[0]);
            Assert.Equal(11, plate.Buttons.Count);
            plate.RemoveButton(10);
            plate.DuplicateButton(plate.Buttons[0]);
            Assert.Equal(11, plate.Buttons.Count);
            Assert.Equal("B1", plate.Buttons[10].Label);
            Assert.NotSame(plate.Buttons[0], plate.Buttons[10]);
            AssertPositions(plate);

            var first = plate.Buttons[0];
            var third = plate.Buttons[2];
            // Swapping exchanges list places, and Index and position then follow the new places.
            plate.SwapButtons(first, third);
            Assert.Same(third, plate.Buttons[0]);
            Assert.Same(first, plate.Buttons[2]);
            AssertPositions(plate);
        }
    }
}
