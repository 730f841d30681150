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
      this.labelColorFormat = new System.Windows.Forms.Label();
      this.textBoxColorFormat = new System.Windows.Forms.TextBox();
      this.labelPreFilter = new System.Windows.Forms.Label();
      this.textBoxPreFilter = new System.Windows.Forms.TextBox();
      this.buttonDraw = new System.Windows.Forms.Button();
      this.textBoxMessages = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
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
      this.textBoxMessages.Size = new System.Drawing.Size(673, 130);
      //
      // Form1
      //
      this.ClientSize = new System.Drawing.Size(697, 566);
      this.Controls.Add(this.labelColorFormat);
      this.Controls.Add(this.textBoxColorFormat);
      this.Controls.Add(this.labelPreFilter);
      this.Controls.Add(this.textBoxPreFilter);
      this.Controls.Add(this.buttonDraw);
      this.Controls.Add(this.textBoxMessages);
      this.Name = "Form1";
      this.Text = "Raw2Picture";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label labelColorFormat;
    private System.Windows.Forms.TextBox textBoxColorFormat;
    private System.Windows.Forms.Label labelPreFilter;
    private System.Windows.Forms.TextBox textBoxPreFilter;
    private System.Windows.Forms.Button buttonDraw;
    private System.Windows.Forms.TextBox textBoxMessages;
  }
}
