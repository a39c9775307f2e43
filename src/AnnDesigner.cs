using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
	/// <summary>
	/// Base for all interactive designers: it holds the target object, the container and the
	/// automation control, and receives pointer events from the container. Subclasses must supply
	/// Cancel.
	/// </summary>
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
				return true;
			}
		}

		public bool IsMouseLeftButtonDown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public AnnObject TargetObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public virtual AnnObject FinalTargetObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		protected AnnContainer Container
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		public virtual bool RestrictDesigners
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		protected virtual LeadRectD ClipRectangle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(LeadRectD);
			}
		}

		/// <summary>
		/// Overrides receive the rectangle to clip against explicitly, so they need not read
		/// ClipRectangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual LeadPointD ClipPoint(LeadPointD point, LeadRectD clipRect)
		{
			return default(LeadPointD);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private AnnDesigner()
		{
		}

		/// <summary>
		/// Derived designers pass the automation control, the container being drawn on and the
		/// object being designed straight through to this base constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected AnnDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
		{
		}

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IAnnObjectRenderer GetRenderer()
		{
			return null;
		}

		public IAnnAutomationControl AutomationControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Invalidate(LeadRectD rc)
		{
		}

		public virtual bool HasStarted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Start()
		{
		}

		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "End")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void End()
		{
		}

		/// <summary>
		/// The pointer handlers take the container that raised the event as the sender and return a
		/// bool to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool OnPointerDoubleClick(AnnContainer sender, AnnPointerEventArgs e)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public virtual bool OnPointerDown(AnnContainer sender, AnnPointerEventArgs e)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public virtual bool OnPointerUp(AnnContainer sender, AnnPointerEventArgs e)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
		{
			return true;
		}

		/// <summary>
		/// Works from the matrix alone, with no reference to the current target object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double GetRotationAngle(LeadMatrix matrix)
		{
			double result = 0.0;
			return result;
		}

		/// <summary>
		/// When clipToContainer is true, the snapped position is also meant to be kept within the
		/// container.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual LeadPointD SnapPointToGrid(LeadPointD position, bool clipToContainer)
		{
			return default(LeadPointD);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private LeadSizeD GetGridCellSize()
		{
			return default(LeadSizeD);
		}

		/// <summary>
		/// Rounds a single coordinate to a multiple of step, and is applied separately to each
		/// axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double SnapToStep(double value, double step)
		{
			double result = 0.0;
			return result;
		}

		/// <summary>
		/// Virtual, so a subclass can supply its own grid options instead of the stored ones.
		/// </summary>
		public virtual AnnSnapToGridOptions SnapToGridOptions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
	}
}
