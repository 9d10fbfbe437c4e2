namespace AssistantTax
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
            // پس از بستن جدول‌ها، که هنگام بسته شدن SelectionChanged را برمی‌انگیزند
            if (disposing)
                _provider?.Dispose();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnInquiry = new System.Windows.Forms.Button();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitInvoice = new System.Windows.Forms.SplitContainer();
            this.dgvInvoices = new System.Windows.Forms.DataGridView();
            this.dgvReportTax = new System.Windows.Forms.DataGridView();
            this.dgvSendInvoice = new System.Windows.Forms.DataGridView();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlButtons
            //
            this.pnlButtons.Controls.Add(this.btnSend);
            this.pnlButtons.Controls.Add(this.btnInquiry);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Height = 40;
            this.pnlButtons.Name = "pnlButtons";
            //
            // btnSend
            //
            this.btnSend.AutoSize = true;
            this.btnSend.Name = "btnSend";
            this.btnSend.Text = "ارسال به سامانه مودیان";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            //
            // btnInquiry
            //
            this.btnInquiry.AutoSize = true;
            this.btnInquiry.Name = "btnInquiry";
            this.btnInquiry.Text = "استعلام وضعیت";
            this.btnInquiry.Click += new System.EventHandler(this.btnInquiry_Click);
            //
            // splitMain: فاکتورها بالا، وضعیت ارسال پایین
            //
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitMain.Panel1.Controls.Add(this.splitInvoice);
            this.splitMain.Panel2.Controls.Add(this.dgvSendInvoice);
            this.splitMain.SplitterDistance = 330;
            //
            // splitInvoice: فاکتورها و سوابق فاکتور انتخاب شده
            //
            this.splitInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitInvoice.Name = "splitInvoice";
            this.splitInvoice.Panel1.Controls.Add(this.dgvInvoices);
            this.splitInvoice.Panel2.Controls.Add(this.dgvReportTax);
            this.splitInvoice.SplitterDistance = 620;
            //
            // dgvInvoices
            //
            this.dgvInvoices.AllowUserToAddRows = false;
            this.dgvInvoices.ReadOnly = true;
            this.dgvInvoices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInvoices.Name = "dgvInvoices";
            this.dgvInvoices.SelectionChanged += new System.EventHandler(this.dgvInvoices_SelectionChanged);
            //
            // dgvReportTax
            //
            this.dgvReportTax.AllowUserToAddRows = false;
            this.dgvReportTax.ReadOnly = true;
            this.dgvReportTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReportTax.Name = "dgvReportTax";
            //
            // dgvSendInvoice
            //
            this.dgvSendInvoice.AllowUserToAddRows = false;
            this.dgvSendInvoice.ReadOnly = true;
            this.dgvSendInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSendInvoice.Name = "dgvSendInvoice";
            //
            // FrmMain
            //
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FrmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال صورتحساب به سامانه مودیان";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnInquiry;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.SplitContainer splitInvoice;
        private System.Windows.Forms.DataGridView dgvInvoices;
        private System.Windows.Forms.DataGridView dgvReportTax;
        private System.Windows.Forms.DataGridView dgvSendInvoice;
    }
}
