/*
 * Drives the narration window through its buttons and key presses against the six seeded thadith
 * rows, then checks what the boxes show and what the database holds. Each test opens the form
 * through Open and clicks buttons by control name. Any click that may raise a message box or
 * dialog is wrapped in Modal, so the timer answers it and records its text. The printing tests
 * read the private lines array, print document and dialogs by reflection. They also count the PDF
 * files that the print queue leaves in the user's PDF folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace hadeeth.Tests
{
    [TestFixture]
    public class NewhadeethTests : FormTest
    {
        /// <summary>
        /// Compares seq exactly but the narration only by its start, because the stored texts go on
        /// past the words checked; row 1, for example, continues after its first three words.
        /// </summary>
        private static void AssertShows(newhadeeth form, string seq, string textStart)
        {
            Assert.AreEqual(seq, Text(form, "seq"));
            StringAssert.StartsWith(textStart, Text(form, "hadithtext"));
        }

        [Test]
        public void Opens_on_the_first_narration()
        {
            newhadeeth form = Open();
            AssertShows(form, "1", "نص تجريبي أول");
            // Reads row 1's boxes in one comparison. An empty sub3 means no third subject is set,
            // and label10 shows 6, the number of seeded rows.
            Assert.AreEqual(new[] { "8", "12", "صحيح البخاري", "الصلاة", "العلم", "", "صحيح", "9", "10", "0", "6" },
                new[] { "num", "page", "refrence", "sub1", "sub2", "sub3", "classid", "class1", "class2", "class3", "label10" }.Select(name => Text(form, name)));
            // On the first row the previous button must be disabled.
            Assert.IsFalse(Get<Button>(form, "pre").Enabled);
        }

        [Test]
        public void Next_and_previous_step_through_the_narrations()
        {
            newhadeeth form = Open();
            Click(form, "next");
            AssertShows(form, "2", "نص تجريبي ثان");
            Click(form, "next");
            AssertShows(form, "3", "نص تجريبي ثالث");
            // label12 follows the row shown, here 3.
            Assert.AreEqual("3", Text(form, "label12"));
            Click(form, "pre");
            AssertShows(form, "2", "نص تجريبي ثان");
            Assert.AreEqual("الصيام", Text(form, "sub1"));
            // Saves the row shown without edits, inside Modal because saving raises a message.
            // subid1 staying 5 proves that the subject shown in sub1 is written back unchanged.
            Modal(() => Click(form, "button3"));
            Assert.AreEqual(5L, Sql("select subid1 from thadith where id=2"));
            Click(form, "pre");
            AssertShows(form, "1", "نص تجريبي أول");
            Assert.IsFalse(Get<Button>(form, "pre").Enabled);
        }

        [Test]
        public void Stepping_passes_over_the_ids_of_deleted_rows()
        {
            // Leaves a gap in the ids, so the row after 2 is 4. The two next clicks run under
            // Modal, and the empty messages list then proves that no warning was raised for the
            // gap.
            Sql("delete from thadith where id=3");
            newhadeeth form = Open();
            Modal(() => { Click(form, "next"); Click(form, "next"); });
            Assert.IsEmpty(messages);
            AssertShows(form, "4", "نص تجريبي رابع");
            Click(form, "pre");
            AssertShows(form, "2", "نص تجريبي ثان");
            Click(form, "last");
            // After last shows row 6, previous steps to 5, where there is no gap.
            Click(form, "pre");
            AssertShows(form, "5", "نص تجريبي خامس");
            Get<TextBox>(form, "seq").Text = "1";
            // Going to 1 makes row 1 current. The previous click that follows must leave row 1
            // shown with the button disabled.
            Click(form, "go");
            Click(form, "pre");
            AssertShows(form, "1", "نص تجريبي أول");
            Assert.IsFalse(Get<Button>(form, "pre").Enabled);
        }

        [Test]
        public void First_and_last_jump_to_the_ends()
        {
            newhadeeth form = Open();
            Click(form, "last");
            AssertShows(form, "6", "نص تجريبي سادس");
            Assert.AreEqual("6", Text(form, "label12"));
            // The next button is disabled once last is used.
            Assert.IsFalse(Get<Button>(form, "next").Enabled);
            Click(form, "first");
            AssertShows(form, "1", "نص تجريبي أول");
            Click(form, "next");
            AssertShows(form, "2", "نص تجريبي ثان");
        }

        [Test]
        public void Go_to_a_narration_by_its_number()
        {
            newhadeeth form = Open();
            Get<TextBox>(form, "seq").Text = "4";
            Click(form, "go");
            AssertShows(form, "4", "نص تجريبي رابع");
            Assert.AreEqual("الصلاة", Text(form, "sub2"));
            Get<TextBox>(form, "seq").Text = "5";
            // A carriage return in the seq box acts like the go button.
            Key(Get<TextBox>(form, "seq"), '\r');
            AssertShows(form, "5", "نص تجريبي خامس");
            // Previous steps from the row that go reached, so go also sets the position that
            // stepping uses.
            Click(form, "pre");
            AssertShows(form, "4", "نص تجريبي رابع");
        }

        /// <summary>
        /// Starts a new narration with button2, fills its boxes and saves with button1 under Modal.
        /// The combo boxes are set by position, so the stored ids depend on the seeded lookup
        /// order. Indexes 2, 3 and 4 show as the class, source and subject checked in the
        /// new-narration test.
        /// </summary>
        private void Enter(newhadeeth form, string text, string num, string page, string class1)
        {
            Click(form, "button2");
            Get<RichTextBox>(form, "hadithtext").Text = text;
            Get<TextBox>(form, "num").Text = num;
            Get<TextBox>(form, "page").Text = page;
            Get<TextBox>(form, "class1").Text = class1;
            Get<ComboBox>(form, "classid").SelectedIndex = 2;
            Get<ComboBox>(form, "refrence").SelectedIndex = 3;
            Get<ComboBox>(form, "sub1").SelectedIndex = 4;
            Modal(() => Click(form, "button1"));
        }

        [Test]
        public void New_then_save_adds_a_narration_that_last_shows()
        {
            newhadeeth form = Open();
            Click(form, "button2");
            // A new narration proposes seq 7, one past the last id 6, and clears the number box.
            Assert.AreEqual("7", Text(form, "seq"));
            Assert.AreEqual("", Text(form, "num"));
            Assert.IsTrue(Get<Button>(form, "button1").Visible);
            Enter(form, "نص جديد", "31", "4", "12");
            Assert.AreEqual(new[] { "تم إدخال الحديث" }, messages);
            Click(form, "last");
            AssertShows(form, "7", "نص جديد");
            // sub2 shows the dashes for no second subject, and class2, which Enter leaves empty,
            // shows 0.
            Assert.AreEqual(new[] { "31", "4", "ضعيف", "سنن الترمذي", "الصيام", "-------", "12", "0", "7" },
                new[] { "num", "page", "classid", "refrence", "sub1", "sub2", "class1", "class2", "label12" }.Select(name => Text(form, name)));
        }

        [Test]
        public void Save_refuses_an_empty_number_or_page()
        {
            newhadeeth form = Open();
            Enter(form, "نص", "", "4", "");
            Enter(form, "نص", "31", "", "");
            // Both saves are refused with the same message, and the row count stays at the seeded
            // 6.
            Assert.AreEqual(new[] { "الرجاء إدخال رقم الحديث و رقم الصفحة", "الرجاء إدخال رقم الحديث و رقم الصفحة" }, messages);
            Assert.AreEqual(6L, Sql("select count(*) from thadith"));
        }

        [Test]
        public void An_empty_class_box_stores_0_not_the_last_insert_s_number()
        {
            newhadeeth form = Open();
            Enter(form, "نص أول", "31", "4", "12");
            Enter(form, "نص ثان", "32", "5", "");
            // Row 7 keeps its 12. Row 8 was saved right after it with class1 empty, and it must
            // hold 0 rather than carry the 12 over.
            Assert.AreEqual(12L, Sql("select ClassNumber1 from thadith where id=7"));
            Assert.AreEqual(0L, Sql("select ClassNumber1 from thadith where id=8"));
        }

        [Test]
        public void Save_changes_writes_the_edits_to_the_row_shown()
        {
            newhadeeth form = Open();
            Click(form, "next");
            Get<RichTextBox>(form, "hadithtext").Text = "نص معدل";
            Get<TextBox>(form, "num").Text = "99";
            Get<TextBox>(form, "class2").Text = "13";
            Modal(() => Click(form, "button3"));
            Assert.AreEqual(new[] { "تم التعديل" }, messages);
            // Joining four columns with bars checks them in one query. subid1 5 is the subject the
            // row already had.
            Assert.AreEqual("نص معدل|99|13|5", Sql("select hadith||'|'||num||'|'||ClassNumber2||'|'||subid1 from thadith where id=2"));
            // Row 1 is untouched, so the update writes only the row shown.
            Assert.AreEqual("نص تجريبي أول في فضل الصلاة في وقتها", Sql("select hadith from thadith where id=1"));
        }

        [Test]
        public void Go_to_an_unknown_number_warns()
        {
            newhadeeth form = Open();
            Get<TextBox>(form, "seq").Text = "99";
            Modal(() => Click(form, "go"));
            Assert.AreEqual(new[] { "لا يوجد حديث له هذا الرقم التسلسلي" }, messages);
            // The seq box keeps the typed 99 while the text stays on row 1: an unknown number does
            // not change the row shown.
            AssertShows(form, "99", "نص تجريبي أول");
        }

        [Test]
        public void Next_past_the_end_says_so()
        {
            newhadeeth form = Open();
            for (int i = 0; i < 5; i++)
                Click(form, "next");
            AssertShows(form, "6", "نص تجريبي سادس");
            // After five clicks of next, row 6 is shown and next is still enabled, since a
            // disabled button ignores PerformClick. The sixth click must raise the end message and
            // then disable the button.
            Modal(() => Click(form, "next"));
            Assert.AreEqual(new[] { " انتهت نتائج البحث" }, messages);
            Assert.IsFalse(Get<Button>(form, "next").Enabled);
        }

        /// <summary>Waits until the printer stand-in's queue is empty, then counts the PDFs it wrote.</summary>
        private static int Pdfs()
        {
            // Polls lpstat -o every 200 ms, up to 150 times or about 30 seconds, until it prints
            // nothing, meaning no job is queued. Only then is the folder counted, so a job still
            // in the queue is not missed.
            for (int i = 0; i < 150 && Process.Start(new ProcessStartInfo("lpstat", "-o") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd() != ""; i++)
                Thread.Sleep(200);
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // A missing PDF folder counts as 0 files.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Length : 0;
        }

        [Test]
        public void Print_sends_the_date_line_and_the_narration_or_the_selection()
        {
            newhadeeth form = Open();
            // The count is taken first, so the assertion checks for exactly one new file rather
            // than a fixed total.
            int pdfs = Pdfs();
            Modal(() => Click(form, "button4"));
            DateTime now = DateTime.Now;
            // The first three lines must be the date as month/day/year without zero padding, a
            // blank line, and the narration. Trim drops any spaces around them.
            Assert.AreEqual(new[] { now.Month + "/" + now.Day + "/" + now.Year, "", Text(form, "hadithtext") },
                ((string[])Field(form, "lines")).Take(3).Select(line => line.Trim()));
            Assert.AreEqual(pdfs + 1, Pdfs(), "the printer stand-in wrote no PDF");

            PrintDialog dialog = (PrintDialog)Field(form, "printDialog1");
            RichTextBox buffer = Get<RichTextBox>(form, "richTextBox1");
            // The second print sets the dialog's range to Selection and selects the three letters
            // of one word in richTextBox1 while the print dialog is up. lines must then hold only
            // that word.
            Modal(() => Click(form, "button4"), d =>
            {
                dialog.PrinterSettings.PrintRange = PrintRange.Selection;
                buffer.Select(buffer.Text.IndexOf("فضل"), 3);
            });
            Assert.AreEqual(new[] { "فضل" }, Field(form, "lines"));
        }

        [Test]
        public void Print_preview_opens_on_the_same_document_again_and_again()
        {
            newhadeeth form = Open();
            PrintPreviewDialog preview = (PrintPreviewDialog)Field(form, "printPreviewDialog1");
            // Two rounds check that the preview button shows the same dialog on the same print
            // document each time, and that lines is rebuilt with the narration at index 2, after
            // the date and the blank line.
            for (int i = 0; i < 2; i++)
            {
                Form shown = null;
                Modal(() => Click(form, "button5"), d => shown = d);
                Assert.AreSame(preview, shown);
                Assert.AreSame(Field(form, "printDocument1"), preview.Document);
                Assert.AreEqual(Text(form, "hadithtext"), ((string[])Field(form, "lines"))[2]);
            }
        }

        [Test]
        public void A_narration_wider_than_the_page_wraps_within_the_margins()
        {
            newhadeeth form = Open();
            // Sixty repeats of a three-word phrase give one paragraph far wider than a page.
            Get<RichTextBox>(form, "hadithtext").Text = string.Join(" ", Enumerable.Repeat("نص تجريبي طويل", 60));
            Modal(() => Click(form, "button5"));
            PrintDocument document = (PrintDocument)Field(form, "printDocument1");
            Rectangle margins = Rectangle.Empty;
            // Records the margin bounds that the page is drawn with.
            document.PrintPage += (sender, e) => margins = e.MarginBounds;
            // A PreviewPrintController renders the page into an image instead of sending it to the
            // printer, so the test can read its pixels.
            PreviewPrintController controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            Bitmap page = new Bitmap(controller.GetPreviewPageInfo()[0].Image);
            // True when any pixel in columns left to right-1 and rows top to bottom-1 has a
            // brightness under 0.5, that is, is dark.
            Func<int, int, int, int, bool> ink = (left, top, right, bottom) =>
                Enumerable.Range(left, right - left).Any(x => Enumerable.Range(top, bottom - top).Any(y => page.GetPixel(x, y).GetBrightness() < 0.5));
            // No dark pixel may lie from 2 past the right margin to the page edge.
            Assert.IsFalse(ink(margins.Right + 2, 0, page.Width, page.Height), "text past the right margin");
            // There must be ink 60 to 90 below the top margin, inside the side margins. The test
            // counts this as proof that the text wrapped.
            Assert.IsTrue(ink(margins.Left, margins.Top + 60, margins.Right, margins.Top + 90), "the text was not wrapped");
        }

        [Test]
        public void Print_and_preview_each_print_only_when_asked()
        {
            newhadeeth form = Open();
            int pdfs = Pdfs();
            Modal(() => Click(form, "button5"));
            Modal(() => Click(form, "button4"));
            // A preview followed by a print adds exactly one PDF, so the preview printed nothing.
            Assert.AreEqual(pdfs + 1, Pdfs(), "print after a preview");
            Modal(() => Click(form, "button5"));
            // A preview after a print still adds none.
            Assert.AreEqual(pdfs + 1, Pdfs(), "preview after a print");
        }

        [Test]
        public void Keys_add_the_phrases_to_the_text_and_numbers_take_digits_only()
        {
            newhadeeth form = Open();
            RichTextBox text = Get<RichTextBox>(form, "hadithtext");
            text.Text = "قال";
            // The plus sign is swallowed and appends one phrase. The right single quote appends
            // another, and an ordinary letter passes through.
            Assert.IsTrue(Key(text, '+'));
            Assert.AreEqual("قال-صلى الله عليه و سلم-", text.Text);
            Assert.IsTrue(Key(text, '\u2019'));
            Assert.AreEqual("قال-صلى الله عليه و سلم-رضي الله عنه", text.Text);
            Assert.IsFalse(Key(text, 'ب'));
            foreach (string name in new[] { "num", "page", "class1", "class2", "class3", "seq" })
            {
                TextBox box = Get<TextBox>(form, name);
                // In every number box, including seq, letters and the minus sign are swallowed
                // while digits and backspace pass.
                Assert.AreEqual(new[] { true, true, false, false }, new[] { Key(box, 'a'), Key(box, '-'), Key(box, '7'), Key(box, '\b') }, name);
            }
        }
    }
}
