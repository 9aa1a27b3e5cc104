/*
 * Drives FrmMain and the wait dialog on the test thread, pumping Windows messages while the file
 * worker runs. Load writes a text to a temporary file and loads it through LoadText. The facts
 * then check parsing, the parts laid out, and the timer's intervals and stops by calling
 * tmrRead_Tick directly. They also check settings kept across two runs of Program.Main, and the
 * worker dialog's callback and owner handling. The tests share Program's static settings and the
 * open forms, so parallel runs are turned off.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ixlaren.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TondKhani.Tests
{
    public class FrmMainTests
    {
        static void Pump(Func<bool> Done)
        {
            // Up to 1000 rounds of message processing with a 5 ms sleep, roughly five seconds plus
            // event time, before the final assert.
            for (int i = 0; i < 1000 && !Done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(Done());
        }

        //  Loads the text into a shown FrmMain through the method that File > Open calls
        static FrmMain Load(string Text, FrmMain Frm = null)
        {
            // A given form is reused, so a second text can be loaded over the first.
            if (Frm == null)
                (Frm = new FrmMain()).Show();
            string Path = System.IO.Path.GetTempFileName();
            File.WriteAllText(Path, Text);
            Thread Worker = Frm.LoadText(Path);
            // The owner is disabled while the worker runs, so a finished thread and a re-enabled
            // form together mean the callback has run.
            Pump(() => !Worker.IsAlive && Frm.Enabled);
            return Frm;
        }

        [Fact]
        public void OpenLoadsParagraphsAndWordsAndAnEmptyFileKeepsThem()
        {
            // The double space, the tab and the leading space are dropped, and the blank line
            // yields no paragraph.
            FrmMain Frm = Load("one two  three\n\n four\tfive\n");
            Assert.Equal(new[] { new[] { "one", "two", "three" }, new[] { "four", "five" } }, Frm.Paragraphs);
            int Messages = 0;
            // While the whitespace-only file loads, this timer closes each modal form it finds and
            // counts them; exactly one is expected, and the earlier paragraphs must survive.
            var Closer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
            Closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { Messages++; f.Close(); });
            Load(" \n", Frm);
            Closer.Dispose();
            Assert.Equal(1, Messages);
            Assert.Equal("five", Frm.Paragraphs[1][1]);
            Frm.Close();
        }

        [Fact]
        public void ReadingMovesPartByPartAndPausesAtANewPage()
        {
            Program.PauseBetweenPages = true;
            Program.PartitioningBase = Program.PartitioningBases.Words;
            // Forty three-word paragraphs. By words every part is one word, so a part index equals
            // a word index and the first interval is one WordTime.
            FrmMain Frm = Load(string.Join("\n", Enumerable.Repeat("aaa bbb ccc", 40)));
            Frm.mnuStartPause.PerformClick();
            Assert.Equal(Program.WordTime, Frm.tmrRead.Interval);
            int FirstOnPage1 = Frm.WordPages.IndexOf(1);
            // Ticks by hand; the timer must keep running until the tick that reaches the first
            // word of page 1, which stops it there.
            while (Frm.CurrentPart < FirstOnPage1)
            {
                Assert.True(Frm.tmrRead.Enabled);
                Frm.tmrRead_Tick(null, EventArgs.Empty);
            }
            Assert.Equal(FirstOnPage1, Frm.CurrentPart);
            Assert.False(Frm.tmrRead.Enabled);
            // A restart continues from the new page instead of stopping again.
            Frm.mnuStartPause.PerformClick();
            Frm.tmrRead_Tick(null, EventArgs.Empty);
            Assert.Equal(FirstOnPage1 + 1, Frm.CurrentPart);
            Frm.Close();
        }

        [Fact]
        public void ParagraphPartsSplitAtPageBreaksAndReadingWithoutPauseStopsAfterTheLast()
        {
            Program.PauseBetweenPages = false;
            Program.PartitioningBase = Program.PartitioningBases.Words;
            // A paragraph of three short words, then one paragraph of 2000 words that runs over
            // several pages.
            FrmMain Frm = Load("a b c\n" + string.Join(" ", Enumerable.Repeat("aaa", 2000)));
            Assert.Equal(Frm.Words.Count, Frm.PartStarts.Count);
            Frm.mnuByParagraphs.PerformClick();
            // By paragraphs, the long paragraph is cut where pages 1 and 2 begin.
            Assert.Equal(new[] { 0, 3, Frm.WordPages.IndexOf(1), Frm.WordPages.IndexOf(2) }, Frm.PartStarts.Take(4));
            Frm.mnuStartPause.PerformClick();
            // The first part holds the three short words.
            Assert.Equal(3 * Program.WordTime, Frm.tmrRead.Interval);
            // With no page pause the timer runs through every page up to the last part.
            while (Frm.CurrentPart + 1 < Frm.PartStarts.Count)
            {
                Assert.True(Frm.tmrRead.Enabled);
                Frm.tmrRead_Tick(null, EventArgs.Empty);
            }
            Frm.tmrRead_Tick(null, EventArgs.Empty);
            Assert.False(Frm.tmrRead.Enabled);
            Assert.Equal(0, Frm.CurrentPart);
            Frm.Close();
        }

        //  Runs Program.Main and does the work in the open FrmMain, then closes it
        static void RunMain(Action<FrmMain> Use)
        {
            // A one-shot handler: at the first idle after Main starts, it removes itself, then
            // uses and closes the single FrmMain.
            EventHandler Idle = null;
            Idle = (s, e) =>
            {
                Application.Idle -= Idle;
                FrmMain Frm = Application.OpenForms.OfType<FrmMain>().Single();
                Use(Frm);
                Frm.Close();
            };
            Application.Idle += Idle;
            // Main is not public, so it is called by reflection.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void SettingsChangedInFrmMainAreBackAfterARestart()
        {
            // Clears the stored values so the first run starts from defaults.
            foreach (string Name in Application.UserAppDataRegistry.GetValueNames())
                Application.UserAppDataRegistry.DeleteValue(Name);
            RunMain(Frm =>
            {
                Frm.mnuShowOutline.PerformClick();
                Frm.mnuByParagraphs.PerformClick();
                // 250 is accepted; then "abc" is rejected and 250 stays.
                Frm.txtWordTime.Text = "250";
                Frm.txtWordTime_Leave(null, EventArgs.Empty);
                Frm.txtWordTime.Text = "abc";
                Frm.txtWordTime_Leave(null, EventArgs.Empty);
            });
            Assert.False(Program.Font.Bold);
            // Changed only in memory; the second run must replace them with the stored values.
            Program.ShowOutline = true;
            Program.WordTime = 400;
            bool ByParagraphs = false;
            RunMain(Frm => ByParagraphs = Frm.mnuByParagraphs.Checked);
            Assert.True(ByParagraphs);
            Assert.False(Program.ShowOutline);
            Assert.Equal(250, Program.WordTime);
        }

        [Fact]
        public void WorkerThatFinishesOrIsAbortedCallsBackAndEnablesTheOwner()
        {
            Form Owner = new Form();
            Owner.Show();
            object Aborted = null, Param = null;
            // The last argument turns the abort button off, as checked below, and "p" is passed
            // back to the callback.
            ParallelWorkerForm.StartNew(Owner, () => Thread.Sleep(200), (a, x) => { Aborted = a; Param = x; }, "p", false);
            Assert.False(Owner.Enabled);
            Assert.False(Application.OpenForms.OfType<ParallelWorkerForm>().Single().btnAbort.Enabled);
            Pump(() => Owner.Enabled);
            Assert.Equal(new object[] { false, "p" }, new[] { Aborted, Param });
            // A worker that throws is reported to the callback as aborted.
            ParallelWorkerForm.StartNew(Owner, () => { throw new Exception(); }, (a, x) => Param = a);
            Pump(() => Owner.Enabled && true.Equals(Param));
            Thread Worker = ParallelWorkerForm.StartNew(Owner, () => { while (true) Thread.Sleep(1); }, (a, x) => Aborted = a);
            // Abort calls back and re-enables the owner at once, and the endless worker thread
            // still ends within the wait.
            Application.OpenForms.OfType<ParallelWorkerForm>().Single().btnAbort.PerformClick();
            Assert.Equal(true, Aborted);
            Assert.True(Owner.Enabled);
            Assert.True(Worker.Join(5000));
            Owner.Close();
        }
    }
}
