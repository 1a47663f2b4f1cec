/*
 * Exercises the Saved Codes screen through the device harness against the same database the app
 * uses. It first empties the store, because codes persist between runs. It then inserts two codes,
 * opens the screen and checks each row's four fields. Finally it walks the delete confirmation
 * dialog: Cancel keeps the row, and OK removes it, until only the empty-list text remains,
 * including after reopening the screen.
 */
using System.Linq;
using bf4eesolverandroid;
using Xunit;

namespace bf4eesolver.tests
{
    public class SavedCodesTests
    {
        [Fact]
        public void ListsStoredCodesAndDeletesOnlyWhenConfirmed()
        {
            var device = App.Start();
            // The codes are copied to a list before deleting, so the loop does not enumerate the
            // store it is changing.
            foreach (var code in DatabaseHelper.GetSavedCodes().ToList())
                DatabaseHelper.DeleteSavedCode(code.Id);
            DatabaseHelper.InsertSavedCode("Ann", "1234567");
            DatabaseHelper.InsertSavedCode("Ben", "7654321");
            // Ann's Id and DateTime are read back from the store, because the expected row text is
            // built from them.
            var ann = DatabaseHelper.GetSavedCodes().First(c => c.PlayerName == "Ann");

            device.Tap("MainButtonSavedCodes");
            Assert.Equal("Saved Codes", device.Top.Title);
            Assert.Equal("Unlock Id: " + ann.Id, device.Text("AdapterListViewSavedCodesTextViewId", 0));
            Assert.Equal(string.Format("Unlocked On: {0:dd-MMM-yyyy HH:mm}", ann.DateTime), device.Text("AdapterListViewSavedCodesTextViewDateTime", 0));
            Assert.Equal("Player Name: Ann", device.Text("AdapterListViewSavedCodesTextViewPlayerName", 0));
            Assert.Equal("Unlock Code: 1234567", device.Text("AdapterListViewSavedCodesTextViewCode", 0));
            Assert.Equal("Player Name: Ben", device.Text("AdapterListViewSavedCodesTextViewPlayerName", 1));
            // While rows exist, the empty-list view is absent and Find throws.
            Assert.Throws<System.ArgumentException>(() => device.Find("ActivitySavedCodesListViewEmpty"));

            device.Tap("AdapterListViewSavedCodesButtonDelete", 0);
            Assert.Equal("Delete Saved Code?", device.DialogTitle);
            Assert.Contains("Player: Ann", device.DialogMessage);
            // Cancel must leave both stored codes and the row in place.
            device.Press("Cancel");
            Assert.Equal(2, DatabaseHelper.GetSavedCodes().Count());
            Assert.Equal("Player Name: Ann", device.Text("AdapterListViewSavedCodesTextViewPlayerName", 0));

            device.Tap("AdapterListViewSavedCodesButtonDelete", 0);
            device.Press("OK");
            Assert.Equal("Player Name: Ben", device.Text("AdapterListViewSavedCodesTextViewPlayerName", 0));
            // Only one row's delete button is left.
            Assert.Throws<System.ArgumentException>(() => device.Find("AdapterListViewSavedCodesButtonDelete", 1));
            Assert.Equal(new[] { "Ben" }, DatabaseHelper.GetSavedCodes().ToList().Select(c => c.PlayerName));

            // The remaining row's recycled view deletes its own code.
            device.Tap("AdapterListViewSavedCodesButtonDelete", 0);
            Assert.Contains("Player: Ben", device.DialogMessage);
            device.Press("OK");
            // Deleting the last code switches the list to its empty text.
            Assert.Equal("No saved codes", device.Text("ActivitySavedCodesListViewEmpty"));

            device.Back();
            device.Tap("MainButtonSavedCodes");
            Assert.Equal("No saved codes", device.Text("ActivitySavedCodesListViewEmpty"));
            Assert.Empty(DatabaseHelper.GetSavedCodes().ToList());
        }
    }
}
