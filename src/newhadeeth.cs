/*
 * Browses, searches, adds, edits and prints rows of the thadith table, joined with its reference,
 * subject and classify rows, over one OLE DB connection that load opens and closing the form
 * closes. Load picks a mode: with search.mystring empty it browses the whole table by id;
 * otherwise it takes its queries from the static search fields and walks one open reader over the
 * results. The first, pre, next, last and go handlers and the Enter key in seq share depth,
 * isfirst and the readers, and fill the same controls from the column ordinals of query1. button2
 * and button1 prepare and insert a new row, and button3 updates the row whose id is in seq.
 * button4 and button5 copy the text into richTextBox1, which OnBeginPrint and OnPrintPage split
 * into lines and draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace hadeeth
{
    public class newhadeeth : Form
    {
        /// <summary>
        /// Designer container for the binding sources; Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Position returned by hadithtext.Find for search.selected. When the text is not found
        /// Find returns -1, setting SelectionStart to -1 throws, and the empty catch around each
        /// highlight swallows it, so the row is shown without colour.
        /// </summary>
        public int ii = 0;
      /// <summary>
      /// Every display path reads this column order: 0 hadith, 1 ref, 3 num, 4 page, 5 subject of
      /// subid1, 6 subid2, 7 subid3, 8 id, 9 class name, 10 to 12 the class numbers. In search mode
      /// search.mystring replaces it and must keep the same order, since the same ordinals are
      /// read.
      /// </summary>
      string query1 = "select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id,th.subid1,th.refid  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid order by th.id ";
        /// <summary>
        /// Row count; load shows it in label10, and last_Click turns it into depth in search mode.
        /// </summary>
        string query2 = "select count(id)from thadith";
        /// <summary>
        /// Highest id. In search mode search.maxmin replaces it; last_Click reads its column 0 and
        /// first_Click its column 1, so that query must return at least two columns.
        /// </summary>
        string maxs = "select max(id) from thadith";
        
                /// <summary>
                /// Reused by next and pre in browse mode for their id-range queries; its connection
                /// is set before each use.
                /// </summary>
                OleDbCommand comm4 = new OleDbCommand();
        /// <summary>
        /// Current position. In browse mode it becomes the id of the row shown. In search mode it
        /// counts rows from 1, except that it is 0 on the first row right after load or first,
        /// which is why next jumps from 0 straight to 2.
        /// </summary>
        int depth = 0;
        /// <summary>
        /// Remembered SelectedIndex of sub1, sub2, sub3 and refrence from the last insert. button2
        /// restores a box only when its value is below 80 (85 for refrence), so with these starting
        /// values the first new entry shows empty boxes.
        /// </summary>
        int ind1 = 80, ind2 = 80, ind3 = 80,ind4=85;
        /// <summary>
        /// Set by first_Click, whose row is read through read2 while read stays wherever it was. In
        /// search mode next then re-runs comm and reads one row before advancing, so it lands on
        /// the second row.
        /// </summary>
        bool isfirst = false;
       
        /// <summary>
        /// Runs query2 and then query1 at load; in search mode its reader stays open between clicks
        /// and serves as the cursor.
        /// </summary>
        OleDbCommand comm = new OleDbCommand();
        /// <summary>
        /// Gives the id a new row is expected to get; button2 only shows it in seq, and the insert
        /// in button1 does not send an id.
        /// </summary>
        OleDbCommand com = new OleDbCommand("select max(id)+1 from thadith");
        /// <summary>
        /// Look up the subject names of subid2 and subid3, which the join in query1 does not supply
        /// because it only joins subid1.
        /// </summary>
        OleDbCommand sub2com = new OleDbCommand(), sub3com = new OleDbCommand();

        /// <summary>
        /// Main reader. In search mode it stays open between clicks; in browse mode next and pre
        /// close it after use.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader read;
        /// <summary>
        /// Short-lived reader for single-row lookups, the new id and the update; each handler
        /// closes it before returning.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader read2;
        private System.Data.OleDb.OleDbDataReader subread2;
        private System.Data.OleDb.OleDbDataReader subread3;
        
        public newhadeeth()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only num and page are required; the class boxes may be empty and are stored as 0
            // below.
            if (num.Text == "" || page.Text == "")
                MessageBox.Show("الرجاء إدخال رقم الحديث و رقم الصفحة","تنبيه",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            else
            {
                // OLE DB binds parameters by position, not by the @p names, so indexes 0 to 10
                // must follow the order of the column list in the insert text.
                oleDbCommand1.Parameters[0].Value = hadithtext.Text.Trim();
                // Stores the list position plus one as classid, so item 0 of classid is saved as
                // 1, item 1 as 2, and so on.
                oleDbCommand1.Parameters[1].Value = classid.SelectedIndex + 1;
                oleDbCommand1.Parameters[2].Value = refrence.SelectedValue;
                oleDbCommand1.Parameters[3].Value = int.Parse(num.Text.Trim());
                oleDbCommand1.Parameters[4].Value = int.Parse(page.Text.Trim());

                // An empty subject box stores 23 instead of an id; load treats 23 in subid2 or
                // subid3 as no subject and shows an empty box.
                if (sub1.Text != "")
                {
                    oleDbCommand1.Parameters[5].Value = sub1.SelectedValue;
                    // Remembered so that the next new entry started by button2 opens with the same
                    // subject chosen.
                    ind1 = sub1.SelectedIndex;
                }
                else
                    oleDbCommand1.Parameters[5].Value = 23;

                if (sub2.Text != "")
                {
                    oleDbCommand1.Parameters[6].Value = sub2.SelectedValue;
                    ind2 = sub2.SelectedIndex;
                }
                else
                    oleDbCommand1.Parameters[6].Value = 23;
                if (sub3.Text != "")
                {
                    oleDbCommand1.Parameters[7].Value = sub3.SelectedValue;
                    ind3 = sub3.SelectedIndex;
                }
                else
                    oleDbCommand1.Parameters[7].Value = 23;
                // refrence has no empty-box branch, so its SelectedValue and index are taken as
                // they stand.
                ind4 = refrence.SelectedIndex;  
                // An empty class box stores 0, the designer default of these parameters.
                if (class1.Text != "")

                    oleDbCommand1.Parameters[8].Value = int.Parse(class1.Text);
                else
                    oleDbCommand1.Parameters[8].Value = 0;
                if (class2.Text != "")

                    oleDbCommand1.Parameters[9].Value = int.Parse(class2.Text.Trim());
                else
                    oleDbCommand1.Parameters[9].Value = 0;
                if (class3.Text != "")

                    oleDbCommand1.Parameters[10].Value = int.Parse(class3.Text.Trim());
                else
                    oleDbCommand1.Parameters[10].Value = 0;
                // The text is set on every insert; the designer only set up the eleven parameters,
                // whose order it must match.
                oleDbCommand1.CommandText = "insert into thadith(hadith,classid,refid,num,page,subid1,subid2,subid3,classnumber1,classnumber2,classnumber3) values(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11)";
                oleDbCommand1.ExecuteNonQuery();
                MessageBox.Show("تم إدخال الحديث", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A row now exists past the one shown, so last is re-enabled even if load disabled
                // it because the table held one row.
                last.Enabled = true;
           
            }
        }
        private void newhadeeth_Load(object sender, EventArgs e)
        {
            hadithtext.Text = "";

            // Fills the data sets behind refrence and the three subject boxes before any row text
            // is assigned to them.
            this.referenceTableAdapter1.Fill(this._0TasshilnnnDataSet8.reference);
            this.subjectTableAdapter.Fill(this._0TasshilnnnDataSet3.subject);
            // Search mode: the three queries come from the static search fields, and new entry,
            // typing an id and go are turned off, so only the results can be stepped through.
            if (search.mystring != "")
            {
                query1 = search.mystring; query2 = search.resultcount;
                maxs = search.maxmin;
                button2.Visible = false;
                seq.ReadOnly = true;
                go.Enabled = false;
                this.Text = "نتائج البحث";
            }
            // All commands share oleDbConnection1, so the single Open below serves every handler.
            comm.Connection = oleDbConnection1;
            sub2com.Connection = oleDbConnection1;
            sub3com.Connection = oleDbConnection1;

            // The connection is opened here once and left open until the form closes. Every
            // handler below runs commands on it without opening it.
            oleDbConnection1.Open();
                // The count is shown in label10; with exactly one row, there is nowhere to step
                // to, so the navigation buttons are disabled.
                comm.CommandText = query2;
                read = comm.ExecuteReader();
                read.Read();
                label10.Text = read.GetInt32(0).ToString();
                if (read.GetInt32(0) == 1)
                {
                    pre.Enabled = false; next.Enabled = false; last.Enabled = false;
                }

                // The count reader is closed before comm is executed again with query1.
                read.Close();
                comm.CommandText = query1;
                read = comm.ExecuteReader();
                
                // The reader is not closed after this row, so in search mode next continues from
                // it.
                if (read.Read())
                {
                    seq.Text = read.GetInt32(8).ToString();
                    hadithtext.Text = read.GetString(0).ToString();
                    num.Text = read.GetInt32(3).ToString();
                    page.Text = read.GetInt32(4).ToString();
                    refrence.Text = read.GetString(1);

                    sub1.Text = read.GetString(5);

                    // Marks the first occurrence of the searched text in green; see the note on ii
                    // for what happens when it is absent.
                    try
                    {
                        ii = hadithtext.Find(search.selected, RichTextBoxFinds.None);
                        hadithtext.SelectionStart = ii;
                        hadithtext.SelectionLength = search.selected.Length;
                        hadithtext.SelectionColor = Color.Green;
                        hadithtext.Focus();
                    }
                    catch (Exception) { }
                    sub2com.CommandText = "select subject from subject where id=" + read.GetInt32(6);
                                        
                    sub3com.CommandText = "select subject from subject where id=" + read.GetInt32(7);

                    // Each lookup yields one name; the subject id stored in the row is assumed to
                    // exist, or GetString on an empty reader throws.
                    subread2 = sub2com.ExecuteReader();
                    subread3 = sub3com.ExecuteReader();

                    subread2.Read();
                    subread3.Read();
                    sub2.Text = subread2.GetString(0);
                    sub3.Text = subread3.GetString(0);
                    subread2.Close();
                    subread3.Close();
                    // 23 is the value button1 stores for an empty box, so the looked-up name is
                    // cleared.
                    if (read.GetInt32(6) == 23)
                        sub2.Text = "";
                    if (read.GetInt32(7) == 23)

                        sub3.Text = "";
                    classid.Text = read.GetString(9);
                    // GetInt32 throws on a NULL class number, and the catch then shows 0, the same
                    // value button1 stores for an empty box.
                    try
                    {
                        class1.Text = read.GetInt32(10).ToString();
                    }
                    catch (Exception)
                    {
                        class1.Text = "0";
                    }
                    try
                    {
                        class2.Text = read.GetInt32(11).ToString();
                    }
                    catch (Exception)
                    {
                        class2.Text = "0";
                    }
                    try
                    {
                        class3.Text = read.GetInt32(12).ToString();
                    }
                    catch (Exception)
                    {
                        class3.Text = "0";
                    }
                }
                else
                {
                    // No row matched: the message is shown and the form closes itself during load.
                    MessageBox.Show("لا يوجد نتائج مطابقة لما تبحث عنه", "ملاحظة", MessageBoxButtons.OK, MessageBoxIcon.Information); hadithtext.Text = "" ;
                    Close();
                }

                 // The first row is showing, so there is nothing before it.
                 pre.Enabled = false;
                hadithtext.Focus();
        }

        private void next_Click(object sender, EventArgs e)
        {
            // From load or first depth is 0 while row 1 shows; the two steps make it 2. For
            // example, in browse mode the query then asks for id 2 or above, and in search mode
            // one Read moves to the second result.
            depth++;
            if (depth == 1) depth++;
            if (!first.Enabled) first.Enabled = true;
            if (!next.Enabled) next.Enabled = true;
            // Search mode after first: the cursor is reset to its first row so the Read below
            // moves to the second.
            if (isfirst && search.mystring != "")
            {
                read.Close();
                read = comm.ExecuteReader();
                read.Read();
                isfirst = false;
            }
            // Browse mode opens a new reader on every click instead of keeping a cursor.
            if (search.mystring == "")
            {
                comm4.Connection = oleDbConnection1;
                // Fetches the first row whose id is depth or above, so ids left by deleted rows
                // are passed over. When there is none, Read returns false and the "end of
                // results" branch runs.
                comm4.CommandText = "select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid and th.id>=" + depth.ToString() + " order by th.id";
                read = comm4.ExecuteReader();
            }
            // In search mode this advances the reader kept open since load or the last click.
            if (read.Read())
            {
                seq.Text = read.GetInt32(8).ToString();

                hadithtext.Text = read.GetString(0);
                num.Text = read.GetInt32(3).ToString();
                page.Text = read.GetInt32(4).ToString();
                refrence.Text = read.GetString(1);

                // The join in query1 returns the subject name of subid1 directly; only subid2 and
                // subid3 need the lookups below.
                sub1.Text = read.GetString(5);
                try
                {
                    ii = hadithtext.Find(search.selected, RichTextBoxFinds.None);
                    hadithtext.SelectionStart = ii;
                    hadithtext.SelectionLength = search.selected.Length;
                    hadithtext.SelectionColor = Color.Green;
                    hadithtext.Focus();
                }
                catch (Exception) { }
                // Unlike load, this path shows the name looked up for 23 instead of clearing the
                // box.
                sub2com.CommandText = "select subject from subject where id=" + read.GetInt32(6);

                sub3com.CommandText = "select subject from subject where id=" + read.GetInt32(7);

                subread2 = sub2com.ExecuteReader();
                subread3 = sub3com.ExecuteReader();

                subread2.Read();
                subread3.Read();
                sub2.Text = subread2.GetString(0);
                sub3.Text = subread3.GetString(0);
                subread2.Close();
                subread3.Close();

                classid.Text = read.GetString(9);
                try
                {
                    class1.Text = read.GetInt32(10).ToString();
                }
                catch (Exception)
                {
                    class1.Text = "0";
                }
                try
                {
                    class2.Text = read.GetInt32(11).ToString();
                }
                catch (Exception)
                {
                    class2.Text = "0";
                }
                try
                {
                    class3.Text = read.GetInt32(12).ToString();
                }
                catch (Exception)
                {
                    class3.Text = "0";
                }
                // In browse mode depth follows the id shown.
                if (search.mystring == "") depth = read.GetInt32(8);
                // label12 shows the position: the row id in browse mode, the 1-based row number in
                // search mode.
                label12.Text = depth.ToString();
            }
            else
            {
                MessageBox.Show(" انتهت نتائج البحث", "ملاحظة", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // No row was shown, so depth goes back to the row still showing.
                depth--;
                next.Enabled = false;
                last.Enabled = false;
            }
           
            // After any step forward there is a row behind, or the message path left the previous
            // row showing.
            pre.Enabled = true;
           // In search mode the reader is left open as the cursor for the next click.
           if (search.mystring == "")  read.Close();
        }

        /// <summary>
        /// Steps one row back. In browse mode the row with the next lower id is fetched. In search
        /// mode the query is re-run and the reader is advanced depth times, for example three Reads
        /// to reach the third row.
        /// </summary>
        private void pre_Click(object sender, EventArgs e)
        {    
            

            // In browse mode the decremented value is the highest id to look for; in search mode
            // it is the row number to reach.
            depth--;
            if (!next.Enabled) next.Enabled = true;
            if (!last.Enabled) last.Enabled = true;
            // Row 1 is reached, so pre turns itself off.
            if (depth == 1) pre.Enabled = false;
            // Closes either the search cursor or the last browse reader before a new one is
            // opened.
            read.Close();
            if (search.mystring == "")
            {
                comm4.Connection = oleDbConnection1;
                comm4.CommandText = "select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid and th.id<=" + depth.ToString() + " order by th.id desc";
                read = comm4.ExecuteReader();
                // Ids left by deleted rows are passed over: the nearest row below is shown, and
                // depth follows its id. Below the first row there is none, and nothing changes.
                if (!read.Read()) { read.Close(); depth++; pre.Enabled = false; return; }
                depth = read.GetInt32(8);
            }

            else
            {
                // comm still holds query1, so the results are read again from the start and
                // advanced depth times.
                read = comm.ExecuteReader();
                for (int i = 0; i < depth; i++)
                    read.Read();
                // The reader now stands on the row shown, so next must not re-run the query.
                isfirst = false;
            }

            seq.Text = read.GetInt32(8).ToString();
            hadithtext.Text = read.GetString(0).ToString();            
            num.Text = read.GetInt32(3).ToString();
            page.Text = read.GetInt32(4).ToString();
            refrence.Text = read.GetString(1);
            sub1.Text = read.GetString(5);
            try
            {
                ii = hadithtext.Find(search.selected, RichTextBoxFinds.None);
                hadithtext.SelectionStart = ii;
                hadithtext.SelectionLength = search.selected.Length;
                hadithtext.SelectionColor = Color.Green;
                hadithtext.Focus();
            }
            catch (Exception) { }
            // As in next, subid2 and subid3 names come from separate lookups.
            sub2com.CommandText = "select subject from subject where id=" + read.GetInt32(6);

            sub3com.CommandText = "select subject from subject where id=" + read.GetInt32(7);

            subread2 = sub2com.ExecuteReader();
            subread3 = sub3com.ExecuteReader();

            subread2.Read();
            subread3.Read();
            sub2.Text = subread2.GetString(0);
            sub3.Text = subread3.GetString(0);
            subread2.Close();
            subread3.Close();

            classid.Text = read.GetString(9);
            try
            {
                class1.Text = read.GetInt32(10).ToString();
            }
            catch (Exception)
            {
                class1.Text = "0";
            }
            try
            {
                class2.Text = read.GetInt32(11).ToString();
            }
            catch (Exception)
            {
                class2.Text = "0";
            }
            try
            {
                class3.Text = read.GetInt32(12).ToString();
            }
            catch (Exception)
            {
                class3.Text = "0";
            }

            // Shows the new position, the row id in browse mode or the row number in search mode.
            label12.Text = (depth).ToString();

            // A depth of 0 means the first row is showing, so only forward movement stays on.
            if (depth == 0) { pre.Enabled = false; next.Enabled = true; }

            // Keeps query1 on comm so the restart in next and the next re-run here use the result
            // query.
            comm.CommandText = query1;
            // In search mode the reader, now on the row shown, stays open for next.
            if (search.mystring == "")
                read.Close();
        }

        /// <summary>
        /// Prepares the form for a new row: clears the fields, makes the text editable, shows the
        /// insert button and fills seq with the expected id.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // hadithtext is read-only from the designer; new entry and edit both unlock it.
            hadithtext.ReadOnly = false;

            // Reloads the lists so references or subjects added elsewhere appear before the new
            // row is entered.
            this.referenceTableAdapter1.Fill(this._0TasshilnnnDataSet8.reference);

            this.subjectTableAdapter.Fill(this._0TasshilnnnDataSet3.subject);
            com.Connection = oleDbConnection1;
            read2 = com.ExecuteReader();
            read2.Read();
            sub1.DataBindings.Clear();

            hadithtext.Text = "";
            num.Text = "";
            page.Text = "";
            button1.Visible = true;
            class1.Text = "";
            class2.Text = "";
            class3.Text = "";
            // Restores the subjects chosen for the last inserted row, so a run of related entries
            // keeps its selections.
            if (ind1 < 80)
                sub1.SelectedIndex = ind1;
            else
                sub1.Text = "";
            if (ind2 < 80)
                sub2.SelectedIndex = ind2;
            else
                sub2.Text = "";
            if (ind3 < 80)
                sub3.SelectedIndex = ind3;
            else
                sub3.Text = "";
            // Below 85 the last reference is restored; otherwise refrence keeps whatever it
            // showed.
            if (ind4 < 85)
                refrence.SelectedIndex=ind4;
            // The expected id is only displayed; button1 inserts without an id column.
            seq.Text = read2.GetInt32(0).ToString();

            read2.Close();
        }

        /// <summary>
        /// Writes the fields back to the row whose id is in seq. num and the three class boxes must
        /// hold digits, since int.Parse throws on an empty box.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            hadithtext.ReadOnly = false;
            int sel2;
            
            // Same mapping as the insert: list position plus one is the stored classid.
            sel2 = classid.SelectedIndex + 1;
            // Only the hadith text is passed as a parameter, the ? marker; every other value is
            // written into the command text.
            string comms = "update thadith set hadith=?, num=" + int.Parse(num.Text) + " ,ClassNumber1=" +
            int.Parse(class1.Text) + " ,ClassNumber2=" + int.Parse(class2.Text) + ", ClassNumber3=" + int.Parse(class3.Text) + ",refid="+refrence.SelectedValue.ToString()+",classid="+sel2.ToString();
            // An emptied subject box adds no clause, so the stored subject id stays as it was
            // instead of becoming 23 as on insert.
            if(sub1.Text!="")
              comms +=",subid1="+sub1.SelectedValue.ToString();
            if (sub2.Text != "")
                comms += ",subid2=" + sub2.SelectedValue.ToString();
            if (sub3.Text != "")
                comms += ",subid3=" + sub3.SelectedValue.ToString();

            comms += " where id="+int.Parse(seq.Text);
            
                oleDbCommand2.CommandText = comms;
                // Parameters are cleared first so the single ? matches exactly one value, the
                // text; OLE DB binds it by position.
                oleDbCommand2.Parameters.Clear();
                oleDbCommand2.Parameters.AddWithValue("@hadith", hadithtext.Text);
              // The update runs through ExecuteReader; the reader is closed after the message.
              read2=  oleDbCommand2.ExecuteReader();
                MessageBox.Show("تم التعديل");
           
              read2.Close();
        }

        private void refrence_DropDown(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Jumps to the row with the highest id from maxs. In browse mode depth is set to that id;
        /// in search mode it is set to the row count, so with 10 rows depth becomes 10.
        /// </summary>
        private void last_Click(object sender, EventArgs e)
        {
            if (!first.Enabled) first.Enabled = true;
            pre.Enabled = true;
            // A new command on the shared connection, used for the max id, the count and the row
            // itself in turn.
            OleDbCommand comm2 = new OleDbCommand(maxs,oleDbConnection1);
            next.Enabled = false;
            read2 = comm2.ExecuteReader();
            read2.Read();
            int maxseq = read2.GetInt32(0);
            comm2.CommandText = query2;
            // Each reader is closed before comm2 is executed again.
            read2.Close();
            read2 = comm2.ExecuteReader();
            read2.Read();
            int maxx = read2.GetInt32(0);
            if (search.mystring == "")
                depth = maxseq;
            else
                depth = maxx;
            // label12 shows the row count, so in search mode it matches depth.
            label12.Text = maxx.ToString();
            // The row with the highest id is fetched, which in search mode needs maxs to be the
            // search query for that column.
            comm2.CommandText = "select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid and th.id=" + maxseq.ToString();
            read2.Close();
            read2 = comm2.ExecuteReader();
            read2.Read();
            seq.Text = read2.GetInt32(8).ToString();
            hadithtext.Text = read2.GetString(0).ToString();
            num.Text = read2.GetInt32(3).ToString();
            page.Text = read2.GetInt32(4).ToString();
            refrence.Text = read2.GetString(1);
            sub1.Text = read2.GetString(5);
            try
            {
                ii = hadithtext.Find(search.selected, RichTextBoxFinds.None);
                hadithtext.SelectionStart = ii;
                hadithtext.SelectionLength = search.selected.Length;
                hadithtext.SelectionColor = Color.Green;
                hadithtext.Focus();
            }
            catch (Exception) { }
            
            sub2com.CommandText = "select subject from subject where id=" + read2.GetInt32(6);
            
            sub3com.CommandText = "select subject from subject where id=" + read2.GetInt32(7);
            

            subread2 = sub2com.ExecuteReader();
            subread3 = sub3com.ExecuteReader();
            
            subread2.Read();
            subread3.Read();
            sub2.Text = subread2.GetString(0);
            sub3.Text = subread3.GetString(0);
            subread2.Close();
            subread3.Close();
            
            // The class name comes straight from the join with classify.
            classid.Text = read2.GetString(9);
            try
            {
                class1.Text = read2.GetInt32(10).ToString();
            }
            catch (Exception)
            {
                class1.Text = "0";
            }
            try
            {
                class2.Text = read2.GetInt32(11).ToString();
            }
            catch (Exception)
            {
                class2.Text = "0";
            }
            try
            {
                class3.Text = read2.GetInt32(12).ToString();
            }
            catch (Exception)
            {
                class3.Text = "0";
            }
            read2.Close(); 
        }

        /// <summary>
        /// Shows the first row: the lowest id in browse mode, or column 1 of maxs in search mode. It
        /// sets depth to 0 and isfirst, so the next click on next moves to the second row.
        /// </summary>
        private void first_Click(object sender, EventArgs e)
        {
            if (!last.Enabled) last.Enabled = true;

            if (!next.Enabled) next.Enabled = true;
            pre.Enabled = false;
            // In browse mode the first row is the one with the lowest id.
            string y = "select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid and th.id=(select min(id) from thadith)";
            OleDbCommand comm2 = new OleDbCommand("", oleDbConnection1);
            if (search.mystring != "")
            {
                // In search mode the id of the first result comes from column 1 of maxs, while
                // last_Click reads column 0.
                comm2.CommandText = this.maxs;
                read2 = comm2.ExecuteReader();
                read2.Read();
                y = "select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid and th.id=" + read2.GetInt32(1).ToString();
                read2.Close();
            }
            comm2.CommandText = y;
            depth = 0;
            isfirst = true;
            // label12 shows 1 although depth is 0; next then sets depth to 2.
            label12.Text = "1";
            pre.Enabled = false;
            read2 = comm2.ExecuteReader();
            read2.Read();
            seq.Text = read2.GetInt32(8).ToString();
            hadithtext.Text = read2.GetString(0).ToString();
            num.Text = read2.GetInt32(3).ToString();
            page.Text = read2.GetInt32(4).ToString();
            refrence.Text = read2.GetString(1);
            sub1.Text = read2.GetString(5);
            try
            {
                ii = hadithtext.Find(search.selected, RichTextBoxFinds.None);
                hadithtext.SelectionStart = ii;
                hadithtext.SelectionLength = search.selected.Length;
                hadithtext.SelectionColor = Color.Green;
                hadithtext.Focus();
            }
            catch (Exception) { }
            sub2com.CommandText = "select subject from subject where id=" + read2.GetInt32(6);

            sub3com.CommandText = "select subject from subject where id=" + read2.GetInt32(7);

            subread2 = sub2com.ExecuteReader();
            subread3 = sub3com.ExecuteReader();

            subread2.Read();
            subread3.Read();
            sub2.Text = subread2.GetString(0);
            sub3.Text = subread3.GetString(0);
            subread2.Close();
            subread3.Close();

            classid.Text = read2.GetString(9);
            try
            {
                class1.Text = read2.GetInt32(10).ToString();
            }
            catch (Exception)
            {
                class1.Text = "0";
            }
            try
            {
                class2.Text = read2.GetInt32(11).ToString();
            }
            catch (Exception)
            {
                class2.Text = "0";
            }
            try
            {
                class3.Text = read2.GetInt32(12).ToString();
            }
            catch (Exception)
            {
                class3.Text = "0";
            }
            read2.Close();


        }

        /// <summary>
        /// Lets only the digits 0 to 9, which int.Parse reads, and control keys into seq. Unless
        /// seq is read-only, as in search mode, the key whose hash matches the value below loads
        /// the row with the typed id. A missing id or an empty box falls into the catch and
        /// shows the "no such number" message.
        /// </summary>
        private void seq_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else
                if (e.KeyChar.GetHashCode() == 851981 && !seq.ReadOnly)
                {
                    try
                    {
                        // Loads the row whose id was typed. If no such row exists, Read returns
                        // false and GetString throws, so the catch below shows the message.
                        OleDbCommand comm2 = new OleDbCommand("select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid and th.id=" + int.Parse(seq.Text), oleDbConnection1);

                        read2 = comm2.ExecuteReader();
                        read2.Read();

                        hadithtext.Text = read2.GetString(0).ToString();

                        num.Text = read2.GetInt32(3).ToString();
                        page.Text = read2.GetInt32(4).ToString();
                        refrence.Text = read2.GetString(1);
                        sub1.Text = read2.GetString(5);

                        sub2com.CommandText = "select subject from subject where id=" + read2.GetInt32(6);

                        sub3com.CommandText = "select subject from subject where id=" + read2.GetInt32(7);

                        subread2 = sub2com.ExecuteReader();
                        subread3 = sub3com.ExecuteReader();

                        subread2.Read();
                        subread3.Read();
                        sub2.Text = subread2.GetString(0);
                        sub3.Text = subread3.GetString(0);
                        subread2.Close();
                        subread3.Close();

                        classid.Text = read2.GetString(9);
                        try
                        {
                            class1.Text = read2.GetInt32(10).ToString();
                        }
                        catch (Exception)
                        {
                            class1.Text = "0";
                        }
                        try
                        {
                            class2.Text = read2.GetInt32(11).ToString();
                        }
                        catch (Exception)
                        {
                            class2.Text = "0";
                        }
                        try
                        {
                            class3.Text = read2.GetInt32(12).ToString();
                        }
                        catch (Exception)
                        {
                            class3.Text = "0";
                        }
                        read2.Close();
                        label12.Text = (seq.Text);
                        // Browse navigation continues from the typed id, so next looks for an id
                        // above it and pre for one below.
                        depth = int.Parse(seq.Text);
                        next.Enabled = true; pre.Enabled = true;
                    }
                    catch (Exception)
                    {
                        // The reader is closed before the message so later commands do not meet an
                        // open reader.
                        if (read2 != null) read2.Close();
                        MessageBox.Show("لا يوجد حديث له هذا الرقم التسلسلي", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }

        }

        /// <summary>
        /// Loads the row whose id is in seq, as the matching key in seq_KeyPress does. A missing id
        /// or an empty box ends in the catch with the "no such number" message. Load disables go in
        /// search mode.
        /// </summary>
        private void go_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbCommand comm2 = new OleDbCommand("select th.hadith,r.ref,th.classid,th.num,th.page,s.subject,th.subid2,th.subid3,th.id,c.class,ClassNumber1,ClassNumber2,ClassNumber3,s.id  from thadith as th,reference as r,subject as s,classify as c  where s.id=th.subid1 and r.id=th.refid and c.id=th.classid and th.id=" + int.Parse(seq.Text), oleDbConnection1);

                read2 = comm2.ExecuteReader();
                read2.Read();

                hadithtext.Text = read2.GetString(0).ToString();

                num.Text = read2.GetInt32(3).ToString();
                page.Text = read2.GetInt32(4).ToString();
                refrence.Text = read2.GetString(1);
                sub1.Text = read2.GetString(5);

                sub2com.CommandText = "select subject from subject where id=" + read2.GetInt32(6);

                sub3com.CommandText = "select subject from subject where id=" + read2.GetInt32(7);

                subread2 = sub2com.ExecuteReader();
                subread3 = sub3com.ExecuteReader();

                subread2.Read();
                subread3.Read();
                sub2.Text = subread2.GetString(0);
                sub3.Text = subread3.GetString(0);
                subread2.Close();
                subread3.Close();

                classid.Text = read2.GetString(9);
                try
                {
                    class1.Text = read2.GetInt32(10).ToString();
                }
                catch (Exception)
                {
                    class1.Text = "0";
                }
                try
                {
                    class2.Text = read2.GetInt32(11).ToString();
                }
                catch (Exception)
                {
                    class2.Text = "0";
                }
                try
                {
                    class3.Text = read2.GetInt32(12).ToString();
                }
                catch (Exception)
                {
                    class3.Text = "0";
                }
                read2.Close();
                label12.Text = (seq.Text);
                // Sets the browse position to the typed id, so next and pre continue from this
                // row.
                depth = int.Parse(seq.Text);
                next.Enabled = true; pre.Enabled = true;
            }
            catch (Exception)
            {
                if (read2 != null) read2.Close();
                MessageBox.Show("لا يوجد حديث له هذا الرقم التسلسلي", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
           
        }

        /// <summary>
        /// Shared filter for num, page and class1 to class3: only the digits 0 to 9, which int.Parse
        /// reads, and control keys pass, so backspace works.
        /// </summary>
        private void num_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
               
            }
        }

        /// <summary>
        /// search.mystring is static state, so it is cleared here. Otherwise the next time the form
        /// opens it would start in search mode again. The connection opened at load is closed.
        /// </summary>
        private void newhadeeth_FormClosed(object sender, FormClosedEventArgs e)
        {
            search.mystring = "";
            oleDbConnection1.Close();
        }

        /// <summary>
        /// The keys whose hashes match the values below are swallowed and their phrase is added.
        /// Text += puts the phrase at the end of the text, not at the caret.
        /// </summary>
        private void hadithtext_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.GetHashCode() == 2818091) //( صلى الله عليه و سلم )
            {
                e.Handled = true;
                hadithtext.Text += "-صلى الله عليه و سلم-";
            }
            else
                if (e.KeyChar.GetHashCode() == 538517529 ) //(رضي الله عنه )
                {
                    e.Handled = true;
                    hadithtext.Text += "رضي الله عنه";
                }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The print text is a date line padded with spaces, in month/day/year order, then a
            // blank line, then the hadith text with two line breaks after it.
            richTextBox1.Text = "                               "+DateTime.Now.Month+"/"+DateTime.Now.Day+"/"+DateTime.Now.Year+"\r\n\r\n";
            richTextBox1.AppendText(hadithtext.Text+"\r\n\r\n");
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // StandardPrintController prints without the status dialog that the default
                // controller shows.
                printDocument1.PrintController = new System.Drawing.Printing.StandardPrintController();
                printDocument1.Print();  
            }
        }

        //The value of linesPrinted must 
        //be zero when printing begins.
        
        private void OnBeginPrint(Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Splitting on \n alone leaves a \r at the end of each line of CRLF text; the loop
            // below trims it. For example "a\r\nb" gives "a\r" and "b", then "a" and "b".
            char[] param = { '\n' };

            // With Selection chosen in the print dialog, only the selected part of richTextBox1 is
            // printed.
            if (printDialog1.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
            {
                lines = richTextBox1.SelectedText.Split(param);
            }
            else
            {
                lines = richTextBox1.Text.Split(param);
            }

            int i = 0;
            char[] trimParam = {'\r'};
            foreach (string s in lines)
                lines[i++] = s.TrimEnd(trimParam);
        }

        
        //OnPrintPage prints a page when the user chooses to print.
        
        public int linesPrinted = 0;
        /// <summary>
        /// Set by OnBeginPrint at the start of each print or preview and read line by line by
        /// OnPrintPage.
        /// </summary>
        public string[] lines;

        /// <summary>
        /// Draws lines 15 pixels apart from the top margin and asks for another page when the
        /// bottom margin is reached. For example, a margin area 900 pixels tall holds 60 lines per
        /// page. A line wider than the margins wraps within them, and the next line starts below
        /// its last row.
        /// </summary>
        private void OnPrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;

            Brush brush = new SolidBrush(richTextBox1.ForeColor);
            // Rows of a wrapped line are drawn whole, not cut at the edge of their measured box.
            StringFormat format = new StringFormat(StringFormatFlags.NoClip);

            // linesPrinted is a field, so each page picks up where the previous one stopped.
            while (linesPrinted < lines.Length)
            {
                SizeF size = e.Graphics.MeasureString(lines[linesPrinted], richTextBox1.Font, e.MarginBounds.Width);
                e.Graphics.DrawString(lines[linesPrinted++],
                    richTextBox1.Font, brush, new RectangleF(x, y, e.MarginBounds.Width, size.Height), format);
                y += Math.Max(15, (int)Math.Ceiling(size.Height));

                // The line that crosses the bottom margin has already been drawn; the next page
                // starts with the line after it.
                if (y >= e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    brush.Dispose(); format.Dispose();
                    return;
                }
            }
            brush.Dispose(); format.Dispose();

            // Reset so a later print or preview starts again from the first line.
            linesPrinted = 0;
            e.HasMorePages = false;
        }
        //end of printing code

        private void button5_Click(object sender, EventArgs e)
        {
            // Same text as for printing, but without the two line breaks after the hadith.
            richTextBox1.Text = "                               " + DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year + "\r\n\r\n";
            richTextBox1.Text += hadithtext.Text;
            // The preview runs BeginPrint and PrintPage on printDocument1, so the same line
            // splitting and paging apply.
            printPreviewDialog1.ShowDialog();
            printPreviewDialog1.BringToFront();
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(newhadeeth));
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.class3 = new System.Windows.Forms.TextBox();
            this.class2 = new System.Windows.Forms.TextBox();
            this.class1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.page = new System.Windows.Forms.TextBox();
            this.num = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.refrence = new System.Windows.Forms.ComboBox();
            this.classid = new System.Windows.Forms.ComboBox();
            this.sub1 = new System.Windows.Forms.ComboBox();
            this.sub2 = new System.Windows.Forms.ComboBox();
            this.sub3 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this._0TasshilnnnDataSet3 = new hadeeth._0TasshilnnnDataSet3();
            this.subjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.subjectTableAdapter = new hadeeth._0TasshilnnnDataSet3TableAdapters.subjectTableAdapter();
            this.subjectBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.subjectBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.last = new System.Windows.Forms.Button();
            this.first = new System.Windows.Forms.Button();
            this.pre = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.next = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.thadithTableAdapter1 = new hadeeth._0TasshilnnnDataSet3TableAdapters.thadithTableAdapter();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.oleDbCommand2 = new System.Data.OleDb.OleDbCommand();
            this._0TasshilnnnDataSet8 = new hadeeth._0TasshilnnnDataSet8();
            this.referenceBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.referenceTableAdapter1 = new hadeeth._0TasshilnnnDataSet8TableAdapters.referenceTableAdapter();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.seq = new System.Windows.Forms.TextBox();
            this.go = new System.Windows.Forms.Button();
            this.hadithtext = new System.Windows.Forms.RichTextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.button5 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._0TasshilnnnDataSet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectBindingSource2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._0TasshilnnnDataSet8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // class3
            // 
            resources.ApplyResources(this.class3, "class3");
            this.class3.Name = "class3";
            this.class3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            // 
            // class2
            // 
            resources.ApplyResources(this.class2, "class2");
            this.class2.Name = "class2";
            this.class2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            // 
            // class1
            // 
            resources.ApplyResources(this.class1, "class1");
            this.class1.Name = "class1";
            this.class1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // page
            // 
            resources.ApplyResources(this.page, "page");
            this.page.Name = "page";
            this.page.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            // 
            // num
            // 
            resources.ApplyResources(this.num, "num");
            this.num.Name = "num";
            this.num.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // oleDbCommand1
            // 
            this.oleDbCommand1.Connection = this.oleDbConnection1;
            this.oleDbCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("p1", System.Data.OleDb.OleDbType.VarChar),
            new System.Data.OleDb.OleDbParameter("p2", System.Data.OleDb.OleDbType.Integer),
            new System.Data.OleDb.OleDbParameter("p3", System.Data.OleDb.OleDbType.Integer),
            new System.Data.OleDb.OleDbParameter("p4", System.Data.OleDb.OleDbType.Integer),
            new System.Data.OleDb.OleDbParameter("p5", System.Data.OleDb.OleDbType.Integer),
            new System.Data.OleDb.OleDbParameter("p6", System.Data.OleDb.OleDbType.Integer, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, "0"),
            new System.Data.OleDb.OleDbParameter("p7", System.Data.OleDb.OleDbType.Integer, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, "0"),
            new System.Data.OleDb.OleDbParameter("p8", System.Data.OleDb.OleDbType.Integer, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, "0"),
            new System.Data.OleDb.OleDbParameter("p9", System.Data.OleDb.OleDbType.Integer, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, "0"),
            new System.Data.OleDb.OleDbParameter("p10", System.Data.OleDb.OleDbType.Integer, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, "0"),
            new System.Data.OleDb.OleDbParameter("p11", System.Data.OleDb.OleDbType.Integer, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, "0")});
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=0Tasshilnnn.mdb";
            // 
            // refrence
            // 
            this.refrence.DataSource = this.referenceBindingSource1;
            this.refrence.DisplayMember = "ref";
            resources.ApplyResources(this.refrence, "refrence");
            this.refrence.FormattingEnabled = true;
            this.refrence.Name = "refrence";
            this.refrence.ValueMember = "id";
            this.refrence.DropDown += new System.EventHandler(this.refrence_DropDown);
            // 
            // classid
            // 
            resources.ApplyResources(this.classid, "classid");
            this.classid.ForeColor = System.Drawing.Color.Brown;
            this.classid.FormattingEnabled = true;
            this.classid.Items.AddRange(new object[] {
            resources.GetString("classid.Items"),
            resources.GetString("classid.Items1"),
            resources.GetString("classid.Items2"),
            resources.GetString("classid.Items3"),
            resources.GetString("classid.Items4"),
            resources.GetString("classid.Items5"),
            resources.GetString("classid.Items6"),
            resources.GetString("classid.Items7"),
            resources.GetString("classid.Items8"),
            resources.GetString("classid.Items9"),
            resources.GetString("classid.Items10"),
            resources.GetString("classid.Items11"),
            resources.GetString("classid.Items12"),
            resources.GetString("classid.Items13"),
            resources.GetString("classid.Items14"),
            resources.GetString("classid.Items15"),
            resources.GetString("classid.Items16")});
            this.classid.Name = "classid";
            // 
            // sub1
            // 
            this.sub1.DataSource = this.subjectBindingSource;
            this.sub1.DisplayMember = "subject";
            resources.ApplyResources(this.sub1, "sub1");
            this.sub1.FormattingEnabled = true;
            this.sub1.Name = "sub1";
            this.sub1.ValueMember = "id";
            // 
            // sub2
            // 
            this.sub2.DataSource = this.subjectBindingSource1;
            this.sub2.DisplayMember = "subject";
            resources.ApplyResources(this.sub2, "sub2");
            this.sub2.FormattingEnabled = true;
            this.sub2.Name = "sub2";
            this.sub2.ValueMember = "id";
            // 
            // sub3
            // 
            this.sub3.DataSource = this.subjectBindingSource2;
            this.sub3.DisplayMember = "subject";
            resources.ApplyResources(this.sub3, "sub3");
            this.sub3.FormattingEnabled = true;
            this.sub3.Name = "sub3";
            this.sub3.ValueMember = "id";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _0TasshilnnnDataSet3
            // 
            this._0TasshilnnnDataSet3.DataSetName = "_0TasshilnnnDataSet3";
            this._0TasshilnnnDataSet3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // subjectBindingSource
            // 
            this.subjectBindingSource.DataMember = "subject";
            this.subjectBindingSource.DataSource = this._0TasshilnnnDataSet3;
            // 
            // subjectTableAdapter
            // 
            this.subjectTableAdapter.ClearBeforeFill = true;
            // 
            // subjectBindingSource1
            // 
            this.subjectBindingSource1.DataMember = "subject";
            this.subjectBindingSource1.DataSource = this._0TasshilnnnDataSet3;
            // 
            // subjectBindingSource2
            // 
            this.subjectBindingSource2.DataMember = "subject";
            this.subjectBindingSource2.DataSource = this._0TasshilnnnDataSet3;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.SystemColors.Info;
            this.label12.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.SystemColors.Info;
            this.label13.Name = "label13";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.last);
            this.panel1.Controls.Add(this.first);
            this.panel1.Controls.Add(this.pre);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.next);
            this.panel1.Controls.Add(this.label11);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // last
            // 
            this.last.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.last.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            resources.ApplyResources(this.last, "last");
            this.last.Name = "last";
            this.last.UseVisualStyleBackColor = false;
            this.last.Click += new System.EventHandler(this.last_Click);
            // 
            // first
            // 
            this.first.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.first, "first");
            this.first.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.first.Name = "first";
            this.first.UseVisualStyleBackColor = false;
            this.first.Click += new System.EventHandler(this.first_Click);
            // 
            // pre
            // 
            this.pre.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.pre, "pre");
            this.pre.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pre.Image = global::hadeeth.Properties.Resources.next;
            this.pre.Name = "pre";
            this.pre.UseVisualStyleBackColor = false;
            this.pre.Click += new System.EventHandler(this.pre_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Maroon;
            this.label10.Name = "label10";
            // 
            // next
            // 
            this.next.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.next.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            resources.ApplyResources(this.next, "next");
            this.next.Image = global::hadeeth.Properties.Resources.back;
            this.next.Name = "next";
            this.next.UseVisualStyleBackColor = false;
            this.next.Click += new System.EventHandler(this.next_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // thadithTableAdapter1
            // 
            this.thadithTableAdapter1.ClearBeforeFill = true;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.button2, "button2");
            this.button2.ForeColor = System.Drawing.SystemColors.Desktop;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.button3, "button3");
            this.button3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // oleDbCommand2
            // 
            this.oleDbCommand2.Connection = this.oleDbConnection1;
            // 
            // _0TasshilnnnDataSet8
            // 
            this._0TasshilnnnDataSet8.DataSetName = "_0TasshilnnnDataSet8";
            this._0TasshilnnnDataSet8.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // referenceBindingSource1
            // 
            this.referenceBindingSource1.DataMember = "reference";
            this.referenceBindingSource1.DataSource = this._0TasshilnnnDataSet8;
            // 
            // referenceTableAdapter1
            // 
            this.referenceTableAdapter1.ClearBeforeFill = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::hadeeth.Properties.Resources.log;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // seq
            // 
            resources.ApplyResources(this.seq, "seq");
            this.seq.Name = "seq";
            this.seq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.seq_KeyPress);
            // 
            // go
            // 
            this.go.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.go.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            resources.ApplyResources(this.go, "go");
            this.go.Image = global::hadeeth.Properties.Resources.back;
            this.go.Name = "go";
            this.go.UseVisualStyleBackColor = false;
            this.go.Click += new System.EventHandler(this.go_Click);
            // 
            // hadithtext
            // 
            this.hadithtext.BackColor = System.Drawing.Color.Azure;
            resources.ApplyResources(this.hadithtext, "hadithtext");
            this.hadithtext.Name = "hadithtext";
            this.hadithtext.ReadOnly = true;
            this.hadithtext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hadithtext_KeyPress);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.button4, "button4");
            this.button4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4.Image = global::hadeeth.Properties.Resources.print;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // printDocument1
            // 
            this.printDocument1.OriginAtMargins = false;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.OnBeginPrint);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.button5, "button5");
            this.button5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button5.Image = global::hadeeth.Properties.Resources.print;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // newhadeeth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button5);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.hadithtext);
            this.Controls.Add(this.go);
            this.Controls.Add(this.seq);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.sub3);
            this.Controls.Add(this.sub2);
            this.Controls.Add(this.sub1);
            this.Controls.Add(this.classid);
            this.Controls.Add(this.refrence);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.class3);
            this.Controls.Add(this.class2);
            this.Controls.Add(this.class1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.page);
            this.Controls.Add(this.num);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "newhadeeth";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.newhadeeth_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.newhadeeth_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this._0TasshilnnnDataSet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectBindingSource2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._0TasshilnnnDataSet8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox class3;
        private System.Windows.Forms.TextBox class2;
        private System.Windows.Forms.TextBox class1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox page;
        private System.Windows.Forms.TextBox num;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The insert command; the designer gives it the shared connection and eleven positional
        /// parameters, p6 to p11 with a default of 0.
        /// </summary>
        private System.Data.OleDb.OleDbCommand oleDbCommand1;
        /// <summary>
        /// The only connection, a Jet OLE DB one to the .mdb file named in its connection string.
        /// </summary>
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Windows.Forms.ComboBox refrence;
        /// <summary>
        /// Seventeen fixed items from resources; their order maps to classid as index plus one.
        /// </summary>
        private System.Windows.Forms.ComboBox classid;
        /// <summary>
        /// sub1, sub2 and sub3 each have their own binding source over the same subject table, so
        /// choosing in one box does not move the others.
        /// </summary>
        private System.Windows.Forms.ComboBox sub1;
        private System.Windows.Forms.ComboBox sub2;
        private System.Windows.Forms.ComboBox sub3;
        private System.Windows.Forms.Button button1;
        private _0TasshilnnnDataSet3 _0TasshilnnnDataSet3;
        private System.Windows.Forms.BindingSource subjectBindingSource;
        private _0TasshilnnnDataSet3TableAdapters.subjectTableAdapter subjectTableAdapter;
        private System.Windows.Forms.BindingSource subjectBindingSource1;
        private System.Windows.Forms.BindingSource subjectBindingSource2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button pre;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button next;
        private System.Windows.Forms.Label label11;
        private _0TasshilnnnDataSet3TableAdapters.thadithTableAdapter thadithTableAdapter1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Data.OleDb.OleDbCommand oleDbCommand2;
        private _0TasshilnnnDataSet8 _0TasshilnnnDataSet8;
        private System.Windows.Forms.BindingSource referenceBindingSource1;
        private _0TasshilnnnDataSet8TableAdapters.referenceTableAdapter referenceTableAdapter1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button last;
        private System.Windows.Forms.Button first;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Id box: shows the current id, takes a typed id in browse mode, and is read-only in
        /// search mode.
        /// </summary>
        private System.Windows.Forms.TextBox seq;
        private System.Windows.Forms.Button go;
        /// <summary>
        /// Read-only from the designer until button2 or button3 unlocks it.
        /// </summary>
        private System.Windows.Forms.RichTextBox hadithtext;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// Holds only the text being printed or previewed; button4 and button5 rebuild it each
        /// time.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Button button5;
    }
}
