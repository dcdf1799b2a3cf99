/*
 * Small fixed tool window, centred on screen and kept out of the taskbar, that shows a title and a
 * centred message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ISk
{
    /// <summary>显示标题和提示信息的小消息窗口</summary>
    public class SkBaseShowMessage : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private Label lbl信息;

        public SkBaseShowMessage(String title, String message)
        {
            InitializeComponent();

            this.Text = title;
            this.lbl信息.Text = message;
            // Show is non-modal, so the constructor returns at once while the window stays open.
            this.Show();
        }

        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lbl信息 = new Label();
            this.kryptonPanel1.BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lbl信息);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // lbl信息
            // 
            this.lbl信息.Dock = DockStyle.Fill;
            this.lbl信息.Name = "lbl信息";
            this.lbl信息.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SkBaseShowMessage
            // 
            this.ClientSize = new Size(272, 41);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SkBaseShowMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.kryptonPanel1.EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
