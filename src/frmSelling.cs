/*
 * Edits the ownership frame of the file the base form has loaded, through events wired in
 * InitializeComponent. ClearForm resets the boxes. ViewSingleData splits the stored price into a
 * three-letter currency and an amount, and parses the date as yyyyMMdd. ReflectChanges either
 * deletes the frame or builds a new one from the boxes. The checkbox decides both which boxes are
 * enabled and whether a frame is written. The currency check runs both when its box is left and on
 * OK.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ID3;
using ID3.ID3v2Frames.TextFrames;

namespace ID3_Editor
{
    /// <summary>
    /// Dialog for the OWNE frame of one file: what was paid for it, when, and to whom.
    /// </summary>
    public class frmSelling : frmBaseForm
    {
        private CheckBox chbOwnership;
        private Label lblCurrency;
        /// <summary>
        /// Punctuation is refused as it is typed, input is upper-cased, and MaxLength is 3.
        /// </summary>
        private FilterTextBox txtCurrency;
        private Label lblPrice;
        /// <summary>
        /// Two decimal places, ranging from 0 to 1000000.
        /// </summary>
        private NumericUpDown nudPrice;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private Label lblSeller;
        private TextBox txtSeller;
        private ToolTip ToolTipViewer;
        private System.ComponentModel.IContainer components = null;

        public frmSelling(ID3Info[] Data)
            : base(Data)
        {
            InitializeComponent();
        }

        #region Event Handler

        private void chbOwnership_CheckedChanged(object sender, EventArgs e)
        {
            lblCurrency.Enabled = chbOwnership.Checked;
            txtCurrency.Enabled = chbOwnership.Checked;
            lblPrice.Enabled = chbOwnership.Checked;
            nudPrice.Enabled = chbOwnership.Checked;
            lblDate.Enabled = chbOwnership.Checked;
            dtpDate.Enabled = chbOwnership.Checked;
            lblSeller.Enabled = chbOwnership.Checked;
            txtSeller.Enabled = chbOwnership.Checked;
        }

        /// <summary>
        /// The currency is an ISO 4217 code: three letters A-Z. The box refuses punctuation as it
        /// is typed, but digits and pasted text are only caught here, when the box is left and on
        /// OK, which then leaves the tag's ownership frame as it was.
        /// </summary>
        private bool CurrencyIsValid()
        {
            // Example: "usd" becomes "USD" through the box's casing and passes. "US" fails on
            // length, "U5D" fails on the digit, and an empty box fails as well.
            bool Valid = txtCurrency.Text.Length == 3;
            foreach (char c in txtCurrency.Text)
            {
                if (c < 'A' || c > 'Z') Valid = false;
            }
            if (!Valid)
                MessageBox.Show("Currency must be a code of three letters, like USD", "Currency", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return Valid;
        }

        /// <summary>
        /// Only shows the message; e.Cancel is never set, so focus can still leave the box.
        /// </summary>
        private void txtCurrency_Validating(object sender, CancelEventArgs e)
        {
            CurrencyIsValid();
        }

        #endregion

        #region Data Event Handler

        private void frmSelling_ClearForm(object sender, ClearEventArgs e)
        {
            chbOwnership.Checked = false;
            txtCurrency.Text = "";
            nudPrice.Value = 0;
            dtpDate.Value = DateTime.Today;
            txtSeller.Text = "";
        }

        /// <summary>
        /// The price paid is stored as "USD12.50". A price or date that does not parse, or that
        /// the boxes cannot show, leaves its box at the default.
        /// </summary>
        private void frmSelling_ViewSingleData()
        {
            OwnershipFrame Frame = Data.ID3v2Info.OwnershipFrame;
            chbOwnership.Checked = Frame != null;
            if (Frame != null)
            {
                decimal Price;
                DateTime Date;
                // Example: "EUR9.99" gives "EUR" and 9.99. Invariant culture makes '.' the decimal
                // point, and NumberStyles.Number also accepts a sign and ',' group separators. A
                // text shorter than 3 characters leaves the currency as ClearForm set it.
                if (Frame.PricePaid.Length >= 3)
                {
                    txtCurrency.Text = Frame.PricePaid.Substring(0, 3);
                    if (decimal.TryParse(Frame.PricePaid.Substring(3), NumberStyles.Number, CultureInfo.InvariantCulture, out Price) &&
                        Price >= nudPrice.Minimum && Price <= nudPrice.Maximum)
                        nudPrice.Value = Price;
                }
                // Only an exact eight-digit year-month-day string parses. A date outside the
                // picker's MinDate..MaxDate is skipped, because assigning it would throw.
                if (DateTime.TryParseExact(Frame.DateOfPurchase, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out Date) &&
                    Date >= dtpDate.MinDate && Date <= dtpDate.MaxDate)
                    dtpDate.Value = Date;
                txtSeller.Text = Frame.Seller;
            }
            // Called directly because the box may have kept its value, so that no event is raised.
            chbOwnership_CheckedChanged(null, null);
        }

        private void frmSelling_ReflectChanges(object sender, EventArgs e)
        {
            // An unchecked box removes the frame from the tag entirely, without running the
            // currency check.
            if (!chbOwnership.Checked)
            {
                Data.ID3v2Info.OwnershipFrame = null;
                return;
            }
            if (!CurrencyIsValid()) return;
            // The seller's name is stored in ISO-8859-1 when Program.IsAscii accepts it, and in
            // UTF-16 with a BOM otherwise.
            TextEncodings Encoding = Program.IsAscii(txtSeller.Text) ? TextEncodings.ISO_8859_1 : TextEncodings.UTF16_With_BOM;
            // Example: currency EUR and a price of 7 give "EUR7.00". The invariant "0.00" format
            // always writes two decimals with '.'.
            Data.ID3v2Info.OwnershipFrame = new OwnershipFrame(FrameFlags.None, Encoding,
                txtCurrency.Text + nudPrice.Value.ToString("0.00", CultureInfo.InvariantCulture),
                dtpDate.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture), txtSeller.Text);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chbOwnership = new System.Windows.Forms.CheckBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtCurrency = new System.Windows.Forms.FilterTextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblSeller = new System.Windows.Forms.Label();
            this.txtSeller = new System.Windows.Forms.TextBox();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(173, 160);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(254, 160);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(336, 165);
            this.txtFilePath.Size = new System.Drawing.Size(108, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(92, 160);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 160);
            // 
            // chbOwnership
            // 
            this.chbOwnership.AutoSize = true;
            this.chbOwnership.Location = new System.Drawing.Point(12, 12);
            this.chbOwnership.Name = "chbOwnership";
            this.chbOwnership.Size = new System.Drawing.Size(106, 17);
            this.chbOwnership.TabIndex = 0;
            this.chbOwnership.Text = "Ownership frame";
            this.ToolTipViewer.SetToolTip(this.chbOwnership, "Indicate if file must contain ownership frame");
            this.chbOwnership.UseVisualStyleBackColor = true;
            this.chbOwnership.CheckedChanged += new System.EventHandler(this.chbOwnership_CheckedChanged);
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(12, 41);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(52, 13);
            this.lblCurrency.TabIndex = 1;
            this.lblCurrency.Text = "Currency:";
            // 
            // txtCurrency
            // 
            this.txtCurrency.AcceptsPunctuation = false;
            this.txtCurrency.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrency.Location = new System.Drawing.Point(110, 38);
            this.txtCurrency.MaxLength = 3;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Size = new System.Drawing.Size(40, 20);
            this.txtCurrency.TabIndex = 2;
            this.ToolTipViewer.SetToolTip(this.txtCurrency, "Currency code of the price, like USD");
            this.txtCurrency.Validating += new System.ComponentModel.CancelEventHandler(this.txtCurrency_Validating);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 67);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(61, 13);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.Text = "Price paid:";
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Location = new System.Drawing.Point(110, 65);
            this.nudPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(100, 20);
            this.nudPrice.TabIndex = 4;
            this.ToolTipViewer.SetToolTip(this.nudPrice, "Price paid for the file");
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 93);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(89, 13);
            this.lblDate.TabIndex = 5;
            this.lblDate.Text = "Date of purchase:";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(110, 91);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(200, 20);
            this.dtpDate.TabIndex = 6;
            this.ToolTipViewer.SetToolTip(this.dtpDate, "Date the file was bought");
            // 
            // lblSeller
            // 
            this.lblSeller.AutoSize = true;
            this.lblSeller.Location = new System.Drawing.Point(12, 120);
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Size = new System.Drawing.Size(36, 13);
            this.lblSeller.TabIndex = 7;
            this.lblSeller.Text = "Seller:";
            // 
            // txtSeller
            // 
            this.txtSeller.Location = new System.Drawing.Point(110, 117);
            this.txtSeller.Name = "txtSeller";
            this.txtSeller.Size = new System.Drawing.Size(334, 20);
            this.txtSeller.TabIndex = 8;
            this.ToolTipViewer.SetToolTip(this.txtSeller, "Name of the seller");
            // 
            // frmSelling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(456, 195);
            this.Controls.Add(this.chbOwnership);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.txtCurrency);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.nudPrice);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblSeller);
            this.Controls.Add(this.txtSeller);
            this.hlpHelp.SetHelpKeyword(this, "Selling Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmSelling";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "Selling/Owner Information";
            this.ViewSingleData += new ID3_Editor.DataEventHandler(this.frmSelling_ViewSingleData);
            this.ClearForm += new System.EventHandler<ID3_Editor.ClearEventArgs>(this.frmSelling_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmSelling_ReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.chbOwnership, 0);
            this.Controls.SetChildIndex(this.lblCurrency, 0);
            this.Controls.SetChildIndex(this.txtCurrency, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.nudPrice, 0);
            this.Controls.SetChildIndex(this.lblDate, 0);
            this.Controls.SetChildIndex(this.dtpDate, 0);
            this.Controls.SetChildIndex(this.lblSeller, 0);
            this.Controls.SetChildIndex(this.txtSeller, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
