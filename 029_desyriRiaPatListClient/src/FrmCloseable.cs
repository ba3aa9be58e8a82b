/*
 * Base form that a COM client can show, either modeless or modal, over a window it identifies by
 * an integer handle. The form reports its own closing through the Closed event, which COM clients
 * receive through IFormClosedEvents. IsNonModal records how the form was shown, so that derived
 * forms can decide whether they must call Close themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using de.syriRia.Net;

namespace de.syriRia.PatListClient
{
  [ComVisible(true)]
  [ComSourceInterfaces(typeof(IFormClosedEvents))]
  public class frmCloseable : Form
  {
    private System.ComponentModel.IContainer components = null;

    ////
    // Summary:
    //     Gets or sets a value indicating whether the form is non-modal (initiated
    //     by Show, that is).
    public event ClosedHandler Closed;
    protected bool IsNonModal { get; set; }

    public frmCloseable()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Wraps the caller's integer handle so the host window becomes the owner, keeping this form
    /// above it.
    /// </summary>
    public void DoShow(int ownerHandle)
    {
      IsNonModal = true;
      this.Show(new WindowWrapper(new IntPtr(ownerHandle)));
    }

    public DialogResult DoShowDialog(int ownerHandle)
    {
      IsNonModal = false;
      return this.ShowDialog(new WindowWrapper(new IntPtr(ownerHandle)));
    }

    /// <summary>
    /// Closed is raised before the base handler runs, and any exception from either is swallowed so
    /// closing continues.
    /// </summary>
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      try
      {
        OnClosed(e);
        base.OnFormClosed(e);
      }
      catch (Exception e1) { }
    }

    protected void OnClosed(FormClosedEventArgs e)
    {
      if (Closed != null)
      {
        Closed();
      }
    }

    /// <summary>
    /// Closed is also raised whenever the form becomes invisible, not only when it is closed.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
		try
		{
			if (!this.Visible)
			{
				// event wird auch an der Ok-Submit-Afpftcess am globalen PAS ausgelöst, wo der aktuelle Patient noch NICHT serialisiert sein kann!
				if (Closed != null)
				{
					Closed();
				}
			}
			base.OnVisibleChanged(e);
		}
		catch (Exception e1) { }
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
      this.SuspendLayout();
      // 
      // frmCloseable
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmCloseable";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FormBase";
      this.ResumeLayout(false);
    }
  }
}
