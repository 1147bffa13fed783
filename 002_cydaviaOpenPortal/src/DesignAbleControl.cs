/*
 * Stands in for a real control on a form design surface. It shows a bitmap snapshot of its base
 * control and lets the user move or resize it on an 8-pixel grid with the mouse or the keyboard.
 * Hovering sets CurrentMouseAction and the cursor according to which edge, corner or interior part
 * the pointer is near. A left press records the screen position and starts a 50 ms timer that
 * turns the cursor's travel into grid-snapped steps for MoveControl. Releasing the button or
 * leaving the dialog ends the action. Each resize is applied to the base control first and then
 * mirrored here, after which the snapshot is redrawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cydavia.OpenPortal
  {
  public class DesignAbleControl : PictureBox
    {
    /// <summary>
    /// Which edge or corner a drag changes. None means no action; Move shifts the whole control.
    /// </summary>
    public enum MouseAction
      {
      None,
      Move,
      ResizeTop,
      ResizeBottom,
      ResizeLeft,
      ResizeRight,
      ResizeTopLeft,
      ResizeTopRight,
      ResizeBottomLeft,
      ResizeBottomRight
      }

    /// <summary>
    /// Distance in pixels from an edge within which the pointer selects a resize instead of Move.
    /// </summary>
    public const int CURSOR_TOLERANCE = 4;
    /// <summary>
    /// Step in pixels for every move and resize, and also the minimum width and height.
    /// </summary>
    public const int GRID_SIZE = 8;

    /// <summary>
    /// Owned by this control: it is disposed when replaced or cleared.
    /// </summary>
    private Control _BaseControl = null;
    private bool _DoingMouseAction = false;

    /// <summary>
    /// Polls the cursor while a drag runs. It is started and stopped only through DoingMouseAction.
    /// </summary>
    public Timer RedrawTimer { get; } = new Timer();
    public MouseAction CurrentMouseAction { get; private set; } = MouseAction.None;
    /// <summary>
    /// Least snapped travel needed to move along each axis. It is raised to 12 while that axis
    /// lines up with another element.
    /// </summary>
    public int CurrentGridSizeX { get; private set; } = DesignAbleControl.GRID_SIZE;
    public int CurrentGridSizeY { get; private set; } = DesignAbleControl.GRID_SIZE;


    public DesignAbleControl(FormDesignDialog dialog, Control baseControl = null)
      {
      this.Dialog = dialog;
      this.BaseControl = baseControl;


      // configure redraw timer
      //
      this.RedrawTimer.Interval = 50;
      this.RedrawTimer.Tick += this.RedrawTimer_Tick;


      // register events
      //
      this.Dialog.MouseDown += this.DesignAbleControl_MouseDown; ;
      // Every instance listens to the same dialog events. The handlers check focus or
      // DoingMouseAction so that only the control concerned reacts.
      this.Dialog.MouseUp += this.Dialog_MouseUp;
      this.Dialog.MouseLeave += this.Dialog_MouseLeave;
      this.Dialog.KeyDown += this.Dialog_KeyDown;

      this.SizeChanged += this.DesignAbleControl_SizeChanged;
      this.LocationChanged += this.DesignAbleControl_LocationChanged;

      this.MouseDown += this.DesignAbleControl_MouseDown;
      // MouseUp on this control shares the dialog's handler, so a release ends the drag wherever
      // it happens.
      this.MouseUp += this.Dialog_MouseUp;
      this.MouseMove += this.DesignAbleControl_MouseMove;

      // Both focus changes redraw the snapshot to add or remove the red focus border.
      this.GotFocus += this.DesignAbleControl_Focused;
      this.LostFocus += this.DesignAbleControl_Focused;
      }

    public FormDesignDialog Dialog { get; private set; }
    public Point StartMouseLocation { get; private set; }


    /// <summary>
    /// Whether we are right now modifying our position/size
    /// </summary>
    public bool DoingMouseAction
      {
      get { return this._DoingMouseAction; }
      private set
        {
        // Without a base control no action can start. The timer runs exactly while this value is
        // true.
        this._DoingMouseAction = this.BaseControl == null ? false : value;
        if (this._DoingMouseAction)
          this.RedrawTimer.Start();
        else
          this.RedrawTimer.Stop();
        }
      }


    /// <summary>
    /// Base control properties will be copied to us
    /// </summary>
    public Control BaseControl
      {
      get { return this._BaseControl; }
      set
        {
        // remove base control
        if (value == null)
          {
          if (this._BaseControl != null)
            {
            // The previous base control is disposed, so a caller hands over ownership when
            // assigning one.
            this._BaseControl.Dispose();
            this._BaseControl = null;
            }
          if (this.Image != null)
            this.Image.Dispose();
          // Without a base control a blank bitmap of the current size is shown.
          this.Image = new Bitmap(this.Width, this.Height);
          }

        // set base control
        else
          {
          if (this._BaseControl != null)
            {
            this._BaseControl.Dispose();
            this._BaseControl = null;
            }
          if (this.Image != null)
            {
            this.Image.Dispose();
            this.Image = null;
            }

          // The size is taken before the new image is created so the bitmap matches the base
          // control; SizeChanged may already have drawn a fresh image, which is disposed.
          this.Size = value.Size;
          this.Image?.Dispose();
          this.Image = new Bitmap(this.Width, this.Height);
          this._BaseControl = value;
          this.DrawBaseControl();
          }
        }
      }


    #region functions
    /// <summary>
    /// We are being resized, keep our base control up to date
    /// </summary>
    private void DesignAbleControl_SizeChanged(object sender, EventArgs e)
      {
      if (this.Image != null)
        this.Image.Dispose();
      // A new bitmap is made on every size change so the snapshot matches the control; without a
      // base control it stays blank.
      this.Image = new Bitmap(this.Width, this.Height);

      if (this.BaseControl == null)
        return;

      // The size is passed on to the base control, and DrawBaseControl repaints the snapshot from
      // it.
      this.BaseControl.Size = this.Size;
      this.DrawBaseControl();
      }


    /// <summary>
    /// We are being moved, keep our surroundings in mind
    /// </summary>
    private void DesignAbleControl_LocationChanged(object sender, EventArgs e)
      {
      bool SameX = false, SameY = false;
      // Compares only with the other children of Dialog.Elements and stops once both axes have
      // matched.
      foreach (Control C in this.Dialog.Elements.Controls)
        {
        if (C == this)
          continue;
        if (!SameX && C.Location.X == this.Location.X)
          SameX = true;
        if (!SameY && C.Location.Y == this.Location.Y)
          SameY = true;
        if (SameX && SameY)
          break;
        }

      // An aligned axis needs 12 pixels of snapped travel, which means two 8-pixel steps. A drag
      // of 9 to 15 pixels leaves an aligned control where it is, while 16 moves it.
      this.CurrentGridSizeX = SameX ? 12 : DesignAbleControl.GRID_SIZE;
      this.CurrentGridSizeY = SameY ? 12 : DesignAbleControl.GRID_SIZE;
      }

    /// <summary>
    /// Record mouse posotion
    /// </summary>
    private void DesignAbleControl_MouseDown(object sender, MouseEventArgs e)
      {
      // A press on the dialog counts only while this control's cursor is not Default, that is,
      // still showing a resize shape from the last hover. That lets a press just outside an edge
      // start a resize. Presses on the control itself always count.
      if (sender != this && this.Cursor == Cursors.Default)
        return;

      // Any button focuses the control, but only the left one starts an action.
      this.Focus();
      if (e.Button != MouseButtons.Left)
        return;

      // Screen coordinates are stored so the timer can compare them with Cursor.Position while the
      // control itself moves.
      this.StartMouseLocation = Cursor.Position;
      this.DoingMouseAction = this.BaseControl != null;
      if (this.DoingMouseAction && this.CurrentMouseAction == MouseAction.Move)
        this.Cursor = Cursors.SizeAll;
      }

    /// <summary>
    /// Focus changed, redraw
    /// </summary>
    private void DesignAbleControl_Focused(object sender, EventArgs e)
      {
      this.DrawBaseControl();
      }

    /// <summary>
    /// Check mouse cursor position
    /// </summary>
    private void DesignAbleControl_MouseMove(object sender, MouseEventArgs e)
      {
      // The action stays fixed for the whole drag, so hovering is ignored while one runs.
      if (this.DoingMouseAction)
        return;

      // Corners are tested before edges. Within 4 pixels of both the left and the top edge the
      // result is therefore ResizeTopLeft, not ResizeLeft.
      if (e.X <= CURSOR_TOLERANCE && e.Y <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeNWSE;
        this.CurrentMouseAction = MouseAction.ResizeTopLeft;
        }
      else if (this.Width - e.X <= CURSOR_TOLERANCE && e.Y <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeNESW;
        this.CurrentMouseAction = MouseAction.ResizeTopRight;
        }
      else if (e.X <= CURSOR_TOLERANCE && this.Height - e.Y <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeNESW;
        this.CurrentMouseAction = MouseAction.ResizeBottomLeft;
        }
      else if (this.Width - e.X <= CURSOR_TOLERANCE && this.Height - e.Y <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeNWSE;
        this.CurrentMouseAction = MouseAction.ResizeBottomRight;
        }
      else if (e.X <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeWE;
        this.CurrentMouseAction = MouseAction.ResizeLeft;
        }
      else if (this.Width - e.X <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeWE;
        this.CurrentMouseAction = MouseAction.ResizeRight;
        }
      else if (e.Y <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeNS;
        this.CurrentMouseAction = MouseAction.ResizeTop;
        }
      else if (this.Height - e.Y <= CURSOR_TOLERANCE)
        {
        this.Cursor = Cursors.SizeNS;
        this.CurrentMouseAction = MouseAction.ResizeBottom;
        }
      else
        {
        // In the interior the cursor stays Default until a press turns it into SizeAll.
        this.Cursor = Cursors.Default;
        this.CurrentMouseAction = MouseAction.Move;
        }
      }

    /// <summary>
    /// Mouse left the dialog, interupt any mouse actions
    /// </summary>
    private void Dialog_MouseLeave(object sender, EventArgs e)
      {
      if (!this.DoingMouseAction)
        return;
      // Leaving the dialog cancels the drag; any size and position already applied are kept.
      this.DoingMouseAction = false;
      this.Cursor = Cursors.Default;
      this.CurrentMouseAction = MouseAction.None;
      }

    /// <summary>
    /// Mouse button released, stop any mouse actions 
    /// </summary>
    private void Dialog_MouseUp(object sender, MouseEventArgs e)
      {
      if (!this.DoingMouseAction)
        return;
      // Release ends the drag and resets the action, so the next hover decides afresh.
      this.DoingMouseAction = false;
      this.Cursor = Cursors.Default;
      this.CurrentMouseAction = MouseAction.None;
      }

    /// <summary>
    /// Dialog key pressed, check for control action 
    /// </summary>
    private void Dialog_KeyDown(object sender, KeyEventArgs e)
      {
      // Without a base control nothing can be resized, as with the mouse.
      if (!this.Focused || e.Alt || this.BaseControl == null)
        return;

      // The hover action is saved and restored so keyboard steps do not disturb a later mouse
      // drag. Plain arrow keys use Move.
      MouseAction M = this.CurrentMouseAction;
      this.CurrentMouseAction = MouseAction.Move;
      int mx = 0, my = 0;

      switch (e.KeyCode)
        {
        // Add grows the control by one step, to the right or, with Shift, to the left. Subtract
        // shrinks the same edge.
        case Keys.Add:
          this.CurrentMouseAction = e.Shift ? MouseAction.ResizeLeft : MouseAction.ResizeRight;
          mx = e.Shift ? DesignAbleControl.GRID_SIZE : -DesignAbleControl.GRID_SIZE;
          break;

        case Keys.Subtract:
          this.CurrentMouseAction = e.Shift ? MouseAction.ResizeLeft : MouseAction.ResizeRight;
          mx = e.Shift ? -DesignAbleControl.GRID_SIZE : DesignAbleControl.GRID_SIZE;
          break;

        // Steps follow the drag convention of start minus current, so a positive mx means
        // leftward. Left moves the control 8 pixels left, Shift+Left pushes the left edge out, and
        // Ctrl+Shift+Left pulls the right edge in.
        case Keys.Left:
          if (e.Control && e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeRight;
          else if (e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeLeft;
          mx = DesignAbleControl.GRID_SIZE;
          break;

        case Keys.Right:
          if (e.Control && e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeLeft;
          else if (e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeRight;
          mx = -DesignAbleControl.GRID_SIZE;
          break;

        // Up mirrors Left vertically: it moves the control up, Shift pushes the top edge out, and
        // Ctrl+Shift pulls the bottom edge up.
        case Keys.Up:
          if (e.Control && e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeBottom;
          else if (e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeTop;
          my = DesignAbleControl.GRID_SIZE;
          break;

        case Keys.Down:
          if (e.Control && e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeTop;
          else if (e.Shift)
            this.CurrentMouseAction = MouseAction.ResizeBottom;
          my = -DesignAbleControl.GRID_SIZE;
          break;
        }

      // Other keys leave both steps at 0 and change nothing.
      if (mx != 0 || my != 0)
        this.MoveControl(ref mx, ref my);
      this.CurrentMouseAction = M;
      }

    /// <summary>
    /// Redraw timer tick, check for cursor movement
    /// </summary>
    private void RedrawTimer_Tick(object sender, EventArgs e)
      {
      // Stopping first and restarting only while DoingMouseAction holds means polling ends as soon
      // as the drag is over.
      this.RedrawTimer.Stop();
      Point P1 = this.StartMouseLocation;
      Point P2 = Cursor.Position;
      // The drag distance is cut to whole multiples of GRID_SIZE in either direction, so every move
      // snaps to the grid; with a start of 100 and the cursor at 87 the difference 13 gives 8.
      int moveX = (int)Math.Truncate((double)(P1.X - P2.X) / DesignAbleControl.GRID_SIZE) * DesignAbleControl.GRID_SIZE;
      int moveY = (int)Math.Truncate((double)(P1.Y - P2.Y) / DesignAbleControl.GRID_SIZE) * DesignAbleControl.GRID_SIZE;

      // Snapped travel below the current threshold is ignored, axis by axis.
      if (Math.Abs(moveX) < this.CurrentGridSizeX)
        moveX = 0;
      if (Math.Abs(moveY) < this.CurrentGridSizeY)
        moveY = 0;

      if (moveX != 0 || moveY != 0)
        {
        this.MoveControl(ref moveX, ref moveY);
        // The start point advances only by the applied step, so the unused remainder counts toward
        // the next tick. For example, start 100, cursor 87 and a step of 8 leave the start at 92
        // with 5 pixels pending.
        this.StartMouseLocation = new Point(P1.X - moveX, P1.Y - moveY);
        }

      if (this.DoingMouseAction)
        this.RedrawTimer.Start();
      }


    /// <summary>
    /// Move our control, depending on mouse action 
    /// </summary>
    private void MoveControl(ref int moveX, ref int moveY)
      {
      this.SuspendLayout();

      int w = this.Width, h = this.Height;
      int x = this.Location.X, y = this.Location.Y;

      // moveX and moveY are start minus current, so positive values mean the cursor went left or
      // up.
      switch (this.CurrentMouseAction)
        {
        // Left and top resizes move the origin opposite to the size change, so the right or bottom
        // edge stays where it is.
        case MouseAction.ResizeTopLeft:
          if (moveX != 0)
            {
            w += moveX;
            x -= moveX;
            }
          if (moveY != 0)
            {
            h += moveY;
            y -= moveY;
            }

          // Each resize keeps at least one grid step. For example, w 8 with moveX -16 gives w -8
          // and x+16, and the loop then restores w 8 and the original x, keeping the right edge in
          // place.
          while (w < DesignAbleControl.GRID_SIZE)
            {
            w += DesignAbleControl.GRID_SIZE;
            x -= DesignAbleControl.GRID_SIZE;
            }

          while (h < DesignAbleControl.GRID_SIZE)
            {
            h += DesignAbleControl.GRID_SIZE;
            y -= DesignAbleControl.GRID_SIZE;
            }

          break;

        case MouseAction.ResizeBottomLeft:
          if (moveX != 0)
            {
            w += moveX;
            x -= moveX;
            }
          if (moveY != 0)
            h -= moveY;

          while (w < DesignAbleControl.GRID_SIZE)
            {
            w += DesignAbleControl.GRID_SIZE;
            x -= DesignAbleControl.GRID_SIZE;
            }

          while (h < DesignAbleControl.GRID_SIZE)
            h += DesignAbleControl.GRID_SIZE;

          break;

        case MouseAction.ResizeTopRight:
          if (moveX != 0)
            w -= moveX;
          if (moveY != 0)
            {
            h += moveY;
            y -= moveY;
            }

          while (w < DesignAbleControl.GRID_SIZE)
            w += DesignAbleControl.GRID_SIZE;

          while (h < DesignAbleControl.GRID_SIZE)
            {
            h += DesignAbleControl.GRID_SIZE;
            y -= DesignAbleControl.GRID_SIZE;
            }

          break;

        case MouseAction.ResizeBottomRight:
          // Right and bottom resizes change only the size; the origin stays.
          if (moveX != 0)
            w -= moveX;
          if (moveY != 0)
            h -= moveY;

          while (w < DesignAbleControl.GRID_SIZE)
            w += DesignAbleControl.GRID_SIZE;

          while (h < DesignAbleControl.GRID_SIZE)
            h += DesignAbleControl.GRID_SIZE;

          break;

        case MouseAction.ResizeLeft:
          if (moveX != 0)
            {
            w += moveX;
            x -= moveX;
            }

          while (w < DesignAbleControl.GRID_SIZE)
            {
            w += DesignAbleControl.GRID_SIZE;
            x -= DesignAbleControl.GRID_SIZE;
            }
          break;

        case MouseAction.ResizeRight:
          if (moveX != 0)
            w -= moveX;

          while (w < DesignAbleControl.GRID_SIZE)
            w += DesignAbleControl.GRID_SIZE;
          break;

        case MouseAction.ResizeTop:
          if (moveY != 0)
            {
            h += moveY;
            y -= moveY;
            }

          while (h < DesignAbleControl.GRID_SIZE)
            {
            h += DesignAbleControl.GRID_SIZE;
            y -= DesignAbleControl.GRID_SIZE;
            }
          break;

        case MouseAction.ResizeBottom:
          if (moveY != 0)
            h -= moveY;

          while (h < DesignAbleControl.GRID_SIZE)
            h += DesignAbleControl.GRID_SIZE;
          break;

        case MouseAction.Move:
          // Move changes only the location.
          if (moveX != 0)
            x -= moveX;
          if (moveY != 0)
            y -= moveY;
          break;

        // Without a mouse action nothing is changed.
        default:
          this.ResumeLayout(false);
          return;
        }

      if (w != this.Width || h != this.Height)
        {
        // The base control receives the size first, and this control copies what it accepted,
        // which may differ from the request.
        this.BaseControl.Size = new Size(w, h);
        this.Size = this.BaseControl.Size;
        // When the base control keeps a different size, the location is shifted by the difference.
        // For example, a requested height of 40 taken as 21 adds 19 to y.
        if (this.Width != w)
          x += (w - this.Width);
        if (this.Height != h)
          y += (h - this.Height);
        }
      if (x != this.Location.X || y != this.Location.Y)
        this.Location = new Point(x, y);

      // Layout was suspended so that the new size and location take effect in one pass.
      this.ResumeLayout(true);
      }


    private void DrawBaseControl()
      {
      if (this.BaseControl == null || this.Image == null)
        return;

      // The base control paints itself into the existing snapshot bitmap at this control's size.
      this.BaseControl.DrawToBitmap(this.Image as Bitmap, new Rectangle(Point.Empty, this.Size));
      
      if (this.Focused)
        {
        // A 2-pixel red frame marks the focused control.
        using (Graphics G = Graphics.FromImage(this.Image))
        using (Pen P = new Pen(Color.Red, 2f))
          G.DrawRectangle(P, new Rectangle(Point.Empty, this.Size));
        }
      // Invalidate is needed because the Image object was drawn into rather than replaced, so the
      // PictureBox would not repaint by itself.
      this.Invalidate();
      }
    #endregion
    }
  }
