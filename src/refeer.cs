/*
 * A window with one list box that fills the window and shows the ref column of each reference row.
 * The binding source points the list at the data set's reference table. On Load the adapter
 * refills that table, clearing it first, and the bound list then shows the rows.
 */
using System;
using System.Windows.Forms;

namespace hadeeth
{
    /// <summary>
    /// Lists the names of the source books from the reference table.
    /// </summary>
    public class refeer : Form
    {
        private System.ComponentModel.IContainer components = null;

        public refeer()
        {
            InitializeComponent();
        }

        private void refeer_Load(object sender, EventArgs e)
        {
            this.referenceTableAdapter.Fill(this._0TasshilnnnDataSet8.reference);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.referenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._0TasshilnnnDataSet8 = new hadeeth._0TasshilnnnDataSet8();
            this.referenceTableAdapter = new hadeeth._0TasshilnnnDataSet8TableAdapters.referenceTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.referenceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.DataSource = this.referenceBindingSource;
            this.listBox1.DisplayMember = "ref";
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Name = "listBox1";
            // 
            // referenceBindingSource
            // 
            this.referenceBindingSource.DataMember = "reference";
            this.referenceBindingSource.DataSource = this._0TasshilnnnDataSet8;
            // 
            // referenceTableAdapter
            // 
            this.referenceTableAdapter.ClearBeforeFill = true;
            // 
            // refeer
            // 
            this.ClientSize = new System.Drawing.Size(300, 400);
            this.Controls.Add(this.listBox1);
            this.Name = "refeer";
            this.Text = "المصادر";
            this.Load += new System.EventHandler(this.refeer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.referenceBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.BindingSource referenceBindingSource;
        private _0TasshilnnnDataSet8 _0TasshilnnnDataSet8;
        private hadeeth._0TasshilnnnDataSet8TableAdapters.referenceTableAdapter referenceTableAdapter;
    }
}
