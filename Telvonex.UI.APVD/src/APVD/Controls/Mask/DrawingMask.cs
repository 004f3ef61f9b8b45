using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Mask;
using Telvonex.Core.Types.Units;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;
using static Ralvero.Core.Types.CT_Mask;
using static Ralvero.Core.Types.CT_Mask.CT_Lanes;
using static Ralvero.Core.Types.CT_Mask.CT_Lanes.CT_Lane;

namespace Telvonex.UI.APVD.Controls.Mask
{
    /// <summary>
    /// What the Perspective and Lane tabs edit together: the mask (inside a Chaussee.Config), its
    /// undo/redo history, the lane selection and the mouse drags, and the drawing over the image.
    /// Coordinates are mask pixels, since both picture boxes are sized to the mask's image size.
    /// </summary>
    public class DrawingMask
    {
        #region Delegates and events

        public delegate void OnRefreshButtonHandler(bool enableRedo, bool enableUndo);
        public delegate void OnShowMenuHandler();
        public delegate void OnSelectLaneHandler(List<CT_Lane> lanes);
        public delegate void OnHighlightLineHandler(CT_Geometry.CT_Repere line);

        public event OnRefreshButtonHandler OnRefreshButton;
        public event OnShowMenuHandler OnShowLaneMenu;
        public event OnShowMenuHandler OnShowMaskMenu;
        public event OnShowMenuHandler OnShowLaneEditMenu;
        public event OnSelectLaneHandler OnSelectLane;
        public event OnHighlightLineHandler OnHighlightLine;

        #endregion

        #region Fields

        /// <summary>
        /// How far from a point, in pixels, a press still takes it.
        /// </summary>
        private const int PickDistance = 7;
        private const int HandleSize = 8;
        private const double NewLaneWidthM = 3.5;

        private readonly TranslateMain _translate;
        private Chaussee.Config _config;
        // Snapshots of the config; _historyIndex is the one the current config was made from.
        private readonly List<Chaussee.Config> _history = new List<Chaussee.Config>();
        private int _historyIndex = -1;

        private Control _parent;
        private PictureBox _picture;

        private CT_Geometry.CT_Repere _dragRepere;
        private CT_Geometry.CT_Repere _hoverRepere;
        private CT_Lane _dragLane;
        private Point _lastMouse;

        #endregion

        #region Properties

        public CT_Mask Mask => _config.Mask;

        /// <summary>
        /// The lane being added, until ValidateNewLane puts it in the mask.
        /// </summary>
        public Chaussee CurrentChaussee => _config.Chaussee;

        public List<CT_Lane> SelectedLanes { get; } = new List<CT_Lane>();

        /// <summary>
        /// The point being dragged.
        /// </summary>
        public CT_Point SelectedPoint { get; set; }

        /// <summary>
        /// The perspective line whose distance is being typed.
        /// </summary>
        public CT_Geometry.CT_Repere SelectedLine { get; set; }

        public bool OnTextEditing { get; set; }

        /// <summary>
        /// Set by a drag that changed the mask; the mouse-up then records the change.
        /// </summary>
        public bool DoConfigModifiedOnMouseUp { get; set; }

        /// <summary>
        /// The unit name of the settings (EUnits), in which distances are shown.
        /// </summary>
        public string MeasureUnit { get; }

        private bool IsImperial => Enum.TryParse(MeasureUnit, true, out EUnits unit) && unit == EUnits.Imperial;

        #endregion

        #region Constructor

        public DrawingMask(CT_Mask mask, Chaussee.Config config, string measureUnit, TranslateMain translate)
        {
            MeasureUnit = measureUnit;
            _translate = translate;
            SetNewConfig(config ?? new Chaussee.Config(mask, null), false);
        }

        #endregion

        #region Config and history

        /// <summary>
        /// Makes config the one edited. Without keepHistory, the undo history starts again from it.
        /// </summary>
        public void SetNewConfig(Chaussee.Config config, bool keepHistory)
        {
            UpdateConfig(config);
            if (!keepHistory)
            {
                _history.Clear();
                _history.Add(config.GetClone());
                _historyIndex = 0;
            }
            RaiseRefreshButton();
        }

        /// <summary>
        /// Makes config the one edited and keeps the history, so AppendMaskToConfig then records it
        /// as one undoable change.
        /// </summary>
        public void UpdateConfig(Chaussee.Config config)
        {
            _config = config;
            ClearEditState();
        }

        /// <summary>
        /// Records the current mask as a new state of the history; the states that could be redone
        /// are dropped.
        /// </summary>
        public void AppendMaskToConfig()
        {
            _history.RemoveRange(_historyIndex + 1, _history.Count - _historyIndex - 1);
            _history.Add(_config.GetClone());
            _historyIndex = _history.Count - 1;
            RaiseRefreshButton();
        }

        public void UndoConfig()
        {
            if (_historyIndex > 0)
                RestoreConfig(_historyIndex - 1);
        }

        public void RedoConfig()
        {
            if (_historyIndex < _history.Count - 1)
                RestoreConfig(_historyIndex + 1);
        }

        private void RestoreConfig(int index)
        {
            int imgWidth = Mask.global.imgWidth;
            int imgHeight = Mask.global.imgHeight;

            // Edits go on in a copy, so the stored state stays as it was.
            _historyIndex = index;
            UpdateConfig(_history[index].GetClone());

            // The first state can predate the image size that FormMaskConfig.Init takes from the
            // snapshot.
            if (Mask.global.imgWidth <= 0 || Mask.global.imgHeight <= 0)
            {
                Mask.global.imgWidth = imgWidth;
                Mask.global.imgHeight = imgHeight;
            }
            RaiseRefreshButton();
        }

        private void RaiseRefreshButton()
        {
            OnRefreshButton?.Invoke(_historyIndex < _history.Count - 1, _historyIndex > 0);
        }

        private void ClearEditState()
        {
            SelectedLanes.Clear();
            SelectedPoint = null;
            SelectedLine = null;
            _dragRepere = null;
            _hoverRepere = null;
            _dragLane = null;
            DoConfigModifiedOnMouseUp = false;
        }

        /// <summary>
        /// Recomputes the perspective factors from the three lines, then every lane's length in
        /// metres from them.
        /// </summary>
        public void ComputeGeometryAndMaskLength(CT_Mask mask)
        {
            mask.geometry.ComputeGeometry();
            Geometric geometric = new Geometric(mask.geometry, mask.global.imgWidth, mask.global.imgHeight);
            foreach (CT_Lane lane in mask.lanes.Lanes.Where(l => l.segments.Count > 0))
            {
                // Truncated as CT_Lanes.AddLane does.
                lane.laneLengthM = (int)geometric.MaskLengthM(lane.segments);
            }
        }

        #endregion

        #region Lanes

        /// <summary>
        /// Starts a new lane 3.5 m wide from the far to the near horizontal line, beside the lanes
        /// already there: the first on the lines' middles, then alternately right and left.
        /// </summary>
        public void AddNewLane(Size imageSize)
        {
            CT_Lane lane = Mask.CreateNewLane();
            lane.laneId = Mask.lanes.GetNewLaneID();

            int count = VisibleLanes().Count();
            int shift = (count + 1) / 2 * (count % 2 == 1 ? 1 : -1);
            CT_Geometry geo = Mask.geometry;
            bool xh1IsFar = geo.Xh1.lig1 + geo.Xh1.lig2 <= geo.Xh2.lig1 + geo.Xh2.lig2;
            lane.segments.Add(NewSegment(xh1IsFar ? geo.Xh1 : geo.Xh2, shift, imageSize));
            lane.segments.Add(NewSegment(xh1IsFar ? geo.Xh2 : geo.Xh1, shift, imageSize));

            SelectedLanes.Clear();
            _config.Chaussee = new Chaussee(lane);
        }

        private static CT_Segment NewSegment(CT_Geometry.CT_Repere line, int shift, Size imageSize)
        {
            // The line's own scale gives the width at its row.
            double pixelsPerM = line.distance > 0 ? Math.Abs(line.col2 - line.col1) / line.distance : imageSize.Width / 20.0;
            int width = (int)(pixelsPerM * NewLaneWidthM);
            int centre = (line.col1 + line.col2) / 2 + shift * width;
            int row = Clamp((line.lig1 + line.lig2) / 2, imageSize.Height);

            CT_Segment segment = new CT_Segment();
            segment.left = Clamp(centre - width / 2, imageSize.Width);
            segment.rigth = Clamp(centre + width / 2, imageSize.Width);
            segment.top = row;
            segment.bottom = row;
            return segment;
        }

        /// <summary>
        /// Puts the lane started by AddNewLane last in the mask's lanes. Refused (false) when no
        /// lane was started or it has fewer than two segments.
        /// </summary>
        public bool ValidateNewLane()
        {
            Chaussee chaussee = CurrentChaussee;
            if (chaussee == null || chaussee.lane.segments.Count < 2)
                return false;

            Mask.lanes.AddLane(chaussee.lane, new Geometric(Mask.geometry, Mask.global.imgWidth, Mask.global.imgHeight));
            _config.Chaussee = null;
            AppendMaskToConfig();
            return true;
        }

        /// <summary>
        /// With unique, the lane becomes the only one selected; otherwise it joins the selection.
        /// </summary>
        public void SelectLane(CT_Lane lane, bool unique)
        {
            if (unique)
                SelectedLanes.Clear();
            if (lane != null && !SelectedLanes.Contains(lane))
                SelectedLanes.Add(lane);
        }

        public void DeleteSelectedLanes()
        {
            if (SelectedLanes.Count == 0)
                return;

            foreach (CT_Lane lane in SelectedLanes)
                Mask.lanes.DeleteLane(lane);
            SelectedLanes.Clear();
            AppendMaskToConfig();
        }

        /// <summary>
        /// The lanes shown and edited: those of type LANE, as in the lane cards.
        /// </summary>
        private IEnumerable<CT_Lane> VisibleLanes()
        {
            return Mask.lanes.Lanes.Where(l => l.laneType == LaneType.LANE());
        }

        /// <summary>
        /// The lane's outline: down its left ends, back up its right ends.
        /// </summary>
        private static Point[] LaneOutline(CT_Lane lane)
        {
            return lane.segments.Select(s => s.line.p1.ToPoint())
                .Concat(Enumerable.Reverse(lane.segments).Select(s => s.line.p2.ToPoint()))
                .ToArray();
        }

        private CT_Lane FindLane(Point location)
        {
            // The lane drawn last is on top.
            foreach (CT_Lane lane in VisibleLanes().Reverse())
            {
                Point[] outline = LaneOutline(lane);
                if (outline.Length < 4)
                    continue;
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddPolygon(outline);
                    if (path.IsVisible(location))
                        return lane;
                }
            }
            return null;
        }

        private CT_Point FindLanePoint(Point location, out CT_Lane owner)
        {
            // Points of selected lanes win over points of lanes lying under them.
            foreach (CT_Lane lane in SelectedLanes.Concat(VisibleLanes().Reverse()))
            {
                foreach (CT_Segment segment in lane.segments)
                {
                    if (IsNear(segment.line.p1, location))
                    {
                        owner = lane;
                        return segment.line.p1;
                    }
                    if (IsNear(segment.line.p2, location))
                    {
                        owner = lane;
                        return segment.line.p2;
                    }
                }
            }
            owner = null;
            return null;
        }

        #endregion

        #region Lane mode mouse

        public void ModeLane_MouseDown(object sender, MouseEventArgs e)
        {
            _lastMouse = e.Location;
            _dragLane = null;
            SelectedPoint = null;

            CT_Lane owner;
            CT_Point point = FindLanePoint(e.Location, out owner);
            if (e.Button == MouseButtons.Left)
            {
                // A point drags alone; a press inside a lane drags the whole lane.
                SelectedPoint = point;
                _dragLane = point != null ? owner : FindLane(e.Location);
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (point != null)
                    OnShowLaneEditMenu?.Invoke();
                else if (FindLane(e.Location) != null)
                    OnShowLaneMenu?.Invoke();
                else
                    OnShowMaskMenu?.Invoke();
            }
        }

        public void ModeLane_MouseMove(object sender, MouseEventArgs e)
        {
            Control picture = sender as Control;
            if (e.Button == MouseButtons.Left && _dragLane != null)
            {
                if (SelectedPoint != null)
                    MovePoint(SelectedPoint, e.X, e.Y);
                else
                    MovePoints(_dragLane.segments.SelectMany(s => new[] { s.line.p1, s.line.p2 }).ToList(), e.X - _lastMouse.X, e.Y - _lastMouse.Y);
                _lastMouse = e.Location;
                DoConfigModifiedOnMouseUp = true;
                picture?.Invalidate();
            }
            else if (e.Button == MouseButtons.None && picture != null)
            {
                CT_Lane owner;
                if (FindLanePoint(e.Location, out owner) != null)
                    SetCursor(picture, Cursors.Hand);
                else
                    SetCursor(picture, FindLane(e.Location) != null ? Cursors.SizeAll : Cursors.Default);
            }
        }

        /// <summary>
        /// Ends the drag. DoConfigModifiedOnMouseUp is left for the caller, which records the change.
        /// </summary>
        public void ModeLane_MouseUp(object sender, MouseEventArgs e)
        {
            if (DoConfigModifiedOnMouseUp)
                ComputeGeometryAndMaskLength(Mask);
            _dragLane = null;
            SelectedPoint = null;
        }

        /// <summary>
        /// Selects the lane under the pointer (Ctrl adds it to the selection) or, on no lane and
        /// without Ctrl, clears the selection, then raises OnSelectLane.
        /// </summary>
        public void ModeLane_ImageClick(object sender, EventArgs e, Keys modifierKeys)
        {
            Point location = e is MouseEventArgs mouse ? mouse.Location : ((Control)sender).PointToClient(Control.MousePosition);
            CT_Lane owner;
            CT_Lane lane = FindLanePoint(location, out owner) != null ? owner : FindLane(location);
            bool additive = modifierKeys == Keys.Control;

            if (lane != null)
                SelectLane(lane, !additive);
            else if (!additive)
                SelectedLanes.Clear();

            OnSelectLane?.Invoke(new List<CT_Lane>(SelectedLanes));
        }

        #endregion

        #region Geometry mode mouse

        public void ModeGeometry_MouseDown(MouseEventArgs e)
        {
            _dragRepere = null;
            SelectedPoint = null;
            if (e.Button != MouseButtons.Left)
                return;

            _lastMouse = e.Location;
            CT_Point point;
            _dragRepere = FindRepere(e.Location, out point);
            SelectedPoint = point;
            if (_dragRepere != null)
                OnHighlightLine?.Invoke(_dragRepere);
        }

        public void ModeGeometry_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _dragRepere != null)
            {
                // An end point moves alone; a press on the line moves the whole line.
                if (SelectedPoint != null)
                    MovePoint(SelectedPoint, e.X, e.Y);
                else
                    MovePoints(new List<CT_Point> { _dragRepere.point1, _dragRepere.point2 }, e.X - _lastMouse.X, e.Y - _lastMouse.Y);
                _lastMouse = e.Location;
                DoConfigModifiedOnMouseUp = true;
                return;
            }
            if (e.Button != MouseButtons.None)
                return;

            CT_Point point;
            CT_Geometry.CT_Repere hovered = FindRepere(e.Location, out point);
            SetCursor(sender as Control, point != null ? Cursors.Hand : hovered != null ? Cursors.SizeAll : Cursors.Default);
            if (hovered != _hoverRepere)
            {
                _hoverRepere = hovered;
                OnHighlightLine?.Invoke(hovered);
            }
        }

        public void ModeGeometry_MouseUp(MouseEventArgs e)
        {
            if (_dragRepere != null && DoConfigModifiedOnMouseUp)
                ComputeGeometryAndMaskLength(Mask);
            _dragRepere = null;
            SelectedPoint = null;
        }

        /// <summary>
        /// Ends any drag and records the mask in the history when the drag changed it.
        /// </summary>
        public void ModeMouseUp(object sender, MouseEventArgs e)
        {
            _dragRepere = null;
            _dragLane = null;
            SelectedPoint = null;
            if (DoConfigModifiedOnMouseUp)
            {
                DoConfigModifiedOnMouseUp = false;
                AppendMaskToConfig();
            }
        }

        private CT_Geometry.CT_Repere FindRepere(Point location, out CT_Point point)
        {
            CT_Geometry geo = Mask.geometry;
            CT_Geometry.CT_Repere[] reperes = { geo.Xh1, geo.Xh2, geo.Xv };
            foreach (CT_Geometry.CT_Repere repere in reperes)
            {
                point = IsNear(repere.point1, location) ? repere.point1 : IsNear(repere.point2, location) ? repere.point2 : null;
                if (point != null)
                    return repere;
            }
            point = null;
            return reperes.FirstOrDefault(r => DistanceToLine(location, r.point1, r.point2) <= PickDistance);
        }

        #endregion

        #region Moves

        /// <summary>
        /// Points stay strictly inside the image, where the mask rules accept them.
        /// </summary>
        private void MovePoint(CT_Point point, int col, int lig)
        {
            point.col = Clamp(col, Mask.global.imgWidth);
            point.lig = Clamp(lig, Mask.global.imgHeight);
        }

        /// <summary>
        /// Moves the points together; the move is cut short at the image border so the shape is
        /// kept.
        /// </summary>
        private void MovePoints(List<CT_Point> points, int dx, int dy)
        {
            dx = Math.Max(1 - points.Min(p => p.col), Math.Min(Mask.global.imgWidth - 2 - points.Max(p => p.col), dx));
            dy = Math.Max(1 - points.Min(p => p.lig), Math.Min(Mask.global.imgHeight - 2 - points.Max(p => p.lig), dy));
            foreach (CT_Point point in points)
                point.Move(dx, dy);
        }

        private static int Clamp(int value, int size)
        {
            return Math.Max(1, Math.Min(size - 2, value));
        }

        private static bool IsNear(CT_Point point, Point location)
        {
            return Math.Abs(point.col - location.X) <= PickDistance && Math.Abs(point.lig - location.Y) <= PickDistance;
        }

        private static double DistanceToLine(Point location, CT_Point a, CT_Point b)
        {
            double dx = b.col - a.col;
            double dy = b.lig - a.lig;
            double lengthSquared = dx * dx + dy * dy;
            // Where the perpendicular from location falls, held between the two ends.
            double t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((location.X - a.col) * dx + (location.Y - a.lig) * dy) / lengthSquared));
            double ex = a.col + t * dx - location.X;
            double ey = a.lig + t * dy - location.Y;
            return Math.Sqrt(ex * ex + ey * ey);
        }

        private static void SetCursor(Control control, Cursor cursor)
        {
            if (control != null && control.Cursor != cursor)
                control.Cursor = cursor;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// The controls being painted: the owner gives the font, the picture bounds the labels.
        /// </summary>
        public void SetControls(Control parent, PictureBox picture)
        {
            _parent = parent;
            _picture = picture;
        }

        /// <summary>
        /// Draws the three perspective lines with their distances. While the left button is held,
        /// the dragged point is drawn filled.
        /// </summary>
        public void DrawGeometry(Graphics g, bool mouseLeftDown)
        {
            CT_Geometry geo = Mask.geometry;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawRepere(g, geo.Xh1, _translate.TranslateForm.FormDeviceConfig.HorizontalLine1Abr(), ColorStyle.Blue3);
            DrawRepere(g, geo.Xh2, _translate.TranslateForm.FormDeviceConfig.HorizontalLine2Abr(), ColorStyle.Blue3);
            DrawRepere(g, geo.Xv, _translate.TranslateForm.FormDeviceConfig.VerticalLineAbr(), ColorStyle.Yellow4);
            if (mouseLeftDown && SelectedPoint != null)
                DrawHandle(g, SelectedPoint, ColorStyle.White, true);
        }

        private void DrawRepere(Graphics g, CT_Geometry.CT_Repere repere, string name, Color color)
        {
            bool highlighted = repere == SelectedLine || repere == _hoverRepere || repere == _dragRepere;
            // While a distance is typed, the other lines step back.
            if (OnTextEditing && SelectedLine != null && !highlighted)
                color = Color.FromArgb(110, color);

            using (Pen pen = new Pen(color, highlighted ? 4 : 2))
            {
                g.DrawLine(pen, repere.pointA, repere.pointB);
            }
            DrawHandle(g, repere.point1, color, false);
            DrawHandle(g, repere.point2, color, false);
            DrawLabel(g, name + " " + FormatDistance(repere.distance), CT_Point.Middle(repere.point1, repere.point2).ToPoint(), color);
        }

        private string FormatDistance(double meters)
        {
            if (IsImperial)
                return Math.Round(CT_Units.MetersToFeet(meters), 1) + " " + _translate.TranslateType.MaskLane.Unit_Foot();
            return Math.Round(meters, 2) + " " + _translate.TranslateType.MaskLane.Unit_Meter();
        }

        /// <summary>
        /// Draws the lanes, the selected ones in blue with their points, and the lane being added.
        /// While the left button is held, the dragged point is drawn filled.
        /// </summary>
        public void DrawLanes(Graphics g, bool mouseLeftDown)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (CT_Lane lane in VisibleLanes())
                DrawLane(g, lane, SelectedLanes.Contains(lane));
            if (CurrentChaussee != null)
                DrawLane(g, CurrentChaussee.lane, true);
            if (mouseLeftDown && SelectedPoint != null)
                DrawHandle(g, SelectedPoint, ColorStyle.Blue3, true);
        }

        private void DrawLane(Graphics g, CT_Lane lane, bool selected)
        {
            Color color = selected ? ColorStyle.Blue3 : ColorStyle.Yellow4;
            Point[] outline = LaneOutline(lane);
            if (outline.Length >= 4)
            {
                using (Brush fill = new SolidBrush(Color.FromArgb(selected ? 90 : 50, color)))
                {
                    g.FillPolygon(fill, outline);
                }
                using (Pen pen = new Pen(color, selected ? 3 : 2))
                {
                    g.DrawPolygon(pen, outline);
                }
            }

            using (Pen pen = new Pen(color, 1))
            {
                foreach (CT_Segment segment in lane.segments)
                {
                    g.DrawLine(pen, segment.line.p1.ToPoint(), segment.line.p2.ToPoint());
                    if (selected)
                    {
                        DrawHandle(g, segment.line.p1, color, false);
                        DrawHandle(g, segment.line.p2, color, false);
                    }
                }
            }

            if (outline.Length > 0)
            {
                Point centre = new Point((int)outline.Average(p => p.X), (int)outline.Average(p => p.Y));
                DrawLabel(g, _translate.TranslateForm.FormDeviceConfig.Lane() + " " + lane.laneId, centre, color);
            }
        }

        private static void DrawHandle(Graphics g, CT_Point point, Color color, bool filled)
        {
            Rectangle bounds = new Rectangle(point.col - HandleSize / 2, point.lig - HandleSize / 2, HandleSize, HandleSize);
            using (Brush fill = new SolidBrush(filled ? color : ColorStyle.White))
            using (Pen pen = new Pen(filled ? ColorStyle.Gray10 : color, 2))
            {
                g.FillRectangle(fill, bounds);
                g.DrawRectangle(pen, bounds);
            }
        }

        private void DrawLabel(Graphics g, string text, Point at, Color color)
        {
            Font font = _parent != null ? _parent.Font : Control.DefaultFont;
            SizeF size = g.MeasureString(text, font) + new SizeF(2, 0);
            // Kept inside the picture, so labels near its edges stay readable.
            float x = at.X + 6;
            float y = at.Y - size.Height - 4;
            if (_picture != null)
            {
                x = Math.Max(0, Math.Min(_picture.Width - size.Width, x));
                y = Math.Max(0, Math.Min(_picture.Height - size.Height, y));
            }
            RectangleF bounds = new RectangleF(x, y, size.Width, size.Height);
            using (Brush back = new SolidBrush(Color.FromArgb(180, ColorStyle.Gray10)))
            using (Brush fore = new SolidBrush(Color.FromArgb(255, color)))
            {
                g.FillRectangle(back, bounds);
                g.DrawString(text, font, fore, bounds.Location);
            }
        }

        #endregion
    }
}
