/*
 * Draws a ring of spokes around the control's centre and, while active, turns a fading highlight
 * around it on a WinForms timer. SetCircleAppearance fills in the spoke count, sizes and the array
 * of spoke angles; it runs directly, through NumberSpoke, or through a non-custom preset. Each
 * timer tick moves every angle on by one spoke and repaints. OnPaint then draws each spoke from
 * the inner to the outer radius, with an alpha that depends on the spoke's index. Until
 * SetCircleAppearance runs, the spoke count is zero and nothing is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
namespace CalneRia
{
	public class LoadingCircle : Control
	{
		public enum StylePresets
		{
			MacOSX,
			Firefox,
			IE7,
			Custom
		}

		private const double FULL_ANGLE = 360.0;

		private const double STRAIGHT_ANGLE = 180.0;

		private const int MACOSX_NUMBER_SPOKE = 8;

		private const int MACOSX_SPOKE_THICKNESS = 10;

		private const int MACOSX_INNER_CIRCLE_RADIUS = 10;

		private const int MACOSX_OUTER_CIRCLE_RADIUS = 4;

		private const int MACOSX_ROTATION_SPEED = 5;

		private const int FIREFOX_NUMBER_SPOKE = 11;

		private const int FIREFOX_INNER_CIRCLE_RADIUS = 12;

		private const int FIREFOX_ROTATION_SPEED = 2;

		private const int FIREFOX_SPOKE_THICKNESS = 6;

		private const int FIREFOX_OUTER_CIRCLE_RADIUS = 7;

		private const int IE7_NUMBER_SPOKE = 9;

		private const int IE7_SPOKE_THICKNESS = 4;

		private const int IE7_INNER_CIRCLE_RADIUS = 8;

		private const int IE7_OUTER_CIRCLE_RADIUS = 9;

		private const int CUSTOM_TIMER_INTERVAL = 24;

		private const int CUSTOM_ROTATION_SPEED = 4;

		/// <summary>
		/// Color.Empty has zero R, G and B, so until Color is set the spokes are drawn in black,
		/// with only their alpha varying.
		/// </summary>
		private readonly Color DEFAULT_COLOR;

		private Timer timer;

		private bool _active;

		private int _numberSpoke;

		private int _spokeThickness;

		private int _innerCircleRadius;

		private int _outerCircleRadius;

		private int _rotationSpeed;

		private PointF _rotationPoint;

		private Color _color;

		private Color[] _rotationColor;

		/// <summary>
		/// Angle in degrees of each spoke, indexed like the colours. It is null until
		/// SetCircleAppearance builds it with one entry per spoke.
		/// </summary>
		private double[] _rotationSpanArray;

		private LoadingCircle.StylePresets _stylePresets;

		private IContainer components;

		[Category("LoadingCircle"), Description("获取和设置控件高亮色"), TypeConverter("System.Drawing.ColorConverter")]
		public Color Color
		{
			get
			{
				return this._color;
			}
			set
			{
				this._color = value;
				base.Invalidate();
			}
		}

		[Description("获取和设置外围半径"), Category("LoadingCircle")]
		public int OuterCircleRadius
		{
			get
			{
				return this._outerCircleRadius;
			}
			set
			{
				this._outerCircleRadius = value;
				base.Invalidate();
			}
		}

		[Description("获取和设置内圆半径"), Category("LoadingCircle")]
		public int InnerCircleRadius
		{
			get
			{
				return this._innerCircleRadius;
			}
			set
			{
				this._innerCircleRadius = value;
				base.Invalidate();
			}
		}

		[Description("获取和设置辐条数量"), Category("LoadingCircle")]
		public int NumberSpoke
		{
			get
			{
				return this._numberSpoke;
			}
			set
			{
				this._numberSpoke = value;
				// Only the spoke count changes the length of the angle array, so this setter
				// rebuilds it and restarts the rotation; the other shape setters just repaint.
				this.SetCircleAppearance(value, this.SpokeThickness, this.InnerCircleRadius, this.OuterCircleRadius);
			}
		}

		[Category("LoadingCircle"), Description("获取和设置一个布尔值，表示当前控件是否激活。")]
		public bool Active
		{
			get
			{
				return this._active;
			}
			set
			{
				// The timer follows the request, but the flag that ticks and painting read also
				// needs the control to be visible. A hidden control therefore keeps its timer
				// running but does not animate.
				this._active = (value && base.Visible);
				if (value)
				{
					this.timer.Start();
					return;
				}
				this.timer.Stop();
				base.Invalidate();
			}
		}

		[Category("LoadingCircle"), Description("获取和设置辐条粗细程度。")]
		public int SpokeThickness
		{
			get
			{
				return this._spokeThickness;
			}
			set
			{
				this._spokeThickness = value;
				base.Invalidate();
			}
		}

		[Description("获取和设置旋转速度。"), Category("LoadingCircle")]
		public int RotationSpeed
		{
			get
			{
				return this._rotationSpeed;
			}
			set
			{
				// RotationSpeed counts steps of CUSTOM_TIMER_INTERVAL milliseconds between two moves of the highlight.
				this._rotationSpeed = value;
				// For example, the custom speed 4 gives a 96 ms interval and speed 2 gives 48 ms.
				// A speed of zero or less gives an interval below 1, which the WinForms timer
				// rejects with ArgumentOutOfRangeException.
				this.timer.Interval = value * CUSTOM_TIMER_INTERVAL;
			}
		}

		[DefaultValue(typeof(LoadingCircle.StylePresets), "Custom"), Category("LoadingCircle"), Description("快速设置预定义风格。")]
		public LoadingCircle.StylePresets StylePreset
		{
			get
			{
				return this._stylePresets;
			}
			set
			{
				this._stylePresets = value;
				this.OnRotationStyleChanged();
			}
		}

		public LoadingCircle()
		{
			this.DEFAULT_COLOR = Color.Empty;
			this._rotationPoint = new PointF(0f, 0f);
			this._color = this.DEFAULT_COLOR;
			// SupportsTransparentBackColor must be set before the next line, because a control
			// rejects a transparent BackColor without it. Double buffering keeps the repaint on
			// every tick from flickering.
			base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			base.BackColor = Color.Transparent;
			this.components = new Container();

			// The timer is added to components, so Dispose releases it. It keeps its default
			// interval until RotationSpeed is set.
			this.timer = new Timer(this.components);
			this.timer.Tick += this.timer_Tick;
			base.VisibleChanged += this.LoadingCircle_VisibleChanged;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (this._active)
			{
				// Every spoke moves on by one place, so the highlight turns one spoke per tick.
				for (int i = 0; i < this._numberSpoke; i++)
				{
					// With 8 spokes the step is 45 degrees, and an angle of 315 becomes 360 % 360
					// = 0, so angles stay in 0 to 360.
					this._rotationSpanArray[i] = (this._rotationSpanArray[i] + FULL_ANGLE / this._numberSpoke) % FULL_ANGLE;
				}
				base.Invalidate();
			}
		}

		private void LoadingCircle_VisibleChanged(object sender, EventArgs e)
		{
			// A running timer means the control was asked to be active; hidden, the flag stays false.
			this.Active = this.timer.Enabled;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this._numberSpoke > 0)
			{
				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
				PointF size = this.GetMaximumSize(this);
				// The centre is taken from the current size on each paint; ResizeRedraw repaints
				// after a resize, so the ring stays centred.
				this._rotationPoint = new PointF(size.X / 2f, size.Y / 2f);
				this._rotationColor = this.ComputeRotationColor(this._color, this._active, this._numberSpoke);
				for (int i = 0; i < this._numberSpoke; i++)
				{
					// Spoke i is drawn at angle i in colour i, so the colour order stays fixed
					// while the angles move. If the outer radius is smaller than the inner one,
					// the line simply runs inward.
					this.DrawSpokeLine(e.Graphics, this.GetCoordinate(this._rotationPoint, this._innerCircleRadius, this._rotationSpanArray[i]), this.GetCoordinate(this._rotationPoint, this._outerCircleRadius, this._rotationSpanArray[i]), this._rotationColor[i], this._spokeThickness);
				}
			}
			base.OnPaint(e);
		}

		private Color ModifyAlpha(Color baseColor, int alpha)
		{
			return Color.FromArgb(alpha, baseColor.R, baseColor.G, baseColor.B);
		}

		private void OnRotationStyleChanged()
		{
			switch (this._stylePresets)
			{
				case LoadingCircle.StylePresets.MacOSX:
					this.OnMacOSXStyleLoad();
					break;
				case LoadingCircle.StylePresets.Firefox:
					this.OnFirefoxStyleLoad();
					break;
				case LoadingCircle.StylePresets.IE7:
					this.OnIE7StyleLoad();
					break;
				case LoadingCircle.StylePresets.Custom:
					// The custom style keeps the current shape and only sets the speed.
					this.RotationSpeed = CUSTOM_ROTATION_SPEED;
					break;
			}
		}

		private Color[] ComputeRotationColor(Color colorBase, bool active, int numberSpoke)
		{
			// Active: the last spoke is in the full colour and the ones behind it fade away.
			// Not active: every spoke is drawn in the faintest shade.
			Color[] colors = new Color[numberSpoke];
			for (int i = 0; i < numberSpoke; i++)
			{
				// With 8 spokes and active, the alphas are 31, 63, and so on up to 255; when
				// inactive, all are 255 / 8 = 31.
				colors[i] = this.ModifyAlpha(colorBase, active ? 255 * (i + 1) / numberSpoke : 255 / numberSpoke);
			}
			return colors;
		}

		private void OnMacOSXStyleLoad()
		{
			this.SetCircleAppearance(MACOSX_NUMBER_SPOKE, MACOSX_SPOKE_THICKNESS, MACOSX_INNER_CIRCLE_RADIUS, MACOSX_OUTER_CIRCLE_RADIUS);
			this.RotationSpeed = MACOSX_ROTATION_SPEED;
		}

		private PointF GetMaximumSize(Control control)
		{
			return new PointF(control.Width, control.Height);
		}

		private void DrawSpokeLine(Graphics g, PointF center, PointF lineEnd, Color color, int lineThickness)
		{
			using (Pen pen = new Pen(color, lineThickness))
			{
				pen.StartCap = LineCap.Round;
				pen.EndCap = LineCap.Round;
				g.DrawLine(pen, center, lineEnd);
			}
		}

		private PointF GetCoordinate(PointF center, int radius, double angle)
		{
			// Degrees to radians. Screen Y grows downward, so 90 degrees points below the centre
			// and rising angles move clockwise.
			double radian = angle * Math.PI / STRAIGHT_ANGLE;
			return new PointF(center.X + radius * (float)Math.Cos(radian), center.Y + radius * (float)Math.Sin(radian));
		}

		private void OnFirefoxStyleLoad()
		{
			this.SetCircleAppearance(FIREFOX_NUMBER_SPOKE, FIREFOX_SPOKE_THICKNESS, FIREFOX_INNER_CIRCLE_RADIUS, FIREFOX_OUTER_CIRCLE_RADIUS);
			this.RotationSpeed = FIREFOX_ROTATION_SPEED;
		}

		private double[] GetCirclePortions(int numSpoke)
		{
			double[] angles = new double[numSpoke];
			for (int i = 0; i < numSpoke; i++)
			{
				// With 8 spokes this gives 0, 45, …, 315, with spoke 0 pointing right. For zero
				// spokes the array is empty.
				angles[i] = i * FULL_ANGLE / numSpoke;
			}
			return angles;
		}

		private void OnIE7StyleLoad()
		{
			// This style leaves RotationSpeed as it was.
			this.SetCircleAppearance(IE7_NUMBER_SPOKE, IE7_SPOKE_THICKNESS, IE7_INNER_CIRCLE_RADIUS, IE7_OUTER_CIRCLE_RADIUS);
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			// The round caps reach half a spoke's thickness past the larger radius on each side.
			int diameter = 2 * Math.Max(this._innerCircleRadius, this._outerCircleRadius) + this._spokeThickness;
			// For example, radius 10 and thickness 10 give 2 * 10 + 10 = 30 pixels square.
			return new Size(diameter, diameter);
		}

		public void SetCircleAppearance(int numberSpoke, int spokeThickness, int innerCircleRadius, int outerCircleRadius)
		{
			this._numberSpoke = numberSpoke;
			this._spokeThickness = spokeThickness;
			this._innerCircleRadius = innerCircleRadius;
			this._outerCircleRadius = outerCircleRadius;
			// Rebuilding the angles sets the spokes back to their start positions, so the
			// highlight starts again from spoke 0 at 0 degrees.
			this._rotationSpanArray = this.GetCirclePortions(numberSpoke);
			base.Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				// Disposing the container also disposes the timer added to it in the constructor,
				// which stops further ticks.
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
