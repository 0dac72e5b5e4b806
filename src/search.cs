/*
 * A Windows Forms search screen that turns the typed words, subject, hadith number, page, checked
 * sources, checked classes and class number into Jet SQL text, then opens a results form. The
 * search button and a click on a leaf of the category tree each build three statements from the
 * same condition: a row select, a count and a max/min of id. These are stored in public static
 * fields before a newhadeeth dialog is shown modally. The tree gets its root nodes on Load and its
 * child nodes on each click. Every query goes through PDataset, which fills a new DataSet from the
 * mdb file.
 */
namespace hadeeth
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class search : Form
    {
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private CheckedListBox cl1;
        private CheckedListBox cl2;
        private TextBox cid;
        private TextBox fword;
        private ComboBox subject;
        private GroupBox groupBox1;
        /// <summary>
        /// Scratch value holding the refid or classid for the checked item being processed; each
        /// loop overwrites it.
        /// </summary>
        private int ind = 0;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox hnum;
        private OleDbCommand comm = new OleDbCommand();
        private TextBox pnum;
        private Panel panel1;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Button refid;
        private TextBox sword;
        private TextBox tword;
        private TreeView treeView1;
        /// <summary>
        /// maxmin, resultcount, selected and mystring are overwritten by each search just before
        /// the results dialog opens, so they always describe the latest search.
        /// </summary>
        public static string maxmin = "";
        public static string resultcount = "";
        public static TextBox qall3;
        public static TextBox qall4;
        public static string selected = "";
        /// <summary>
        /// cond holds the word, subject, number and page clauses, cond1 the OR list of refids,
        /// cond2 the OR list of classids, and condall their combination. Both search paths clear
        /// all four first so that text from a previous search does not carry over.
        /// </summary>
        private string cond = "";
        private string cond1 = "";
        private string cond2 = "";
        private string condall = "";
        public static string mystring = "";
        private _0TasshilnnnDataSet8 _0TasshilnnnDataSet8;
        private _0TasshilnnnDataSet9 _0TasshilnnnDataSet9;
        private BindingSource referenceBindingSource;
        private BindingSource subjectBindingSource;
        private hadeeth._0TasshilnnnDataSet8TableAdapters.referenceTableAdapter referenceTableAdapter;
        private hadeeth._0TasshilnnnDataSet9TableAdapters.subjectTableAdapter subjectTableAdapter;
        private System.ComponentModel.IContainer components = null;

        public search()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            refeer refeer = new refeer();
            refeer.Show();
        }

        /// <summary>
        /// Hides panel2 again after label14_Click has shown it.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            this.panel2.Visible = false;
        }

        /// <summary>
        /// Wired to the refid button, not to button2. It toggles the source list cl1 and sets
        /// refid's caption to the matching hide or show word.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!this.cl1.Visible)
            {
                this.cl1.Visible = true;
                this.refid.Text = "إخفاء";
            }
            else
            {
                this.cl1.Visible = false;
                this.refid.Text = "إظهار";
            }
        }

        /// <summary>
        /// Main search, wired to button2. It builds cond, cond1 and cond2, joins them into condall,
        /// and turns condall into the three statements.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            int i;
            mystring = "";
            this.cond = "";
            this.cond1 = "";
            this.cond2 = "";
            this.condall = "";
            // A second word with no first word and no class number only shows a note, and no query
            // is built.
            if ((((this.fword.Text == "") || (this.fword.Text.Trim() == "")) && (this.cid.Text == "")) && (this.sword.Text.Trim() != ""))
            {
                MessageBox.Show(" من فضلك أدخل الكلمة في الخانة الأولى بدل الثانية", "ملاحظة", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.fword.Text != "")
                {
                    // Doubling single quotes keeps a quote typed in the word inside the LIKE
                    // string literal.
                    this.cond = this.cond + " hadith like  '%" + this.fword.Text.Replace("'", "''") + "%' ";
                }
                else
                {
                    // With no first word, a fixed one-letter pattern keeps cond non-empty, so
                    // every later clause can start with " and". It also means only texts
                    // containing that letter can match.
                    this.cond = this.cond + " hadith like  '%ا%' ";
                }
                if (this.sword.Text != "")
                {
                    this.cond = this.cond + " and hadith like  '%" + this.sword.Text.Replace("'", "''") + "%' ";
                }
                if (this.tword.Text != "")
                {
                    this.cond = this.cond + " and hadith like  '%" + this.tword.Text.Replace("'", "''") + "%' ";
                }
                if ((this.subject.Text != "") && (this.subject.Text != "-------"))
                {
                    // A typed subject that is not in the list has no value; like NumberLiteral,
                    // Null then matches no rows rather than breaking the statement.
                    this.cond = this.cond + " and subid1 =" + (this.subject.SelectedValue ?? "Null");
                }
                if (this.hnum.Text != "")
                {
                    this.cond = this.cond + " and num= " + NumberLiteral(this.hnum.Text);
                }
                if (this.pnum.Text != "")
                {
                    this.cond = this.cond + " and page= " + NumberLiteral(this.pnum.Text);
                }
                // A checked index maps to a refid of index+1 below 15 and index+2 from 15 on. For
                // example, index 3 gives refid=4 and index 15 gives refid=17, so refid 16 is never
                // produced.
                for (i = 0; i < this.cl1.CheckedItems.Count; i++)
                {
                    if (this.cl1.CheckedIndices[i] < 15)
                    {
                        this.ind = this.cl1.CheckedIndices[i] + 1;
                    }
                    else
                    {
                        this.ind = this.cl1.CheckedIndices[i] + 2;
                    }
                    this.cond1 = this.cond1 + " refid=" + this.ind;
                    if (i < (this.cl1.CheckedItems.Count - 1))
                    {
                        this.cond1 = this.cond1 + " or ";
                    }
                }
                // Class index i maps to classid i+1. Checking indexes 0 and 2 gives " classid=1 or
                // classid=3".
                for (i = 0; i < this.cl2.CheckedItems.Count; i++)
                {
                    this.ind = this.cl2.CheckedIndices[i] + 1;
                    this.cond2 = this.cond2 + " classid=" + this.ind;
                    if (i < (this.cl2.CheckedItems.Count - 1))
                    {
                        this.cond2 = this.cond2 + " or ";
                    }
                }
                // For example, one word plus sources 0 and 3 gives " hadith like '%w%'  and (
                // refid=1 or  refid=4)".
                this.condall = this.condall + this.cond;
                if (this.cond1.Length > 0)
                {
                    this.condall = this.condall + " and (" + this.cond1 + ")";
                }
                if (this.cond2.Length > 0)
                {
                    this.condall = this.condall + " and (" + this.cond2 + ")";
                }
                // A class number replaces condall outright, so every word, subject, number, page,
                // source and class criterion is dropped.
                if (this.cid.Text != "")
                {
                    this.condall = " ClassNumber1= " + NumberLiteral(this.cid.Text);
                }
                // The three statements share condall and the same join conditions, so the count
                // and the id range describe exactly the rows the select returns.
                mystring = "select h.hadith,r.ref,h.classid,h.num,h.page,s.subject,h.subid2,h.subid3,h.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3 from thadith as h,reference as r,subject as s,classify as c where  " + this.condall + " and s.id=h.subid1 and r.id=h.refid and c.id=h.classid order by h.id";
                resultcount = " select count(h.id) from thadith as h,reference as r,subject as s,classify as c where  " + this.condall + " and s.id=h.subid1 and r.id=h.refid and c.id=h.classid";
                maxmin = " select max(h.id),min(h.id) from thadith as h,reference as r,subject as s,classify as c where  " + this.condall + " and s.id=h.subid1 and r.id=h.refid and c.id=h.classid";
                selected = this.fword.Text;
                // ShowDialog blocks until the results form closes, and the using block then
                // disposes it.
                using (newhadeeth results = new newhadeeth())
                {
                    results.ShowDialog();
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (!this.cl2.Visible)
            {
                this.cl2.Visible = true;
                this.button3.Text = "إخفاء";
            }
            else
            {
                this.cl2.Visible = false;
                this.button3.Text = "إظهار";
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (this.treeView1.Visible)
            {
                this.treeView1.Visible = false;
                this.button4.Text = "إظهار";
            }
            else
            {
                this.treeView1.Visible = true;
                this.button4.Text = "إخفاء";
            }
        }

        /// <summary>
        /// Replaces parent's children with the tree rows one depth deeper whose parentid equals
        /// parentname. A node with no such rows turns dark green, which marks it as a leaf. The new
        /// children get no children of their own until they are clicked in turn. parentname is
        /// inserted unquoted, so it must be a numeric id.
        /// </summary>
        public void addchild(TreeNode parent, int parentdepth, string parentname)
        {
            int num = parentdepth + 1;
            DataSet dataset = this.PDataset("Select * from tree where depth =" + num.ToString() + " and parentid=" + parentname);
            parent.Nodes.Clear();
            if (dataset.Tables[0].Rows.Count == 0)
            {
                parent.ForeColor = Color.DarkGreen;
            }
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                TreeNode node = new TreeNode {
                    Text = row["ntext"].ToString(),
                    Name = row["id"].ToString()
                };
                int num2 = int.Parse(row["depth"].ToString());
                parent.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Turns text into a digits-only number literal. NumberStyles.None rejects signs,
        /// separators and inner spaces, and Trim removes outer whitespace. For example, " 0042 "
        /// gives "42". "12a", an empty string or a value beyond the long range gives "Null", and
        /// comparing a column with Null matches no rows.
        /// </summary>
        private static string NumberLiteral(string text)
        {
            long value;
            if (long.TryParse(text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                return value.ToString(CultureInfo.InvariantCulture);
            }
            return "Null";
        }

        private void cid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler is shared by cid, hnum and pnum. Only the digits 0 to 9, which
            // NumberLiteral reads, and control keys such as backspace are allowed through,
            // although pasted text can still get past it.
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout. Text and placement come from resources, cl1 gets 56 items and cl2
        /// gets 17. It wires refid to button2_Click, button2 to the main search, cid, hnum and pnum
        /// to one KeyPress filter, and the tree clicks, label14 events and Load to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fword = new TextBox();
            this.sword = new TextBox();
            this.tword = new TextBox();
            this.cid = new TextBox();
            this.hnum = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label9 = new Label();
            this.refid = new Button();
            this.button3 = new Button();
            this.label11 = new Label();
            this.label10 = new Label();
            this.pnum = new TextBox();
            this.cl1 = new CheckedListBox();
            this.cl2 = new CheckedListBox();
            this.label7 = new Label();
            this.button4 = new Button();
            this.panel1 = new Panel();
            this.treeView1 = new TreeView();
            this.label8 = new Label();
            this.label12 = new Label();
            this.groupBox1 = new GroupBox();
            this.subject = new System.Windows.Forms.ComboBox();
            this.subjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._0TasshilnnnDataSet9 = new _0TasshilnnnDataSet9();
            this.button2 = new Button();
            this.label13 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label14 = new Label();
            this.referenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._0TasshilnnnDataSet8 = new _0TasshilnnnDataSet8();
            this.panel2 = new Panel();
            this.label15 = new Label();
            this.button1 = new Button();
            this.referenceTableAdapter = new hadeeth._0TasshilnnnDataSet8TableAdapters.referenceTableAdapter();
            this.subjectTableAdapter = new hadeeth._0TasshilnnnDataSet9TableAdapters.subjectTableAdapter();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.subjectBindingSource).BeginInit();
            this._0TasshilnnnDataSet9.BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.referenceBindingSource).BeginInit();
            this._0TasshilnnnDataSet8.BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(search));
            manager.ApplyResources(this.fword, "fword");
            this.fword.Name = "fword";
            manager.ApplyResources(this.sword, "sword");
            this.sword.Name = "sword";
            manager.ApplyResources(this.tword, "tword");
            this.tword.Name = "tword";
            manager.ApplyResources(this.cid, "cid");
            this.cid.Name = "cid";
            this.cid.KeyPress += new KeyPressEventHandler(this.cid_KeyPress);
            manager.ApplyResources(this.hnum, "hnum");
            this.hnum.Name = "hnum";
            this.hnum.KeyPress += new KeyPressEventHandler(this.cid_KeyPress);
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            manager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            manager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            manager.ApplyResources(this.refid, "refid");
            this.refid.Name = "refid";
            this.refid.UseVisualStyleBackColor = true;
            this.refid.Click += new EventHandler(this.button2_Click);
            manager.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            manager.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            manager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            manager.ApplyResources(this.pnum, "pnum");
            this.pnum.Name = "pnum";
            this.pnum.KeyPress += new KeyPressEventHandler(this.cid_KeyPress);
            this.cl1.CheckOnClick = true;
            this.cl1.Cursor = Cursors.Hand;
            manager.ApplyResources(this.cl1, "cl1");
            this.cl1.FormattingEnabled = true;
            this.cl1.Items.AddRange(new object[] { 
                manager.GetString("cl1.Items"), manager.GetString("cl1.Items1"), manager.GetString("cl1.Items2"), manager.GetString("cl1.Items3"), manager.GetString("cl1.Items4"), manager.GetString("cl1.Items5"), manager.GetString("cl1.Items6"), manager.GetString("cl1.Items7"), manager.GetString("cl1.Items8"), manager.GetString("cl1.Items9"), 
                manager.GetString("cl1.Items10"), manager.GetString("cl1.Items11"), manager.GetString("cl1.Items12"), manager.GetString("cl1.Items13"), manager.GetString("cl1.Items14"), manager.GetString("cl1.Items15"), manager.GetString("cl1.Items16"), manager.GetString("cl1.Items17"), manager.GetString("cl1.Items18"), manager.GetString("cl1.Items19"), 
                manager.GetString("cl1.Items20"), manager.GetString("cl1.Items21"), manager.GetString("cl1.Items22"), manager.GetString("cl1.Items23"), manager.GetString("cl1.Items24"), manager.GetString("cl1.Items25"), manager.GetString("cl1.Items26"), manager.GetString("cl1.Items27"), manager.GetString("cl1.Items28"), manager.GetString("cl1.Items29"), 
                manager.GetString("cl1.Items30"), manager.GetString("cl1.Items31"), manager.GetString("cl1.Items32"), manager.GetString("cl1.Items33"), manager.GetString("cl1.Items34"), manager.GetString("cl1.Items35"), manager.GetString("cl1.Items36"), manager.GetString("cl1.Items37"), manager.GetString("cl1.Items38"), manager.GetString("cl1.Items39"), 
                manager.GetString("cl1.Items40"), manager.GetString("cl1.Items41"), manager.GetString("cl1.Items42"), manager.GetString("cl1.Items43"), manager.GetString("cl1.Items44"), manager.GetString("cl1.Items45"), manager.GetString("cl1.Items46"), manager.GetString("cl1.Items47"), manager.GetString("cl1.Items48"), manager.GetString("cl1.Items49"), 
                manager.GetString("cl1.Items50"), manager.GetString("cl1.Items51"), manager.GetString("cl1.Items52"), manager.GetString("cl1.Items53"), manager.GetString("cl1.Items54"), manager.GetString("cl1.Items55")
             });
            this.cl1.Name = "cl1";
            this.cl2.CheckOnClick = true;
            this.cl2.Cursor = Cursors.Hand;
            manager.ApplyResources(this.cl2, "cl2");
            this.cl2.FormattingEnabled = true;
            this.cl2.Items.AddRange(new object[] { 
                manager.GetString("cl2.Items"), manager.GetString("cl2.Items1"), manager.GetString("cl2.Items2"), manager.GetString("cl2.Items3"), manager.GetString("cl2.Items4"), manager.GetString("cl2.Items5"), manager.GetString("cl2.Items6"), manager.GetString("cl2.Items7"), manager.GetString("cl2.Items8"), manager.GetString("cl2.Items9"), 
                manager.GetString("cl2.Items10"), manager.GetString("cl2.Items11"), manager.GetString("cl2.Items12"), manager.GetString("cl2.Items13"), manager.GetString("cl2.Items14"), manager.GetString("cl2.Items15"), manager.GetString("cl2.Items16")
             });
            this.cl2.Name = "cl2";
            manager.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = SystemColors.Desktop;
            this.label7.Name = "label7";
            manager.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.panel1.BackColor = Color.FromArgb(0xe4, 0xfc, 0xfb);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            manager.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.treeView1.BackColor = Color.FromArgb(220, 0xfc, 250);
            manager.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.ForeColor = SystemColors.WindowText;
            this.treeView1.Name = "treeView1";
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            manager.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = Color.Maroon;
            this.label8.Name = "label8";
            manager.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = Color.Maroon;
            this.label12.Name = "label12";
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.subject);
            this.groupBox1.FlatStyle = FlatStyle.Flat;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.subject.DataSource = this.subjectBindingSource;
            this.subject.DisplayMember = "subject";
            manager.ApplyResources(this.subject, "subject");
            this.subject.FormattingEnabled = true;
            this.subject.Name = "subject";
            this.subject.ValueMember = "id";
            this.subjectBindingSource.DataMember = "subject";
            this.subjectBindingSource.DataSource = this._0TasshilnnnDataSet9;
            this._0TasshilnnnDataSet9.DataSetName = "_0TasshilnnnDataSet9";
            this._0TasshilnnnDataSet9.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.button2.BackColor = SystemColors.GradientActiveCaption;
            this.button2.Cursor = Cursors.Hand;
            this.button2.FlatAppearance.MouseOverBackColor = Color.Cyan;
            manager.ApplyResources(this.button2, "button2");
            this.button2.ForeColor = SystemColors.Desktop;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click_2);
            manager.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = SystemColors.ActiveCaption;
            this.label13.Name = "label13";
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.label14.Cursor = Cursors.Hand;
            manager.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = SystemColors.HotTrack;
            this.label14.Name = "label14";
            this.label14.MouseLeave += new EventHandler(this.label14_MouseLeave);
            this.label14.Click += new EventHandler(this.label14_Click);
            this.label14.MouseHover += new EventHandler(this.label14_MouseHover);
            this.referenceBindingSource.DataMember = "reference";
            this.referenceBindingSource.DataSource = this._0TasshilnnnDataSet8;
            this._0TasshilnnnDataSet8.DataSetName = "_0TasshilnnnDataSet8";
            this._0TasshilnnnDataSet8.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.panel2.BackColor = Color.SkyBlue;
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.button1);
            manager.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            manager.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.button1.BackColor = SystemColors.GradientActiveCaption;
            this.button1.Cursor = Cursors.Hand;
            this.button1.FlatAppearance.MouseOverBackColor = Color.Cyan;
            manager.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = SystemColors.Desktop;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click_2);
            this.referenceTableAdapter.ClearBeforeFill = true;
            this.subjectTableAdapter.ClearBeforeFill = true;
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.treeView1);
            base.Controls.Add(this.button4);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.cl1);
            base.Controls.Add(this.cl2);
            base.Controls.Add(this.refid);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.hnum);
            base.Controls.Add(this.cid);
            base.Controls.Add(this.tword);
            base.Controls.Add(this.sword);
            base.Controls.Add(this.fword);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.pnum);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.groupBox1);
            base.Name = "search";
            this.Load += new EventHandler(this.search_Load);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize) this.subjectBindingSource).EndInit();
            this._0TasshilnnnDataSet9.EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.referenceBindingSource).EndInit();
            this._0TasshilnnnDataSet8.EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// label14 acts like a link: clicking it shows panel2, and hovering and leaving switch its
        /// colour between red and blue.
        /// </summary>
        private void label14_Click(object sender, EventArgs e)
        {
            this.panel2.Visible = true;
        }

        private void label14_MouseHover(object sender, EventArgs e)
        {
            this.label14.ForeColor = Color.Red;
        }

        private void label14_MouseLeave(object sender, EventArgs e)
        {
            this.label14.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Runs one select against the mdb file and returns the filled DataSet, whose first table
        /// holds the rows. Fill opens and closes the connection itself when it is given a closed
        /// one.
        /// </summary>
        protected DataSet PDataset(string Select_Statement)
        {
            OleDbConnection selectConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=0Tasshilnnn.mdb");
            OleDbDataAdapter adapter = new OleDbDataAdapter(Select_Statement, selectConnection);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// Filling the subject table populates the subject combo box. Clearing its Text afterwards
        /// leaves no subject chosen, so the subject clause is skipped until the user picks one. The
        /// root nodes are the tree rows at depth 0.
        /// </summary>
        private void search_Load(object sender, EventArgs e)
        {
            this.subjectTableAdapter.Fill(this._0TasshilnnnDataSet9.subject);
            this.subject.Text = "";
            DataSet dataset = this.PDataset("Select id, ntext,depth from tree where depth=0");
            this.treeView1.Nodes.Clear();
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                TreeNode node = new TreeNode {
                    Text = row["ntext"].ToString(),
                    Name = row["id"].ToString()
                };
                this.treeView1.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Each click reloads the node's children from the database. A node with children toggles
        /// between expanded and collapsed. A node without children runs a search limited to hadiths
        /// whose ClassNumber1, 2 or 3 equals that node's id.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            int i;
            DataSet dataset = this.PDataset("Select id, ntext,depth from tree where id=" + e.Node.Name);
            TreeNode node = new TreeNode();
            // Rows[0] throws when no tree row has the node's id.
            DataRow row = dataset.Tables[0].Rows[0];
            node.Text = row["ntext"].ToString();
            node.Name = row["id"].ToString();
            this.addchild(e.Node, int.Parse(row["depth"].ToString()), node.Name);
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.Collapse();
                }
                else
                {
                    e.Node.Expand();
                }
            }
            else
            {
                mystring = "";
                this.cond = "";
                this.cond1 = "";
                this.cond2 = "";
                this.condall = "";
                // Unlike the main search, no placeholder clause is added here, so cond can be
                // empty or start with " and".
                if ((this.fword.Text.Trim() == "") && (this.sword.Text.Trim() != ""))
                {
                    MessageBox.Show(" من فضلك أدخل الكلمة في الخانة الأولى بدل الثانية", "ملاحظة", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (this.fword.Text != "")
                    {
                        this.cond = this.cond + " hadith like  '%" + this.fword.Text.Replace("'", "''") + "%' ";
                    }
                    if (this.sword.Text != "")
                    {
                        this.cond = this.cond + " and hadith like  '%" + this.sword.Text.Replace("'", "''") + "%' ";
                    }
                    if (this.tword.Text != "")
                    {
                        this.cond = this.cond + " and hadith like  '%" + this.tword.Text.Replace("'", "''") + "%' ";
                    }
                    // The subject clause is written with or without a leading "and", depending on
                    // whether a clause comes before it. A typed subject that is not in the list
                    // gives Null, which matches no rows.
                    if ((this.subject.Text != "") && ((this.cond != "") && (this.subject.Text != "-------")))
                    {
                        this.cond = this.cond + " and subid1 =" + (this.subject.SelectedValue ?? "Null");
                    }
                    if (((this.subject.Text != "") && (this.cond == "")) && (this.subject.Text != "-------"))
                    {
                        this.cond = this.cond + " subid1 =" + (this.subject.SelectedValue ?? "Null");
                    }
                    if (this.hnum.Text != "")
                    {
                        this.cond = this.cond + " and num= " + NumberLiteral(this.hnum.Text);
                    }
                    if (this.pnum.Text != "")
                    {
                        this.cond = this.cond + " and page= " + NumberLiteral(this.pnum.Text);
                    }
                    // With no first word the first clause still starts with "and", which is dropped.
                    if (this.cond.StartsWith(" and"))
                    {
                        // Cutting four characters removes " and" and keeps the space. For example,
                        // only page 5 gives " and page= 5", which becomes " page= 5".
                        this.cond = this.cond.Substring(4);
                    }
                    // Sources map to refids as in the main search: index+1 below 15, index+2 on.
                    for (i = 0; i < this.cl1.CheckedItems.Count; i++)
                    {
                        this.ind = this.cl1.CheckedIndices[i] < 15 ? this.cl1.CheckedIndices[i] + 1 : this.cl1.CheckedIndices[i] + 2;
                        this.cond1 = this.cond1 + " refid=" + this.ind;
                        if (i < (this.cl1.CheckedItems.Count - 1))
                        {
                            this.cond1 = this.cond1 + " or ";
                        }
                    }
                    for (i = 0; i < this.cl2.CheckedItems.Count; i++)
                    {
                        this.ind = this.cl2.CheckedIndices[i] + 1;
                        this.cond2 = this.cond2 + " classid=" + this.ind;
                        if (i < (this.cl2.CheckedItems.Count - 1))
                        {
                            this.cond2 = this.cond2 + " or ";
                        }
                    }
                    this.condall = this.condall + this.cond;
                    if (this.cond1.Length > 0)
                    {
                        if (this.condall != "")
                        {
                            this.condall = this.condall + " and (" + this.cond1 + ")";
                        }
                        else
                        {
                            this.condall = this.condall + " (" + this.cond1 + ")";
                        }
                    }
                    if (this.cond2.Length > 0)
                    {
                        if (this.condall != "")
                        {
                            this.condall = this.condall + " and (" + this.cond2 + ")";
                        }
                        else
                        {
                            this.condall = this.condall + " (" + this.cond2 + ")";
                        }
                    }
                    // The trailing " and " lets the tree clause follow directly. With no criteria
                    // at all, condall stays empty and the WHERE begins with tr.id.
                    if (this.condall != "")
                    {
                        this.condall = this.condall + " and ";
                    }
                    // The tree table is joined only to test the clicked id against the three
                    // class-number columns. e.Node.Name comes from an id column and is inserted
                    // unquoted.
                    mystring = "select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3  from thadith as th,tree as tr ,reference as r,subject as s,classify as c   where " + this.condall + "  tr.id=" + e.Node.Name + " and (th.ClassNumber1=tr.id or th.ClassNumber2=tr.id or th.ClassNumber3=tr.id )and  s.id=th.subid1 and r.id=th.refid and c.id=th.classid order by th.id";
                    resultcount = "select count(th.id) from thadith as th,tree as tr ,reference as r,subject as s,classify as c   where " + this.condall + "  tr.id=" + e.Node.Name + " and (th.ClassNumber1=tr.id or th.ClassNumber2=tr.id or th.ClassNumber3=tr.id )and  s.id=th.subid1 and r.id=th.refid and c.id=th.classid";
                    maxmin = "select max(th.id),min(th.id) from thadith as th,tree as tr ,reference as r,subject as s,classify as c   where " + this.condall + "  tr.id=" + e.Node.Name + " and (th.ClassNumber1=tr.id or th.ClassNumber2=tr.id or th.ClassNumber3=tr.id )and  s.id=th.subid1 and r.id=th.refid and c.id=th.classid";
                    selected = this.fword.Text;
                    using (newhadeeth results = new newhadeeth())
                    {
                        results.ShowDialog();
                    }
                }
            }
        }
    }
}
