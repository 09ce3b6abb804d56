/*
 * Runs the program's load end to end through MainWindow. Each test puts pictures on the card
 * folder with Card and may change rules or settings through Harness. It then starts a load with
 * Start, answering the message boxes in order, and checks the files under Pictures and Galleries,
 * the validation report and the window's controls. Harness gives each test a new workspace and
 * restores the config files afterwards, so rule and setting changes made here last only for that
 * test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PhotoMarathon.Tests
{
    public class LoadTests : Harness
    {
        /// <summary>
        /// Read once from the local clock as four digits of year and two of month; every expected
        /// file name begins with it.
        /// </summary>
        private static readonly string Month = DateTime.Now.ToString("yyyyMM");

        /// <summary>
        /// Participant numbers are padded to four digits in folder names, so participant 7's
        /// pictures are under Pictures\0007.
        /// </summary>
        private string Participant7(string name)
        {
            return Path.Combine(Workspace, "Pictures", "0007", name);
        }

        [Fact]
        public void StartLoadsTheCardOfParticipant7()
        {
            // The returned folder is DCIM\100TEST; the test later adds a sibling folder next to
            // it.
            string card = Card(true, ShippedCard());
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Assert.Equal(new[] { "Participant 7 is Anna Jensen. Is that right?" }, Start(window, "7", "Yes"));

                // One name per shipped picture, in load order: month, padded participant number,
                // then a two-digit serial starting at 01.
                string[] names = { Month + "_0007_01.jpg", Month + "_0007_02.jpg", Month + "_0007_03.jpg" };
                foreach (string name in names)
                {
                    Assert.True(File.Exists(Participant7(name)), name);
                    // Each loaded picture gets both a thumbnail and a full copy under
                    // Galleries\pics, in a folder per participant.
                    Assert.True(File.Exists(Path.Combine(Workspace, "Galleries", "pics", "thumbs", "0007", name)), name);
                    Assert.True(File.Exists(Path.Combine(Workspace, "Galleries", "pics", "0007", name)), name);
                }
                string[] report = File.ReadAllLines(Participant7("validation.txt"));
                Assert.Equal("Participant: 7", report[0]);
                // The same count is expected at the end of
                // ValidationReportWarnsUnderEachActiveRule, after the rules that write warnings
                // are turned off.
                Assert.Equal(5, report.Length);
                string gallery = File.ReadAllText(Path.Combine(Workspace, "Galleries", "0007", "index.html"));
                // The gallery page links the thumbnail and the full copy through relative paths,
                // with the serial leading the caption.
                Assert.Contains("<img src='..\\pics\\thumbs\\0007\\" + names[1] + "' /><span><img src='..\\pics\\0007\\" + names[1] + "' /><br />02 Reflections</span>", gallery);

                // After a load ends, the window is reset for the next card: the loading list is
                // emptied and the participant field is cleared and enabled, while the status keeps
                // the last step.
                Assert.Equal("No loads running", Find<RichTextBox>(window, "textBoxLoading").Text);
                Assert.Contains("Participant 7 - Creating the web gallery", Find<RichTextBox>(window, "textStatus").Text);
                Assert.Equal(string.Empty, Find<TextBox>(window, "textParticipant").Text);
                Assert.True(Find<TextBox>(window, "textParticipant").Enabled);

                // A repeated load of the same participant is refused with a single box and no
                // question about the name.
                Assert.Equal(new[] { "This participant's pictures are already loaded." }, Start(window, "7", "OK"));

                // A second folder of the card holds a picture of the same name, so its copy fails:
                // the failure is shown and the window is ready for the next card.
                Directory.CreateDirectory(Path.Combine(card, "..", "101TEST"));
                // This copy of the first shipped picture has the same file name as one in 100TEST,
                // so both cannot be copied into one participant folder.
                File.Copy(ShippedCard()[0], Path.Combine(card, "..", "101TEST", "IMG_0001.jpg"));
                Start(window, "12", "Yes");
                // The status names the participant and the file whose copy failed.
                Assert.Matches("Participant 12 - .*IMG_0001\\.jpg", Find<RichTextBox>(window, "textStatus").Text);
                Assert.Equal("No loads running", Find<RichTextBox>(window, "textBoxLoading").Text);
                Assert.True(Find<TextBox>(window, "textParticipant").Enabled);
                Assert.True(Find<Button>(window, "buttonStart").Enabled);
            }
        }

        [Fact]
        public void EachCheckBeforeALoadShowsItsMessageAndStopsIt()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                // Each call expects exactly one box; the Pictures folder not existing afterwards
                // shows that the load stopped before copying anything.
                Action<string, string, string> refused = delegate (string participant, string message, string answer)
                {
                    Assert.Equal(new[] { message }, Start(window, participant, answer));
                    Assert.False(Directory.Exists(Path.Combine(Workspace, "Pictures")), message);
                };
                // The order matters: each step sets up the condition the next one tests. There is
                // no card at first, then a card without DCIM, then a card with DCIM, whose later
                // loads are stopped by the number, registration and name checks.
                refused("7", "The drive or folder can't be found.", "OK");
                Card(false, ShippedCard());
                refused("7", "The card has no DCIM folder. Load all 3 pictures on it?", "No");
                Card(true, ShippedCard());
                refused("abc", "The participant number must be a number.", "OK");
                refused("", "The participant number must be a number.", "OK");
                refused("99", "Participant 99 is not registered.", "OK");
                refused("7", "Participant 7 is Anna Jensen. Is that right?", "No");
                // Declining the name clears the number field.
                Assert.Equal(string.Empty, Find<TextBox>(window, "textParticipant").Text);
                // With 2 allowed and 3 pictures on the card, the rule asks before loading.
                SetRules("maxPictures", "value", "2");
                refused("7", "There are more pictures on the card than the rules allow. Load it anyway?", "No");
                // With the limit before loading also set to 2, the same 3 pictures are refused
                // outright with no question, because SetSetting makes the program read the
                // settings again.
                SetSetting("maxbeforeload", "2");
                refused("7", "There are far too many pictures on the card; it is not loaded.", "OK");
                SetSetting("ask", "True");
                refused("7", "Load 3 pictures?", "No");
            }
        }

        [Fact]
        public void SplitPutsACardOf24UnderFolder24AndOtherCardsUnder12()
        {
            SetSetting("split", "True");
            // Start gets no answers here, so any box shown would be closed with its close box and
            // its text left unchecked.
            SetRules("WarningNumberOfPictures", "active", "False", "ValidateParticipantXML", "active", "False");
            string card = Card(true);
            for (int i = 1; i <= 24; i++)
                File.Copy(ShippedCard()[0], Path.Combine(card, "IMG_" + i.ToString("0000") + ".jpg"));
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Start(window, "7");
                // 24 pictures plus validation.txt make 25 files.
                Assert.Equal(25, Directory.GetFiles(Path.Combine(Workspace, "Pictures", "24", "0007")).Length);
                Assert.True(File.Exists(Path.Combine(Workspace, "Galleries", "24", "0007", "index.html")));
                // With 23 pictures left, the next load goes under folder 12: 23 pictures plus the
                // report make 24 files.
                File.Delete(Path.Combine(card, "IMG_0024.jpg"));
                Start(window, "7");
                Assert.Equal(24, Directory.GetFiles(Path.Combine(Workspace, "Pictures", "12", "0007")).Length);
            }
        }

        [Fact]
        public void RenamePatternNamesThePicturesInLoadOrder()
        {
            // For participant 12 this pattern gives 12-1, 12-2 and 12-3.
            SetSetting("renameto", "$p[1]-$S[1]");
            SetRules("ValidateParticipantXML", "active", "False");
            Card(true, ShippedCard());
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Start(window, "12");
            }
            string[] files = Directory.GetFiles(Path.Combine(Workspace, "Pictures", "0012"));
            // Directory.GetFiles returns files in no set order, so they are sorted before
            // comparing.
            Array.Sort(files);
            Assert.Equal(new[] { "12-1.jpg", "12-2.jpg", "12-3.jpg", "validation.txt" }, Array.ConvertAll(files, Path.GetFileName));

            // "$" before another letter is copied as it is; without $S the counter keeps the names
            // apart.
            SetSetting("renameto", "$P[4]$N");
            // A new window is used after the setting changes; SetSetting has already made the
            // program read it again.
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Start(window, "13");
            }
            files = Directory.GetFiles(Path.Combine(Workspace, "Pictures", "0013"));
            Array.Sort(files);
            Assert.Equal(new[] { "0013$N_1.jpg", "0013$N_2.jpg", "0013$N_3.jpg", "validation.txt" }, Array.ConvertAll(files, Path.GetFileName));
        }

        /// <summary>
        /// The fourth picture sorts last on the card but was taken first, before the contest and
        /// its first theme, with another camera, no Software tag and differing dates.
        /// </summary>
        [Fact]
        public void ValidationReportWarnsUnderEachActiveRule()
        {
            string card = Card(true, ShippedCard());
            // The extra picture comes from the tests' data folder and is placed after the shipped
            // ones on the card.
            File.Copy(RepositoryFile(Path.Combine("tests", "PhotoMarathon.Tests", "data", "odd.jpg")), Path.Combine(card, "IMG_0004.jpg"));
            // Raising the minimum to 5 makes 4 pictures too few, while the maximum of 3 makes them
            // too many. That maximum is why a second Yes is needed in the start call below.
            SetRules("minPictures", "value", "5");
            string odd = Month + "_0007_04.jpg";
            // The times are built with DateTime's default ToString, so they match only if the
            // report formats them with the same current culture.
            string[] warnings = {
                "The order of the pictures was changed to the order they were taken in.",
                "Too few pictures: 4",
                "Too many pictures: 4, allowed 3",
                odd + ": suspicious software \"\"",
                odd + ": the dates taken, digitized and changed differ",
                odd + ": taken " + new DateTime(2026, 6, 13, 8, 30, 0) + ", outside the contest",
                "Not all 4 pictures were taken with the same camera",
                odd + ": taken " + new DateTime(2026, 6, 13, 8, 30, 0) + ", outside its theme's time",
                Month + "_0007_01.jpg: taken " + new DateTime(2026, 6, 13, 10, 15, 0) + ", outside its theme's time",
                Month + "_0007_02.jpg: taken " + new DateTime(2026, 6, 13, 13, 5, 0) + ", outside its theme's time" };
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Start(window, "7", "Yes", "Yes");
                string report = File.ReadAllText(Participant7("validation.txt"));
                foreach (string warning in warnings)
                    Assert.Contains(warning, report);
                // The third picture breaks no rule, so its name must not appear in the report.
                Assert.DoesNotContain("_0007_03.jpg", report);

                foreach (string rule in new[] { "WarningNumberOfPictures", "SuspiciousDates", "DateRange", "SuspiciousSoftware", "validateCamera", "sortByDateTime", "validateThemeBeforeAfter" })
                    SetRules(rule, "active", "False");
                // Unsorted, only this theme would be broken, by the first picture.
                File.WriteAllText(ConfigFile("themes.xml"), File.ReadAllText(ConfigFile("themes.xml")).Replace("before=\"2026-06-13 12:00:00\"", "before=\"2026-06-13 10:00:00\""));
                // With validateThemeBeforeAfter off, the narrowed theme is not checked, so the
                // report should add no warning.
                Start(window, "12", "Yes");
                Assert.Equal(5, File.ReadAllLines(Path.Combine(Workspace, "Pictures", "0012", "validation.txt")).Length);
            }
        }

        [Fact]
        public void PicturesTakenOnTheirSideAreTurnedUprightUnderAutomaticRotation()
        {
            // Participant 7 is loaded with automatic rotation on and participant 12 with it off;
            // both use the same shipped pictures.
            Card(true, ShippedCard());
            SetRules("ValidateParticipantXML", "active", "False");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Start(window, "7");
                SetRules("automaticRotation", "active", "False");
                Start(window, "12");
            }
            // The second picture is turned upright, portrait in both the thumbnail and the full
            // copy. The first picture stays landscape, and so does participant 12's second
            // picture, which was loaded with rotation off.
            Assert.Equal(new Size(75, 100), PictureSize("thumbs", "0007", Month + "_0007_02.jpg"));
            Assert.Equal(new Size(300, 400), PictureSize("0007", Month + "_0007_02.jpg"));
            Assert.Equal(new Size(100, 75), PictureSize("thumbs", "0007", Month + "_0007_01.jpg"));
            Assert.Equal(new Size(100, 75), PictureSize("thumbs", "0012", Month + "_0012_02.jpg"));
        }

        private Size PictureSize(params string[] path)
        {
            // Image.FromFile keeps the file open until the image is disposed, so the using block
            // lets Harness delete the workspace afterwards.
            using (Image image = Image.FromFile(Path.Combine(Workspace, "Galleries", "pics", Path.Combine(path))))
                return image.Size;
        }
    }
}
