namespace Raw2Picture
{
  partial class Form1
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.labelFileName = new System.Windows.Forms.Label();
      this.textBoxFileName = new System.Windows.Forms.TextBox();
      this.buttonOpen = new System.Windows.Forms.Button();
      this.labelWidth = new System.Windows.Forms.Label();
      this.textBoxWidth = new System.Windows.Forms.TextBox();
      this.labelHeight = new System.Windows.Forms.Label();
      this.textBoxHeight = new System.Windows.Forms.TextBox();
      this.labelColorFormat = new System.Windows.Forms.Label();
      this.textBoxColorFormat = new System.Windows.Forms.TextBox();
      this.labelPreFilter = new System.Windows.Forms.Label();
      this.textBoxPreFilter = new System.Windows.Forms.TextBox();
      this.buttonDraw = new System.Windows.Forms.Button();
      this.textBoxMessages = new System.Windows.Forms.TextBox();
      this.panelPicture = new System.Windows.Forms.Panel();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.panelPicture.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      //
      // labelFileName
      //
      this.labelFileName.AutoSize = true;
      this.labelFileName.Location = new System.Drawing.Point(12, 15);
      this.labelFileName.Name = "labelFileName";
      this.labelFileName.Text = "File:";
      //
      // textBoxFileName
      //
      this.textBoxFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxFileName.Location = new System.Drawing.Point(100, 12);
      this.textBoxFileName.Name = "textBoxFileName";
      this.textBoxFileName.Size = new System.Drawing.Size(500, 20);
      //
      // buttonOpen
      //
      this.buttonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOpen.Location = new System.Drawing.Point(610, 10);
      this.buttonOpen.Name = "buttonOpen";
      this.buttonOpen.Size = new System.Drawing.Size(75, 23);
      this.buttonOpen.Text = "Open...";
      this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
      //
      // labelWidth
      //
      this.labelWidth.AutoSize = true;
      this.labelWidth.Location = new System.Drawing.Point(12, 43);
      this.labelWidth.Name = "labelWidth";
      this.labelWidth.Text = "Width:";
      //
      // textBoxWidth
      //
      this.textBoxWidth.Location = new System.Drawing.Point(100, 40);
      this.textBoxWidth.Name = "textBoxWidth";
      this.textBoxWidth.Size = new System.Drawing.Size(80, 20);
      //
      // labelHeight
      //
      this.labelHeight.AutoSize = true;
      this.labelHeight.Location = new System.Drawing.Point(200, 43);
      this.labelHeight.Name = "labelHeight";
      this.labelHeight.Text = "Height:";
      //
      // textBoxHeight
      //
      this.textBoxHeight.Location = new System.Drawing.Point(290, 40);
      this.textBoxHeight.Name = "textBoxHeight";
      this.textBoxHeight.Size = new System.Drawing.Size(80, 20);
      //
      // labelColorFormat
      //
      this.labelColorFormat.AutoSize = true;
      this.labelColorFormat.Location = new System.Drawing.Point(12, 71);
      this.labelColorFormat.Name = "labelColorFormat";
      this.labelColorFormat.Text = "Colour format:";
      //
      // textBoxColorFormat
      //
      this.textBoxColorFormat.Location = new System.Drawing.Point(100, 68);
      this.textBoxColorFormat.Name = "textBoxColorFormat";
      this.textBoxColorFormat.Size = new System.Drawing.Size(80, 20);
      //
      // labelPreFilter
      //
      this.labelPreFilter.AutoSize = true;
      this.labelPreFilter.Location = new System.Drawing.Point(200, 71);
      this.labelPreFilter.Name = "labelPreFilter";
      this.labelPreFilter.Text = "Pre-filter:";
      //
      // textBoxPreFilter
      //
      this.textBoxPreFilter.Location = new System.Drawing.Point(290, 68);
      this.textBoxPreFilter.Name = "textBoxPreFilter";
      this.textBoxPreFilter.Size = new System.Drawing.Size(80, 20);
      //
      // buttonDraw
      //
      this.buttonDraw.Location = new System.Drawing.Point(390, 66);
      this.buttonDraw.Name = "buttonDraw";
      this.buttonDraw.Size = new System.Drawing.Size(75, 23);
      this.buttonDraw.Text = "Draw";
      this.buttonDraw.Click += new System.EventHandler(this.buttonDraw_Click);
      //
      // textBoxMessages
      //
      this.textBoxMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxMessages.Font = new System.Drawing.Font("Courier New", 9F);
      this.textBoxMessages.Location = new System.Drawing.Point(12, 96);
      this.textBoxMessages.Multiline = true;
      this.textBoxMessages.Name = "textBoxMessages";
      this.textBoxMessages.ReadOnly = true;
      this.textBoxMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxMessages.Size = new System.Drawing.Size(673, 150);
      //
      // panelPicture
      //
      this.panelPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.panelPicture.AutoScroll = true;
      this.panelPicture.Controls.Add(this.pictureBox);
      this.panelPicture.Location = new System.Drawing.Point(12, 254);
      this.panelPicture.Name = "panelPicture";
      this.panelPicture.Size = new System.Drawing.Size(673, 300);
      //
      // pictureBox
      //
      this.pictureBox.Location = new System.Drawing.Point(0, 0);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      //
      // Form1
      //
      this.ClientSize = new System.Drawing.Size(697, 566);
      this.Controls.Add(this.labelFileName);
      this.Controls.Add(this.textBoxFileName);
      this.Controls.Add(this.buttonOpen);
      this.Controls.Add(this.labelWidth);
      this.Controls.Add(this.textBoxWidth);
      this.Controls.Add(this.labelHeight);
      this.Controls.Add(this.textBoxHeight);
      this.Controls.Add(this.labelColorFormat);
      this.Controls.Add(this.textBoxColorFormat);
      this.Controls.Add(this.labelPreFilter);
      this.Controls.Add(this.textBoxPreFilter);
      this.Controls.Add(this.buttonDraw);
      this.Controls.Add(this.textBoxMessages);
      this.Controls.Add(this.panelPicture);
      this.Name = "Form1";
      this.Text = "Raw2Picture";
      this.panelPicture.ResumeLayout(false);
      this.panelPicture.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label labelFileName;
    private System.Windows.Forms.TextBox textBoxFileName;
    private System.Windows.Forms.Button buttonOpen;
    private System.Windows.Forms.Label labelWidth;
    private System.Windows.Forms.TextBox textBoxWidth;
    private System.Windows.Forms.Label labelHeight;
    private System.Windows.Forms.TextBox textBoxHeight;
    private System.Windows.Forms.Label labelColorFormat;
    private System.Windows.Forms.TextBox textBoxColorFormat;
    private System.Windows.Forms.Label labelPreFilter;
    private System.Windows.Forms.TextBox textBoxPreFilter;
    private System.Windows.Forms.Button buttonDraw;
    private System.Windows.Forms.TextBox textBoxMessages;
    private System.Windows.Forms.Panel panelPicture;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
  }
}
