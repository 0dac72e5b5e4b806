/*
 * Drives the search window against the seeded database. Each test fills the word boxes, subject
 * combo, number boxes and check lists, starts a search with button2 or a topic-tree click, and
 * follows the results in the narration window that opens modally. Results records that window's
 * count and first id, then clicks its stepping buttons in nested Modal calls, so end-of-results
 * messages are recorded too. Private handlers and methods are called by reflection where no real
 * mouse or button can reach them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace hadeeth.Tests
{
    [TestFixture]
    public class SearchTests : FormTest
    {
        private search Search()
        {
            search form = new search();
            // Shown modelessly, so the test keeps control while it sets boxes and clicks.
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs act, which opens the results window, and returns its count and first id, then the
        /// id shown after each step.
        /// </summary>
        private List<string> Results(Action act, params string[] steps)
        {
            List<string> shown = new List<string>();
            // The callback runs while the results window is up, before Modal sets its DialogResult
            // to OK and closes it. No window, as after a refused or empty search, leaves the list
            // empty.
            Modal(act, results =>
            {
                // The first entry joins label10, the match count, and seq, the first id, as
                // "count:id".
                shown.Add(Text(results, "label10") + ":" + Text(results, "seq"));
                foreach (string step in steps)
                {
                    // Each step runs in its own Modal, so a message box it raises is answered and
                    // recorded instead of blocking.
                    Modal(() => Click(results, step));
                    shown.Add(Text(results, "seq"));
                }
            });
            return shown;
        }

        private List<string> Results(search form, params string[] steps)
        {
            return Results(() => Click(form, "button2"), steps);
        }

        private static void ClickNode(search form, TreeNode node)
        {
            // Calls the click handler directly with a single left click at 0,0. The tests pass
            // bare nodes that carry only a Name.
            Call(form, "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        private static void Check(search form, string list, int index, bool check = true)
        {
            Get<CheckedListBox>(form, list).SetItemChecked(index, check);
        }

        [Test]
        public void Search_by_words_and_filters_steps_through_the_matching_rows_only()
        {
            search form = Search();
            Get<TextBox>(form, "fword").Text = "تجريبي";
            Check(form, "cl2", 0);
            // The word matches all six rows, and the first cl2 entry narrows them to 1, 5 and 6.
            // The steps then trace next 5, next 6, pre 5, first 1, last 6, pre 5, next 6.
            Assert.AreEqual(new[] { "3:1", "5", "6", "5", "1", "6", "5", "6" }, Results(form, "next", "next", "pre", "first", "last", "pre", "next"));
            // A third next past row 6 stays on 6 and records the end message once.
            Assert.AreEqual(new[] { "3:1", "5", "6", "6" }, Results(form, "next", "next", "next"));
            Assert.AreEqual(new[] { " انتهت نتائج البحث" }, messages);
            // The static mystring, reset in SetUp, is still empty after the searches.
            Assert.AreEqual("", search.mystring);

            Get<TextBox>(form, "sword").Text = "الصلاة";
            Get<ComboBox>(form, "subject").SelectedIndex = 13;
            Get<TextBox>(form, "hnum").Text = "26";
            Get<TextBox>(form, "pnum").Text = "9";
            Check(form, "cl2", 0, false);
            Check(form, "cl1", 3);
            // With cl2 unchecked again, all the filters together match only row 4.
            Assert.AreEqual(new[] { "1:4" }, Results(form));
        }

        [Test]
        public void A_search_with_no_match_says_so_and_the_results_window_closes()
        {
            search form = Search();
            Get<TextBox>(form, "fword").Text = "تجريبي";
            Get<TextBox>(form, "pnum").Text = "10";
            // With page 10 no row matches, so no results window opens and only the message is
            // recorded.
            Assert.IsEmpty(Results(form));
            Get<TextBox>(form, "pnum").Text = "";
            // Typed text that is not in the subject list also finds nothing.
            Get<ComboBox>(form, "subject").Text = "موضوع غير موجود";
            Assert.IsEmpty(Results(form));
            Assert.IsEmpty(Results(() => ClickNode(form, new TreeNode { Name = "13" })));
            Assert.AreEqual(Enumerable.Repeat("لا يوجد نتائج مطابقة لما تبحث عنه", 3), messages);
            // After three failed searches no narration window is left visible.
            Assert.IsFalse(Application.OpenForms.OfType<newhadeeth>().Any(f => f.Visible));
        }

        [Test]
        public void A_second_word_without_a_first_is_refused()
        {
            search form = Search();
            Get<TextBox>(form, "sword").Text = "الصلاة";
            Assert.IsEmpty(Results(form));
            Assert.IsEmpty(Results(() => ClickNode(form, new TreeNode { Name = "8" })));
            // A second word without a first is refused in both the button and the tree searches,
            // with the same message each time.
            Assert.AreEqual(new[] { " من فضلك أدخل الكلمة في الخانة الأولى بدل الثانية", " من فضلك أدخل الكلمة في الخانة الأولى بدل الثانية" }, messages);
        }

        [Test]
        public void A_class_number_replaces_the_other_filters()
        {
            search form = Search();
            Get<TextBox>(form, "fword").Text = "غير موجود";
            Check(form, "cl2", 0);
            Get<TextBox>(form, "cid").Text = "12";
            // The class number 12 alone yields row 3, although the first word matches nothing and
            // cl2 is checked.
            Assert.AreEqual(new[] { "1:3" }, Results(form));
        }

        [Test]
        public void Number_literal_turns_non_digits_into_null()
        {
            search form = Search();
            // Trims, then accepts digits only: " 42 " gives 42, while "4a", "-3" and the empty
            // text give Null.
            Assert.AreEqual(new[] { "42", "Null", "Null", "Null" }, new[] { " 42 ", "4a", "-3", "" }.Select(text => Call(form, "NumberLiteral", text)));
        }

        [Test]
        public void The_topic_tree_loads_children_and_a_leaf_opens_its_narrations()
        {
            search form = Search();
            TreeView tree = Get<TreeView>(form, "treeView1");
            Assert.AreEqual(new[] { "العقيدة", "العبادات", "الأخلاق" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
            TreeNode worship = tree.Nodes[1];
            // The first click on a root loads its children and expands it.
            ClickNode(form, worship);
            Assert.AreEqual(new[] { "الصلاة", "الصيام" }, worship.Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.IsTrue(worship.IsExpanded);
            // A second click must not load the children again, so the count stays 2.
            ClickNode(form, worship);
            Assert.AreEqual(2, worship.Nodes.Count);
            ClickNode(form, worship.Nodes[0]);
            Assert.AreEqual(new[] { "فضل الصلاة", "صلاة الجماعة" }, worship.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.AreEqual(new[] { "1:1" }, Results(() => ClickNode(form, worship.Nodes[0].Nodes[1])));
            Get<TextBox>(form, "fword").Text = "تجريبي";
            // With a word, leaf 13 gives rows 3 and 5, and next steps to 5. The checks below show
            // that cl2, the page box, the third word and the subject combo narrow tree searches
            // too.
            Assert.AreEqual(new[] { "2:3", "5" }, Results(() => ClickNode(form, new TreeNode { Name = "13" }), "next"));
            Check(form, "cl2", 0);
            Assert.AreEqual(new[] { "1:5" }, Results(() => ClickNode(form, new TreeNode { Name = "13" })));
            Check(form, "cl2", 0, false);
            Get<TextBox>(form, "fword").Text = "";
            Get<TextBox>(form, "pnum").Text = "55";
            Assert.AreEqual(new[] { "1:5" }, Results(() => ClickNode(form, new TreeNode { Name = "13" })));
            Get<TextBox>(form, "pnum").Text = "";
            Get<TextBox>(form, "tword").Text = "الرحمة";
            Get<ComboBox>(form, "subject").SelectedIndex = 11;
            Assert.AreEqual(new[] { "1:5" }, Results(() => ClickNode(form, new TreeNode { Name = "13" })));
        }

        [Test]
        public void Sources_from_the_sixteenth_on_skip_id_16_in_both_searches()
        {
            search form = Search();
            Check(form, "cl1", 15);
            // Index 15 of cl1 must pick the same rows in the button search and in the tree search,
            // each finding only row 3.
            Assert.AreEqual(new[] { "1:3" }, Results(form));
            ClickNode(form, Get<TreeView>(form, "treeView1").Nodes[2]);
            ClickNode(form, Get<TreeView>(form, "treeView1").Nodes[2].Nodes[0]);
            Assert.AreEqual(new[] { "1:3" }, Results(() => ClickNode(form, Get<TreeView>(form, "treeView1").Nodes[2].Nodes[0].Nodes[0])));
        }

        [Test]
        public void Show_and_hide_buttons_and_the_help_panel()
        {
            search form = Search();
            foreach (string[] pair in new[] { new[] { "refid", "cl1" }, new[] { "button3", "cl2" }, new[] { "button4", "treeView1" } })
            {
                Assert.AreEqual("إخفاء", Text(form, pair[0]));
                Click(form, pair[0]);
                // Each button hides its control and switches its own text, and a second click
                // restores both.
                Assert.AreEqual(new object[] { false, "إظهار" }, new object[] { Get<Control>(form, pair[1]).Visible, Text(form, pair[0]) });
                Click(form, pair[0]);
                Assert.AreEqual(new object[] { true, "إخفاء" }, new object[] { Get<Control>(form, pair[1]).Visible, Text(form, pair[0]) });
            }
            Panel help = Get<Panel>(form, "panel2");
            Assert.IsFalse(help.Visible);
            // The help label's handler is called by reflection; button1 then hides the panel
            // again.
            Call(form, "label14_Click", null, EventArgs.Empty);
            Assert.IsTrue(help.Visible);
            Click(form, "button1");
            Assert.IsFalse(help.Visible);
        }

        [Test]
        public void The_sources_window_lists_the_reference_table()
        {
            search form = Search();
            Call(form, "button1_Click", null, EventArgs.Empty);
            // The handler returned while the sources window stayed open, so it was shown
            // modelessly, and Single requires exactly one.
            ListBox list = Get<ListBox>(Application.OpenForms.OfType<refeer>().Single(), "listBox1");
            Assert.AreEqual(57, list.Items.Count);
            // The items are bound rows, so GetItemText reads their ref column through
            // DisplayMember.
            Assert.AreEqual(new[] { "صحيح البخاري", "مصنف ابن أبي شيبة", "فتح الباري" }, new[] { 0, 15, 56 }.Select(i => list.GetItemText(list.Items[i])));
        }
    }
}
