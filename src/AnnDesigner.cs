/*
 * Holds the state shared by annotation designers: the automation control, container and target
 * object given at construction, whether an operation has started, and whether the left pointer
 * button is held. Subclasses bracket an operation with Start and End and override the pointer
 * handlers, whose base versions return false. SnapPointToGrid gives them positions rounded to a
 * square grid and, if asked, clamped to ClipRectangle. GetRenderer finds the drawing code for the
 * target through the control's renderer table.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
	public abstract class AnnDesigner
	{
		private bool _isMouseLeftButtonDown;
		private AnnObject _targetObject;
		private AnnContainer _container;
		private bool _restrictDesigners;
		private IAnnAutomationControl _automationControl;
		private bool _hasStarted;
		private const double Unit = 0.001388888888888889;
		private AnnSnapToGridOptions _snapToGridOptions;

		public abstract void Cancel();

		internal bool EnableSnapToGrid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A null SnapToGridOptions is allowed and simply means snapping is off.
				return SnapToGridOptions != null && SnapToGridOptions.EnableSnap;
			}
		}

		public bool IsMouseLeftButtonDown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isMouseLeftButtonDown;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isMouseLeftButtonDown = value;
			}
		}

		public AnnObject TargetObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _targetObject;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_targetObject = value;
			}
		}

		/// <summary>
		/// The object the operation leaves in the container. By default it is the target itself; a
		/// subclass that draws with a different object overrides it.
		/// </summary>
		public virtual AnnObject FinalTargetObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return TargetObject;
			}
		}

		protected AnnContainer Container
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _container;
			}
		}

		public virtual bool RestrictDesigners
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _restrictDesigners;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_restrictDesigners = value;
			}
		}

		/// <summary>
		/// Defaults to the container's bounds; SnapPointToGrid clamps points to it when
		/// clipToContainer is true.
		/// </summary>
		protected virtual LeadRectD ClipRectangle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _container.Bounds;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual LeadPointD ClipPoint(LeadPointD point, LeadRectD clipRect)
		{
			// Clamps each axis on its own: with Left=0 and Right=100, x=-5 becomes 0, x=120
			// becomes 100, and a point already inside is returned unchanged.
			return new LeadPointD(Math.Min(Math.Max(point.X, clipRect.Left), clipRect.Right), Math.Min(Math.Max(point.Y, clipRect.Top), clipRect.Bottom));
		}

		/// <summary>
		/// Being private, this constructor forces every subclass to supply a control, container and
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private AnnDesigner()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected AnnDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
		{
			_automationControl = automationControl;
			_container = container;
			_targetObject = annObject;
		}

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IAnnObjectRenderer GetRenderer()
		{
			IAnnObjectRenderer renderer;
			// The key is the exact runtime type, so a renderer registered only for a base type is
			// not found for a derived object; null is returned when there is no match.
			return _automationControl.Renderers.TryGetValue(_targetObject.GetType(), out renderer) ? renderer : null;
		}

		public IAnnAutomationControl AutomationControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _automationControl;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Invalidate(LeadRectD rc)
		{
			_automationControl.Invalidate(rc);
		}

		public virtual bool HasStarted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hasStarted;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Start()
		{
			_hasStarted = true;
		}

		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "End")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void End()
		{
			_hasStarted = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool OnPointerDoubleClick(AnnContainer sender, AnnPointerEventArgs e)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public virtual bool OnPointerDown(AnnContainer sender, AnnPointerEventArgs e)
		{
			// Only the left button changes the flag, and the base handler still returns false.
			if (e.Button == AnnMouseButton.Left)
				_isMouseLeftButtonDown = true;
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public virtual bool OnPointerUp(AnnContainer sender, AnnPointerEventArgs e)
		{
			if (e.Button == AnnMouseButton.Left)
				_isMouseLeftButtonDown = false;
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double GetRotationAngle(LeadMatrix matrix)
		{
			// Reads the rotation from the first row of the matrix: a 90° rotation has M11=0 and
			// M12=1, giving Atan2(1, 0) = 90. Results fall between -180 and 180 degrees.
			return Math.Atan2(matrix.M12, matrix.M11) * 180 / Math.PI;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual LeadPointD SnapPointToGrid(LeadPointD position, bool clipToContainer)
		{
			if (EnableSnapToGrid)
			{
				LeadSizeD cell = GetGridCellSize();
				// Rounds each coordinate to the nearest multiple of the grid length: with length
				// 10, (23, 47) becomes (20, 50). Math.Round defaults to round-half-to-even, so 25
				// gives 2.5, rounds to 2 and yields 20. A grid length of zero produces NaN
				// coordinates.
				position = new LeadPointD(SnapToStep(position.X, cell.Width), SnapToStep(position.Y, cell.Height));
			}
			// Clipping runs after snapping, so a snapped point beyond the container is pulled back
			// to its edge and may then lie off the grid.
			return clipToContainer ? ClipPoint(position, ClipRectangle) : position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private LeadSizeD GetGridCellSize()
		{
			// Cells are square: the one GridLength is used for both width and height.
			return new LeadSizeD(SnapToGridOptions.GridLength, SnapToGridOptions.GridLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double SnapToStep(double value, double step)
		{
			return Math.Round(value / step) * step;
		}

		public virtual AnnSnapToGridOptions SnapToGridOptions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _snapToGridOptions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_snapToGridOptions = value;
			}
		}
	}
}
