// Stand-in for the outside annotation object model (no registry serves it): only the members the
// designers call, with real geometry. A polyline, point or cross product object is a plain
// AnnObject here; a cross product keeps its two lines' ends as its four points.
using System;
using System.Collections.Generic;

using Leadtools;

namespace Leadtools.Annotations.Core
{
   public class AnnObject
   {
      private readonly List<LeadPointD> _points = new List<LeadPointD>();

      public List<LeadPointD> Points { get { return _points; } }

      public AnnStroke Stroke { get; set; }

      public virtual void Transform(LeadMatrix matrix)
      {
         for (int i = 0; i < _points.Count; i++)
            _points[i] = matrix.Transform(_points[i]);
      }

      public LeadRectD GetBounds()
      {
         if (_points.Count == 0) return new LeadRectD();
         double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
         foreach (LeadPointD point in _points)
         {
            left = Math.Min(left, point.X); top = Math.Min(top, point.Y);
            right = Math.Max(right, point.X); bottom = Math.Max(bottom, point.Y);
         }
         return LeadRectD.FromLTRB(left, top, right, bottom);
      }

      /// <summary>True when the point is inside the outline of the points, or within buffer of it.</summary>
      public bool HitTest(LeadPointD point, double buffer)
      {
         bool inside = false;
         for (int i = 0, j = _points.Count - 1; i < _points.Count; j = i++)
         {
            LeadPointD a = _points[j], b = _points[i];
            if ((a.Y > point.Y) != (b.Y > point.Y) && point.X < a.X + (point.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y))
               inside = !inside;
            double dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
            double t = length == 0 ? 0 : Math.Clamp(((point.X - a.X) * dx + (point.Y - a.Y) * dy) / length, 0, 1);
            if (Math.Sqrt(Math.Pow(a.X + t * dx - point.X, 2) + Math.Pow(a.Y + t * dy - point.Y, 2)) <= buffer)
               return true;
         }
         return inside;
      }
   }

   /// <summary>Its points are the corners: top-left, top-right, bottom-right, bottom-left.</summary>
   public class AnnRectangleObject : AnnObject
   {
      public AnnRectangleObject() { Rect = new LeadRectD(); }

      public LeadRectD Rect
      {
         get { return GetBounds(); }
         set
         {
            Points.Clear();
            Points.Add(new LeadPointD(value.Left, value.Top));
            Points.Add(new LeadPointD(value.Right, value.Top));
            Points.Add(new LeadPointD(value.Right, value.Bottom));
            Points.Add(new LeadPointD(value.Left, value.Bottom));
         }
      }
   }

   public class AnnTextReviewObject : AnnRectangleObject { }

   public class AnnSelectionObject : AnnRectangleObject
   {
      private readonly List<AnnObject> _selectedObjects = new List<AnnObject>();

      public List<AnnObject> SelectedObjects { get { return _selectedObjects; } }
   }

   public class AnnTextObject : AnnRectangleObject { }

   /// <summary>A text rectangle with a pointer from it to PointerPosition.</summary>
   public class AnnTextPointerObject : AnnTextObject
   {
      public LeadPointD PointerPosition { get; set; }

      public override void Transform(LeadMatrix matrix)
      {
         base.Transform(matrix);
         PointerPosition = matrix.Transform(PointerPosition);
      }
   }

   /// <summary>A text note that rolls up to its title and down again.</summary>
   public class AnnTextRollupObject : AnnTextObject
   {
      public bool Expanded { get; set; }
   }

   public class AnnContainer
   {
      private readonly List<AnnObject> _children = new List<AnnObject>();

      public List<AnnObject> Children { get { return _children; } }

      public LeadRectD Bounds { get; set; }
   }

   /// <summary>What the designers read from and ask of the host (the viewer).</summary>
   public interface IAnnAutomationControl
   {
      /// <summary>Pixels per container unit.</summary>
      double Scale { get; }

      /// <summary>The modifier keys held now.</summary>
      AnnKeys Keys { get; }

      /// <summary>The renderer the host uses for each object type.</summary>
      IDictionary<Type, IAnnObjectRenderer> Renderers { get; }

      void Invalidate(LeadRectD rect);
   }

   public interface IAnnObjectRenderer { }

   public enum AnnMouseButton { None, Left, Right }

   public class AnnPointerEventArgs : EventArgs
   {
      public AnnPointerEventArgs(AnnMouseButton button, LeadPointD location) { Button = button; Location = location; }

      public AnnMouseButton Button { get; }

      /// <summary>In container units.</summary>
      public LeadPointD Location { get; }
   }

   [Flags]
   public enum AnnKeys { None = 0, Shift = 1, Control = 2, Alt = 4 }

   public class AnnSnapToGridOptions
   {
      public bool EnableSnap { get; set; }

      /// <summary>The side of a grid cell, in container units.</summary>
      public double GridLength { get; set; }
   }

   public class AnnSolidColorBrush
   {
      public string Color { get; private set; }

      public static AnnSolidColorBrush Create(string color) { return new AnnSolidColorBrush { Color = color }; }
   }

   public class AnnStroke
   {
      public AnnSolidColorBrush Stroke { get; private set; }
      public LeadLengthD StrokeThickness { get; private set; }

      public static AnnStroke Create(AnnSolidColorBrush stroke, LeadLengthD strokeThickness)
      {
         return new AnnStroke { Stroke = stroke, StrokeThickness = strokeThickness };
      }
   }
}
