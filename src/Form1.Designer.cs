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
      this.SuspendLayout();
      //
      // Form1
      //
      this.ClientSize = new System.Drawing.Size(697, 566);
      this.Name = "Form1";
      this.Text = "Raw2Picture";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
