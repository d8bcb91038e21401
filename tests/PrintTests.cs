/*
 * Prints the current puzzle through the print menu action, then checks the PDF written to the data
 * directory, the toast, and the Printouts and PDFCounter values in both GlobalItems.S and the
 * saved settings. The tests expect printing only when Printouts is above zero or ProMode is on,
 * and expect ProMode printing to leave the printout count unchanged.
 */
using System.IO;
using AndroidHost;
using WordSearch.Classes;
using Xunit;

namespace WordSearch.Tests
{
    public class PrintTests
    {
        [Fact]
        public void PrintingWritesAPdfAndUsesOnePrintout()
        {
            App.Launch();
            GlobalItems.S.Printouts = 2;
            // The counter is read before printing so that the saved value can be checked as
            // exactly one higher.
            long pdfs = GlobalItems.S.PDFCounter;
            Device.Item("rv", 0);

            Device.Menu("action_print");

            // Launch creates a new temporary data directory each time, so exactly one PDF is
            // expected.
            string pdf = Assert.Single(App.Pdfs);
            // The file must begin with the PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            Assert.Contains("You now have 1 left", Device.Toasts);
            Assert.Equal(1, GlobalItems.S.Printouts);
            WSSettings saved = WSSettings.Import();
            Assert.Equal((1, pdfs + 1), (saved.Printouts, saved.PDFCounter));
        }

        [Fact]
        public void OnlyPrintoutsLeftOrProModePrint()
        {
            App.Launch();
            GlobalItems.S.Printouts = 0;
            Device.Item("rv", 0);

            Device.Menu("action_print");
            Assert.Contains("Sorry - you do not have any Printouts remaining!", Device.Toasts);
            Assert.Empty(App.Pdfs);

            // With ProMode on, printing works with zero printouts and leaves the count at 0; the
            // finally block turns ProMode off again for the tests that follow.
            GlobalItems.ProMode = true;
            try
            {
                Device.Menu("action_print");
                Assert.Single(App.Pdfs);
                Assert.Equal(0, GlobalItems.S.Printouts);
            }
            finally
            {
                GlobalItems.ProMode = false;
            }
        }
    }
}
