/*
 * A new form opens on the start page with its three buttons and reads Disconnected, because
 * Ui.Reset deletes the device file.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    public class StartTests
    {
        [Test]
        public void StartShowsTheStartPageDisconnected()
        {
            Form1 form = Ui.Start();
            Panel start = Ui.Get<Panel>(form, "panelStart");
            Assert.IsTrue(start.Visible);
            // AreEquivalent ignores button order, but the spaces and line breaks must match
            // exactly.
            CollectionAssert.AreEquivalent(new[] { "  Real Time Measure", " Device\n Storage", "    Erase\n     Storage" },
                start.Controls.OfType<Button>().Select(b => b.Text).ToArray());
            Assert.AreEqual("Disconnected", Ui.Get<Label>(form, "labelState").Text);
        }
    }
}
