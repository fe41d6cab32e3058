/*
 * Checks that choosing each of three languages from the menu relabels the menu, the state label
 * and the start button, and that the choice is saved so a newly created form shows the same texts.
 * Each row starts from whatever the row before it saved; the first row starts from the en-US
 * setting that Ui.Reset writes.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Reads Form1's menu item through reflection, by its field name.
        /// </summary>
        static string Menu(Form1 form)
        {
            return Ui.Get<ToolStripMenuItem>(form, "optionToolStripMenuItem").Text;
        }

        [Test]
        public void EachLanguageShowsAndComesBackAtTheNextStart()
        {
            // Each row holds the handler name, the culture that should be saved, and the expected
            // texts of the menu, the state label and the start button.
            string[][] languages =
            {
                new[] { "toolStripMenuItemChinese_Click", "zh-CN", "选项", "未连接设备", "开始" },
                new[] { "toolStripMenuItemFChinese_Click", "zh-HK", "選項", "未連接設備", "開始" },
                new[] { "toolStripMenuItemEnglish_Click", "en-US", "Option", "Disconnected", "Start" },
            };
            foreach (string[] language in languages)
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "btMeasure_Click");
                Ui.Click(form, language[0]);
                Assert.AreEqual(language[2], Menu(form));
                Assert.AreEqual(language[3], Ui.Get<Label>(form, "labelState").Text);
                Assert.AreEqual(language[4], Ui.Get<Button>(form, "btStartTimer").Text);
                form.Dispose();

                // Reloading makes Ui.Language return the saved value rather than the one held in
                // memory.
                Ui.ReloadSettings();
                Assert.AreEqual(language[1], Ui.Language);
                Form1 next = Ui.Start();
                Assert.AreEqual(language[2], Menu(next));
                Assert.AreEqual(language[3], Ui.Get<Label>(next, "labelState").Text);
                next.Dispose();
            }
        }
    }
}
