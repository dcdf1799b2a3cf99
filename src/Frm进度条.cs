/*
 * Small tool window with no control box, showing a progress bar whose maximum and title come from
 * the constructor; callers push it forward with Advance, which closes the window once the maximum
 * is reached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

internal class Frm进度条 : KryptonForm
{
    private KryptonPanel kryptonPanel1;
    private ProgressBar prg进度;
    private System.ComponentModel.IContainer components = null;

    #region ---------------标准初始化---------------
    internal Frm进度条(Int32 max, String caption)
    {

        InitializeComponent();

        this.prg进度.Maximum = max;
        this.Text = caption;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.kryptonPanel1 = new KryptonPanel();
        this.prg进度 = new ProgressBar();
        this.kryptonPanel1.BeginInit();
        this.kryptonPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // kryptonPanel1
        // 
        this.kryptonPanel1.Controls.Add(this.prg进度);
        this.kryptonPanel1.Dock = DockStyle.Fill;
        this.kryptonPanel1.Location = new Point(0, 0);
        this.kryptonPanel1.Name = "kryptonPanel1";
        this.kryptonPanel1.Size = new Size(272, 41);
        this.kryptonPanel1.TabIndex = 0;
        // 
        // prg进度
        // 
        this.prg进度.Location = new Point(12, 12);
        this.prg进度.Name = "prg进度";
        this.prg进度.Size = new Size(248, 18);
        this.prg进度.TabIndex = 0;
        // 
        // Frm进度条
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(272, 41);
        this.ControlBox = false;
        this.Controls.Add(this.kryptonPanel1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Frm进度条";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "000";
        this.kryptonPanel1.EndInit();
        this.kryptonPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
    #region ---------------窗体函数---------------

    ///<summary>推进进度，到达最大值时关闭窗体</summary>
    ///<param name="step">增加的步长</param>
    internal bool Advance(Int32 step)
    {
        // Zero or negative steps change nothing and return false.
        if (step > 0)
        {
            // Strict less-than, so landing exactly on Maximum also closes: Value 8, Maximum 10,
            // step 2 gives 10, so the bar is set to 10, the form closes and false returns.
            if (this.prg进度.Value + step < this.prg进度.Maximum)
            {
                this.prg进度.Value += step;
                return true;
            }
            else
            {
                // Clamps an overshoot, since ProgressBar throws when Value exceeds Maximum.
                this.prg进度.Value = this.prg进度.Maximum;
                this.Close();
                return false;
            }
        }
        else
            return false;
    }
    #endregion
}
