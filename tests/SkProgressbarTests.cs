/*
 * Checks three things: that 启动进度条 opens a dialog owned by the given form with the given caption
 * and maximum, that each 递增进度条 call advances the bar by one, and that the dialog is disposed when
 * the value reaches the maximum.
 */
using System.Linq;
using System.Windows.Forms;
using CalneRia;
using Xunit;

public class SkProgressbarTests
{
    [Fact]
    public void DialogFillsStepByStepAndClosesAtMaximum()
    {
        using (Form form = new Form())
        {
            form.Show();
            SkProgressbar progress = new SkProgressbar();

            progress.启动进度条(form, 3, "导入");
            Application.DoEvents();
            Form window = Assert.Single(form.OwnedForms);
            Assert.Equal("导入", window.Text);
            Assert.True(window.Visible);

            progress.递增进度条();
            progress.递增进度条();
            ProgressBar bar = window.Controls[0].Controls.OfType<ProgressBar>().Single();
            Assert.Equal(2, bar.Value);
            Assert.Equal(3, bar.Maximum);
            Assert.False(window.IsDisposed);

            progress.递增进度条();
            Application.DoEvents();
            Assert.True(window.IsDisposed);

            // A call after the dialog has closed must not throw.
            progress.递增进度条();
        }
    }
}
