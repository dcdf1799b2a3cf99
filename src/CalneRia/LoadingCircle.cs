using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
namespace CalneRia
{
	/// <summary>
	/// Spinning busy indicator that the control draws itself. Its look comes from a style preset or
	/// from spoke count, spoke thickness and two radii.
	/// </summary>
	public class LoadingCircle : Control
	{
		/// <summary>
		/// Custom is the designer default (see StylePreset).
		/// </summary>
		public enum StylePresets
		{
			MacOSX,
			Firefox,
			IE7,
			Custom
		}

		/// <summary>
		/// Angles are in degrees: a full turn is 360 and a half turn is 180.
		/// </summary>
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

		private const int FIREFOX_ACTIVE_TICK_INDEX = 6;

		private const int FIREFOX_INACTIVE_TICK_INDEX = 7;

		private const int IE7_NUMBER_SPOKE = 9;

		private const int IE7_SPOKE_THICKNESS = 4;

		private const int IE7_INNER_CIRCLE_RADIUS = 8;

		private const int IE7_OUTER_CIRCLE_RADIUS = 9;

		private const int CUSTOM_TIMER_INTERVAL = 24;

		private const int CUSTOM_ROTATION_SPEED = 4;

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
				// The field is set before the call so the getter already reports the new count.
				// The other three arguments are the current values, so only the spoke count
				// changes.
				this._numberSpoke = value;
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
				// The stored flag stays false while the control is hidden, but the timer follows
				// the requested value either way.
				this._active = (value && base.Visible);
				if (value)
				{
					this.timer.Start();
					// Starting returns early. Only stopping forces a repaint, so the control is
					// redrawn once the animation halts.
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

			}
		}

		/// <summary>
		/// Custom is the declared default, so the designer writes nothing to the form for it.
		/// </summary>
		[DefaultValue(typeof(LoadingCircle.StylePresets), "Custom"), Category("LoadingCircle"), Description("快速设置预定义风格。")]
		public LoadingCircle.StylePresets StylePreset
		{
			get
			{
				return this._stylePresets;
			}
			set
			{

			}
		}

		public LoadingCircle()
		{
			this.DEFAULT_COLOR = Color.Empty;
			this._rotationPoint = new PointF(0f, 0f);
			this._color = this.DEFAULT_COLOR;
			// Double buffering with all painting done in WM_PAINT avoids flicker while spinning.
			// SupportsTransparentBackColor must be on before the next line, because a transparent
			// BackColor is rejected without it.
			base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			base.BackColor = Color.Transparent;
			this.components = new Container();

			// The timer belongs to the components container, so it is released along with that
			// container.
			this.timer = new Timer(this.components);
			this.timer.Tick += this.timer_Tick;
			base.VisibleChanged += this.LoadingCircle_VisibleChanged;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
		}

		private void LoadingCircle_VisibleChanged(object sender, EventArgs e)
		{

		}

		protected override void OnPaint(PaintEventArgs e)
		{
		}

		private Color ModifyAlpha(Color baseColor, int alpha)
		{
			return this.DEFAULT_COLOR;
		}

		private void OnRotationStyleChanged()
		{

		}

		private Color[] ComputeRotationColor(Color colorBase, bool active, int numberSpoke)
		{
			return null;
		}

		private void OnMacOSXStyleLoad()
		{
		}

		private PointF GetMaximumSize(Control control)
		{
			return default(PointF);
		}

		private void DrawSpokeLine(Graphics g, PointF center, PointF lineEnd, Color color, int lineThickness)
		{

		}

		private PointF GetCoordinate(PointF center, int radius, double angle)
		{
			return default(PointF);
		}

		private void OnFirefoxStyleLoad()
		{
		}

		private double[] GetCirclePortions(int numSpoke)
		{
			return null;
		}

		private void OnIE7StyleLoad()
		{
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return default(Size);
		}

		public void SetCircleAppearance(int numberSpoke, int spokeThickness, int innerCircleRadius, int outerCircleRadius)
		{

		}

		protected override void Dispose(bool disposing)
		{

		}
    }
}
