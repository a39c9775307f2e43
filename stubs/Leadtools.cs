// Stand-in for the outside geometry types (no registry serves them): only the members the
// designers call, with real geometry.
using System;

namespace Leadtools
{
   public struct LeadPointD
   {
      public LeadPointD(double x, double y) { X = x; Y = y; }

      public double X { get; set; }
      public double Y { get; set; }

      /// <summary>The point that stands for "no point".</summary>
      public static LeadPointD Empty { get { return new LeadPointD(double.NaN, double.NaN); } }

      public bool IsEmpty { get { return double.IsNaN(X) || double.IsNaN(Y); } }
   }

   public struct LeadSizeD
   {
      public LeadSizeD(double width, double height) { Width = width; Height = height; }

      public double Width { get; set; }
      public double Height { get; set; }
   }

   public struct LeadRectD
   {
      public LeadRectD(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }

      public double X { get; set; }
      public double Y { get; set; }
      public double Width { get; set; }
      public double Height { get; set; }
      public double Left { get { return X; } }
      public double Top { get { return Y; } }
      public double Right { get { return X + Width; } }
      public double Bottom { get { return Y + Height; } }
      public bool IsEmpty { get { return Width <= 0 && Height <= 0; } }

      public static LeadRectD FromLTRB(double left, double top, double right, double bottom)
      {
         return new LeadRectD(left, top, right - left, bottom - top);
      }

      /// <summary>The smallest rectangle holding both; an empty one adds nothing.</summary>
      public static LeadRectD Union(LeadRectD a, LeadRectD b)
      {
         if (a.IsEmpty) return b;
         if (b.IsEmpty) return a;
         return FromLTRB(Math.Min(a.Left, b.Left), Math.Min(a.Top, b.Top), Math.Max(a.Right, b.Right), Math.Max(a.Bottom, b.Bottom));
      }

      public static LeadRectD Inflate(LeadRectD rect, double x, double y)
      {
         return new LeadRectD(rect.X - x, rect.Y - y, rect.Width + 2 * x, rect.Height + 2 * y);
      }
   }

   /// <summary>An affine matrix; a point (x, y) maps to (x M11 + y M21 + OffsetX, x M12 + y M22 + OffsetY).</summary>
   public class LeadMatrix
   {
      public LeadMatrix() : this(1, 0, 0, 1, 0, 0) { }

      public LeadMatrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
      {
         M11 = m11; M12 = m12; M21 = m21; M22 = m22; OffsetX = offsetX; OffsetY = offsetY;
      }

      public double M11 { get; private set; }
      public double M12 { get; private set; }
      public double M21 { get; private set; }
      public double M22 { get; private set; }
      public double OffsetX { get; private set; }
      public double OffsetY { get; private set; }

      public void Translate(double offsetX, double offsetY)
      {
         OffsetX += offsetX;
         OffsetY += offsetY;
      }

      /// <summary>Appends a rotation by angle degrees about (centerX, centerY).</summary>
      public void RotateAt(double angle, double centerX, double centerY)
      {
         double cos = Math.Cos(angle * Math.PI / 180), sin = Math.Sin(angle * Math.PI / 180);
         double m11 = M11, m21 = M21, x = OffsetX - centerX;
         M11 = m11 * cos - M12 * sin; M12 = m11 * sin + M12 * cos;
         M21 = m21 * cos - M22 * sin; M22 = m21 * sin + M22 * cos;
         OffsetX = x * cos - (OffsetY - centerY) * sin + centerX;
         OffsetY = x * sin + (OffsetY - centerY) * cos + centerY;
      }

      public LeadPointD Transform(LeadPointD point)
      {
         return new LeadPointD(point.X * M11 + point.Y * M21 + OffsetX, point.X * M12 + point.Y * M22 + OffsetY);
      }
   }

   public struct LeadLengthD
   {
      public LeadLengthD(double value) { Value = value; }

      public double Value { get; }
   }

   public static class LeadLengthDExtensions
   {
      public static LeadLengthD Create(double value) { return new LeadLengthD(value); }
   }
}
