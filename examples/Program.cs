// The host's part, played with the stand-ins from stubs/: pointer events go to the real designers,
// and the object's points are printed after each step.
using System;
using System.Linq;

using Leadtools;
using Leadtools.Annotations.Core;
using Leadtools.Annotations.Designers;

// Stub control at scale 1; it only records the areas the designers ask it to repaint.
AnnAutomationControl control = new AnnAutomationControl();
AnnContainer container = new AnnContainer { Bounds = new LeadRectD(0, 0, 1000, 1000) };

// Each drag calls Start, then one left-button press, one move and one release, so the move goes
// straight from press to release point.
void Drag(AnnDesigner designer, double fromX, double fromY, double toX, double toY)
{
   designer.Start();
   designer.OnPointerDown(container, new AnnPointerEventArgs(AnnMouseButton.Left, new LeadPointD(fromX, fromY)));
   designer.OnPointerMove(container, new AnnPointerEventArgs(AnnMouseButton.Left, new LeadPointD(toX, toY)));
   designer.OnPointerUp(container, new AnnPointerEventArgs(AnnMouseButton.Left, new LeadPointD(toX, toY)));
}

void Print(string step, AnnObject annObject)
{
   Console.WriteLine(step.PadRight(54) + string.Join(" ", annObject.Points.Select(p => $"({p.X:0.#},{p.Y:0.#})")));
}

AnnRectangleObject rect = new AnnRectangleObject();
// The stub rectangle lists its corners top-left, top-right, bottom-right, bottom-left, so this
// prints (100,100) (300,100) (300,200) (100,200).
Drag(new AnnRectangleDrawDesigner(control, container, rect), 100, 100, 300, 200);
Print("drawn from (100,100) to (300,200):", rect);

AnnRectangleEditDesigner edit = new AnnRectangleEditDesigner(control, container, rect) { ThumbsHitTestBuffer = 4, UseRotateThumbs = true };
// The press at (200,150) falls inside the rectangle and away from its corners, so the body is
// dragged, not a thumb.
Drag(edit, 200, 150, 250, 170);
Print("moved by (50,20):", rect);

// After the move the bottom-right corner sits at (350,220), and the press lands exactly on that
// thumb.
Drag(edit, 350, 220, 390, 260);
Print("bottom-right thumb dragged by (40,40):", rect);

// The gripper is read before the drag, because during a rotation it follows the pointer.
LeadPointD gripper = edit.GetRotateGripper();
Drag(edit, gripper.X, gripper.Y, 500, 190);
Print($"gripper dragged from ({gripper.X:0.#},{gripper.Y:0.#}) to (500,190):", rect);

AnnTextRollupObject rollup = new AnnTextRollupObject { Rect = new LeadRectD(600, 600, 100, 50), Expanded = true };
AnnTextRollupRunDesigner run = new AnnTextRollupRunDesigner(control, container, rollup);
for (int i = 0; i < 2; i++)
{
   // Press and release at the same point inside the rollup's rect (600,600)-(700,650), with no
   // movement between them.
   Drag(run, 650, 620, 650, 620);
   Console.WriteLine("rollup clicked: " + (rollup.Expanded ? "expanded" : "rolled up"));
}
