/*
 * Renders a LoadingCircle to pixels and compares snapshots to check its behaviour. Picture draws
 * the control into a bitmap and flattens it row by row into ARGB integers, and Pump runs the
 * message loop for a set time so timer ticks can redraw. One test checks that the circle draws in
 * its Color, changes while active and shown, freezes when hidden or inactive, and can be disposed
 * while active. The other checks that presets set the spoke count and drawing, and that the outer
 * radius drives the preferred size.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CalneRia;
using Xunit;

public class LoadingCircleTests
{
    static int[] Picture(Control control)
    {
        using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
        {
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            int[] pixels = new int[control.Width * control.Height];
            // Index i maps to x = i % width and y = i / width; for a 60-wide control, i = 61 is
            // pixel (1, 1).
            for (int i = 0; i < pixels.Length; i++) pixels[i] = bitmap.GetPixel(i % control.Width, i / control.Width).ToArgb();
            return pixels;
        }
    }

    static void Pump(int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    [Fact]
    public void ActiveCircleDrawsSpokesInColorAndTurnsOnlyWhileActiveAndShown()
    {
        using (Form form = new Form())
        {
            LoadingCircle circle = new LoadingCircle { Size = new Size(60, 60), Color = Color.Red, RotationSpeed = 4 };
            circle.SetCircleAppearance(12, 4, 10, 25);
            form.Controls.Add(circle);
            form.Show();
            circle.Active = true;
            int[] first = Picture(circle);
            Assert.Contains(Color.Red.ToArgb(), first);

            Pump(300);
            int[] turned = Picture(circle);
            // Pumping for 300 ms leaves the circle time to advance, so the new picture must differ
            // from the first.
            Assert.NotEqual(first, turned);

            circle.Visible = false;
            Pump(300);
            circle.Visible = true;
            // After 300 ms hidden, the picture must come back unchanged, which shows the circle
            // does not advance while not visible.
            Assert.Equal(turned, Picture(circle));

            circle.Active = false;
            int[] stopped = Picture(circle);
            // Once the circle is inactive, no pixel is drawn in its Color, and the snapshot after
            // pumping shows it stays still.
            Assert.DoesNotContain(Color.Red.ToArgb(), stopped);
            Pump(300);
            Assert.Equal(stopped, Picture(circle));

            circle.Active = true;
            // Disposing while still active must succeed.
            circle.Dispose();
            Assert.True(circle.IsDisposed);
        }
    }

    [Fact]
    public void PresetsAndAppearanceChangeTheDrawingAndPreferredSize()
    {
        using (Form form = new Form())
        {
            LoadingCircle circle = new LoadingCircle { Size = new Size(60, 60), Color = Color.Blue };
            form.Controls.Add(circle);
            form.Show();

            circle.StylePreset = LoadingCircle.StylePresets.IE7;
            Assert.Equal(9, circle.NumberSpoke);
            int[] ie7 = Picture(circle);
            circle.StylePreset = LoadingCircle.StylePresets.Firefox;
            Assert.Equal(11, circle.NumberSpoke);
            Assert.NotEqual(ie7, Picture(circle));
            circle.SetCircleAppearance(9, 4, 8, 9);
            // SetCircleAppearance(9, 4, 8, 9) reproduces the IE7 picture exactly, so these values
            // give the same drawing as that preset.
            Assert.Equal(ie7, Picture(circle));

            Size small = circle.GetPreferredSize(Size.Empty);
            circle.OuterCircleRadius = 20;
            Size large = circle.GetPreferredSize(Size.Empty);
            // The width is twice the outer radius plus 4: 2 * 20 + 4 = 44.
            Assert.Equal(2 * 20 + 4, large.Width);
            Assert.True(large.Width > small.Width && large.Height > small.Height);
        }
    }
}
