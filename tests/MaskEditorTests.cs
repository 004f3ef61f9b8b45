/*
 * Exercises DrawingMask without a form. NewEditor builds a mask for a 640x480 picture and loads it
 * as a config. It also wires OnRefreshButton into a two-element array holding the undo and redo
 * button states. The tests add lanes, drag a corner with hand-made mouse events, delete selected
 * lanes and walk the undo and redo history.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Core.Types;
using Telvonex.UI.APVD.Controls.Mask;
using Telvonex.UI.Common.Languages;
using Xunit;

namespace Apvd.Tests
{
    // Mask editor: DrawingMask, as FormMaskConfig builds it and Ctrl_Lane drives it.
    public class MaskEditorTests
    {
        /// <summary>
        /// buttons[0] holds undo and buttons[1] holds redo; the event passes redo first, so its
        /// arguments are swapped when stored.
        /// </summary>
        private static DrawingMask NewEditor(out bool[] undoRedo)
        {
            var mask = new CT_Mask(1);
            mask.global.imgWidth = 640;
            mask.global.imgHeight = 480;
            mask.Reset();
            var config = new Chaussee.Config(mask, null);
            var editor = new DrawingMask(mask, config, "Metric", new TranslateMain());
            var buttons = new bool[2];
            editor.OnRefreshButton += (enableRedo, enableUndo) => { buttons[0] = enableUndo; buttons[1] = enableRedo; };
            // After SetNewConfig both flags are still false, as the no-lane test checks.
            editor.SetNewConfig(config, false);
            undoRedo = buttons;
            return editor;
        }

        private static CT_Mask.CT_Lanes.CT_Lane AddLane(DrawingMask editor)
        {
            // AddNewLane starts a lane sized to the picture and ValidateNewLane commits it, so the
            // new lane is the last in the list.
            editor.AddNewLane(new Size(640, 480));
            Assert.True(editor.ValidateNewLane());
            return editor.Mask.lanes.Lanes.Last();
        }

        [Fact]
        public void LaneIsAddedThenAPointIsDraggedAndTheDragUndoneAndRedone()
        {
            var editor = NewEditor(out bool[] undoRedo);
            var lane = AddLane(editor);
            Assert.Null(editor.CurrentChaussee);
            Assert.Empty(editor.Mask.Errors);
            // One added lane enables undo but not redo.
            Assert.Equal(new[] { true, false }, undoRedo);

            // Ctrl_Lane: card selected, then press, drag and release on the picture.
            editor.SelectLane(lane, true);
            var corner = lane.segments[0].line.p1;
            int col = corner.col, lig = corner.lig;
            // The press lands 2 px right of and 1 px above the corner, close enough to grab it;
            // the move and release are 30 px left and 10 px below it.
            editor.ModeLane_MouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, col + 2, lig - 1, 0));
            editor.ModeLane_MouseMove(null, new MouseEventArgs(MouseButtons.Left, 0, col - 30, lig + 10, 0));
            editor.ModeLane_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, col - 30, lig + 10, 0));
            Assert.True(editor.DoConfigModifiedOnMouseUp);
            // The flag is cleared and AppendMaskToConfig called by hand, as the lane card does
            // after a drag, so the drag becomes one history entry.
            editor.DoConfigModifiedOnMouseUp = false;
            editor.AppendMaskToConfig();
            // corner is the lane's own point object, so the drag shows on it directly.
            Assert.Equal(new Point(col - 30, lig + 10), corner.ToPoint());

            editor.UndoConfig();
            // After undo the point is read through the mask by lane ID, not through the old corner
            // reference; undo enables redo, so both flags are true.
            Assert.Equal(new Point(col, lig), editor.Mask.lanes.GetLaneById(lane.laneId).segments[0].line.p1.ToPoint());
            Assert.Equal(new[] { true, true }, undoRedo);
            editor.RedoConfig();
            Assert.Equal(new Point(col - 30, lig + 10), editor.Mask.lanes.GetLaneById(lane.laneId).segments[0].line.p1.ToPoint());
            Assert.Equal(new[] { true, false }, undoRedo);
        }

        [Fact]
        public void ALaneWhoseRightEndsShareOneColumnIsRectangular()
        {
            var editor = NewEditor(out _);
            var lane = AddLane(editor);
            // Moving segment 1's end to segment 0's end column must not raise Lane_NotRectangular.
            lane.segments[1].line.p2.col = lane.segments[0].line.p2.col;
            Assert.DoesNotContain(editor.Mask.Errors, e => e.ErrorCode == CT_Mask.Error.EError.Lane_NotRectangular);
        }

        [Fact]
        public void ValidateNewLaneIsRefusedWhenNoLaneWasStarted()
        {
            var editor = NewEditor(out bool[] undoRedo);
            Assert.False(editor.ValidateNewLane());
            Assert.Equal(0, editor.Mask.lanes.Count);
            Assert.Equal(new[] { false, false }, undoRedo);
        }

        [Fact]
        public void DeleteSelectedLanesRemovesOnlyTheSelectedOnesAndIsUndoable()
        {
            var editor = NewEditor(out _);
            var first = AddLane(editor);
            var second = AddLane(editor);
            var third = AddLane(editor);
            editor.SelectLane(first, true);
            // Selecting with true picks the lane alone, and selecting with false adds to the
            // selection, so first and third go while second stays.
            editor.SelectLane(third, false);

            editor.DeleteSelectedLanes();

            Assert.Equal(new[] { second.laneId }, editor.Mask.lanes.Lanes.Select(l => l.laneId));
            Assert.Empty(editor.SelectedLanes);
            editor.UndoConfig();
            Assert.Equal(3, editor.Mask.lanes.Count);
        }

        [Fact]
        public void UndoneStatesAreDroppedByANewEdit()
        {
            var editor = NewEditor(out bool[] undoRedo);
            AddLane(editor);
            AddLane(editor);
            editor.UndoConfig();
            // A new lane added after an undo drops the undone state: redo turns off and then does
            // nothing, leaving two lanes.
            AddLane(editor);
            Assert.Equal(new[] { true, false }, undoRedo);
            editor.RedoConfig();
            Assert.Equal(2, editor.Mask.lanes.Count);
        }
    }
}
