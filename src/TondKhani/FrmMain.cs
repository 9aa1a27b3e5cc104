/*
 * Shows a plain text file one part at a time for speed reading, laid out right to left on a
 * picture box and advanced by a timer. LoadText reads the file on a worker behind a wait dialog
 * and passes the paragraphs to LayoutText. LayoutText measures each word, places it on lines and
 * pages that fit the box and records where each part begins. Paint draws only the current part's
 * page. The timer or the start key moves CurrentPart forward, and each part stays for WordTime per
 * word. Menu handlers store settings in Program's static fields, then repaint or, for font and
 * partitioning, lay out again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixlaren.Tools;

namespace TondKhani
{
    public partial class FrmMain : Form
    {
        //  The loaded text: its paragraphs (non-empty lines), each split into words
        internal string[][] Paragraphs;
        //  The layout: every word of the text with its place and page, and the first word of each part
        internal List<string> Words = new List<string>();
        internal List<RectangleF> WordRects = new List<RectangleF>();
        internal List<int> WordPages = new List<int>();
        /// <summary>
        /// Ascending word indexes, the first always 0 once a text is laid out; part k runs from
        /// PartStarts[k] up to the next start, or to the end of Words for the last part.
        /// </summary>
        internal List<int> PartStarts = new List<int>();
        internal int CurrentPart;

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before any text is loaded, so the LayoutText reached through mnuPartitioning_Click
        /// returns at once; here it only sets the checks and the partitioning mode from the stored
        /// settings.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            mnuShowOutline.Checked = Program.ShowOutline;
            mnuPauseBetweenPages.Checked = Program.PauseBetweenPages;
            mnuReadedWordsVisible.Checked = Program.ReadedWordsVisible;
            txtWordTime.Text = Program.WordTime.ToString();
            mnuPartitioning_Click(Program.PartitioningBase == Program.PartitioningBases.Words ? mnuByWords : mnuByParagraphs, e);
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog { Filter = "فایل متنی (*.txt)|*.txt" })
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                    LoadText(Dialog.FileName);
        }

        //  Reads the file behind the wait dialog; an abort or a file with no word keeps the old text
        internal Thread LoadText(string Path)
        {
            string[][] NewParagraphs = null;
            // Split with null separators cuts on any whitespace and RemoveEmptyEntries drops runs
            // of it, so "one two  three" gives three words and a blank line gives none, which
            // Where then drops.
            return ParallelWorkerForm.StartNew(this,
                () => NewParagraphs = File.ReadAllLines(Path)
                    .Select(Line => Line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                    .Where(LineWords => LineWords.Length > 0).ToArray(),
                (AbortedByUser, xParam) =>
                {
                    // On an abort the worker may not have assigned NewParagraphs, so this check
                    // must come before it is read.
                    if (AbortedByUser)
                        return;
                    if (NewParagraphs.Length == 0)
                    {
                        MessageBox.Show(this, "این فایل هیچ کلمه‌ای ندارد.", Text);
                        return;
                    }
                    Paragraphs = NewParagraphs;
                    // Clearing the parts makes LayoutText start at word 0 instead of the old
                    // text's position.
                    PartStarts.Clear();
                    CurrentPart = 0;
                    LayoutText();
                });
        }

        //  Lays the words out right to left in lines and pages and splits them into parts
        void LayoutText()
        {
            if (Paragraphs == null)
                return;
            // The first word of the current part, kept so the reader stays at the same word after
            // a resize, a font change or a partitioning change.
            int CurrentWord = PartStarts.Count > 0 ? PartStarts[CurrentPart] : 0;
            Words.Clear();
            WordRects.Clear();
            WordPages.Clear();
            PartStarts.Clear();
            using (Graphics g = picReading.CreateGraphics())
            {
                // Space, a third of a line height, is both the gap between words and the right
                // margin.
                float LineHeight = Program.Font.GetHeight(g), Space = LineHeight / 3;
                // X is the right edge of the next word; words go leftward from Right.
                float Right = picReading.ClientSize.Width - Space, X = Right, Y = 0;
                int Page = 0;
                foreach (string[] Paragraph in Paragraphs)
                    for (int i = 0; i < Paragraph.Length; i++)
                    {
                        SizeF Size = g.MeasureString(Paragraph[i], Program.Font);
                        // A word starts a new line when it begins a paragraph or does not fit left
                        // of X. The X < Right test keeps a word too wide for the box on a line of
                        // its own rather than leaving a blank line. The very first word never
                        // moves, so it stays at the top of page 0 even in a box too short for one
                        // line.
                        if (Words.Count > 0 && (i == 0 || X < Right && X - Size.Width < 0))
                        {
                            X = Right;
                            Y += LineHeight;
                            if (Y + LineHeight > picReading.ClientSize.Height)
                            {
                                Y = 0;
                                Page++;
                            }
                        }
                        // A part begins at each paragraph, at each word when partitioning by
                        // words, and wherever a new page starts, so a part never spans two pages.
                        // Because i == 0 is tested first, WordPages is read only after a word of
                        // the same paragraph has been added.
                        if (i == 0 || Program.PartitioningBase == Program.PartitioningBases.Words || Page != WordPages[WordPages.Count - 1])
                            PartStarts.Add(Words.Count);
                        Words.Add(Paragraph[i]);
                        WordRects.Add(new RectangleF(X - Size.Width, Y, Size.Width, LineHeight));
                        WordPages.Add(Page);
                        X -= Size.Width + Space;
                    }
            }
            // Part 0 starts at word 0, so a part is found whenever there are words; in paragraph
            // mode it is the part that holds the remembered word.
            CurrentPart = PartStarts.FindLastIndex(Start => Start <= CurrentWord);
            picReading.Invalidate();
        }

        int PartEnd(int Part)
        {
            return Part + 1 < PartStarts.Count ? PartStarts[Part + 1] : Words.Count;
        }

        //  A part stays for WordTime for each word it holds
        int PartTime(int Part)
        {
            // A three-word part at a WordTime of 300 stays 900 ms; the result stays above zero, as
            // Timer.Interval requires, while WordTime is positive.
            return Program.WordTime * (PartEnd(Part) - PartStarts[Part]);
        }

        private void picReading_Resize(object sender, EventArgs e)
        {
            LayoutText();
        }

        private void picReading_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Program.BackColor);
            // Nothing is laid out until a text is loaded.
            if (PartStarts.Count == 0)
                return;
            // The frame starts as the part's first box and grows over each word of the part.
            // Earlier words on the same page are drawn too when read words are visible, but they
            // stay out of the frame.
            int Start = PartStarts[CurrentPart];
            RectangleF Frame = WordRects[Start];
            using (Brush TextBrush = new SolidBrush(Program.TextColor))
                for (int i = 0; i < PartEnd(CurrentPart); i++)
                    if (WordPages[i] == WordPages[Start] && (i >= Start || Program.ReadedWordsVisible))
                    {
                        e.Graphics.DrawString(Words[i], Program.Font, TextBrush, WordRects[i].Location);
                        if (i >= Start)
                            Frame = RectangleF.Union(Frame, WordRects[i]);
                    }
            if (Program.ShowOutline)
                using (Pen OutlinePen = new Pen(Program.OutlineColor))
                    e.Graphics.DrawRectangle(OutlinePen, Frame.X, Frame.Y, Frame.Width, Frame.Height);
        }

        internal void mnuStartPause_Click(object sender, EventArgs e)
        {
            // Having no text also takes the stop branch, so starting before a file is loaded does
            // nothing.
            if (tmrRead.Enabled || PartStarts.Count == 0)
                tmrRead.Stop();
            else
            {
                // The interval is set again on each start because a page pause stops the timer
                // without updating it.
                tmrRead.Interval = PartTime(CurrentPart);
                tmrRead.Start();
            }
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview on the form lets Space reach this handler before the focused control.
            if (e.KeyCode == Keys.Space)
                mnuStartPause_Click(sender, e);
        }

        //  After the last part reading stops and goes back to the first part
        internal void tmrRead_Tick(object sender, EventArgs e)
        {
            int Next = CurrentPart + 1;
            // The tick after the last part stops reading and rewinds to part 0.
            if (Next == PartStarts.Count)
            {
                tmrRead.Stop();
                Next = 0;
            }
            else if (Program.PauseBetweenPages && WordPages[PartStarts[Next]] != WordPages[PartStarts[CurrentPart]])
                tmrRead.Stop();
            else
                tmrRead.Interval = PartTime(Next);
            // The part advances in every branch, so after a page pause the new page is already
            // shown and waits for a restart.
            CurrentPart = Next;
            picReading.Invalidate();
        }

        private void mnuFont_Click(object sender, EventArgs e)
        {
            using (FontDialog Dialog = new FontDialog { Font = Program.Font })
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Program.Font = Dialog.Font;
                    // Word sizes depend on the font, so the whole layout is rebuilt.
                    LayoutText();
                }
        }

        Color PickColor(Color Current)
        {
            // A cancelled dialog returns Current, which leaves the setting unchanged.
            using (ColorDialog Dialog = new ColorDialog { Color = Current })
                return Dialog.ShowDialog(this) == DialogResult.OK ? Dialog.Color : Current;
        }

        private void mnuBackColor_Click(object sender, EventArgs e)
        {
            Program.BackColor = PickColor(Program.BackColor);
            picReading.Invalidate();
        }

        private void mnuTextColor_Click(object sender, EventArgs e)
        {
            Program.TextColor = PickColor(Program.TextColor);
            picReading.Invalidate();
        }

        private void mnuOutlineColor_Click(object sender, EventArgs e)
        {
            Program.OutlineColor = PickColor(Program.OutlineColor);
            picReading.Invalidate();
        }

        internal void txtWordTime_Leave(object sender, EventArgs e)
        {
            int Time;
            // Only a positive integer is accepted, which keeps PartTime above zero. The text is
            // then rewritten from the stored value, so input such as "abc" is replaced by the old
            // number.
            if (int.TryParse(txtWordTime.Text, out Time) && Time > 0)
                Program.WordTime = Time;
            txtWordTime.Text = Program.WordTime.ToString();
        }

        private void txtWordTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the value the same way as leaving the box.
            if (e.KeyCode == Keys.Enter)
                txtWordTime_Leave(sender, e);
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            // All three check states are read whatever item was clicked, so one handler serves the
            // three CheckOnClick items.
            Program.ShowOutline = mnuShowOutline.Checked;
            Program.PauseBetweenPages = mnuPauseBetweenPages.Checked;
            Program.ReadedWordsVisible = mnuReadedWordsVisible.Checked;
            picReading.Invalidate();
        }

        private void mnuPartitioning_Click(object sender, EventArgs e)
        {
            // The two items work as a radio pair: only the sender ends up checked.
            mnuByWords.Checked = sender == mnuByWords;
            mnuByParagraphs.Checked = sender == mnuByParagraphs;
            Program.PartitioningBase = mnuByWords.Checked ? Program.PartitioningBases.Words : Program.PartitioningBases.Paragraphs;
            // Part starts depend on the mode, so the text is laid out again.
            LayoutText();
        }
    }
}
