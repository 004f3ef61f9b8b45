/*
 * Supplies three preset colour schemes and paints one onto a WinForms control tree. Standard,
 * Black and Dark each build a new GuiStyles instance. Its BackColor and ForColor are then passed
 * to ApplyGuiStyles, together with a form's or container's Controls collection, and ApplyGuiStyles
 * assigns the two colours to the controls it visits. Each call returns a fresh object, so changing
 * a returned style does not affect later calls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Core.Types.Gui
{
    /// <summary>
    /// Classe contenant les differentes gui sytles
    /// </summary>
    public class GuiStyles
    {
        #region Constantes & Variables
        /// <summary>
        /// Border style du control
        /// </summary>
        public BorderStyle BStyle;

        /// <summary>
        /// Couleur du back color du control
        /// </summary>
        public Color BackColor = Color.Transparent;

        /// <summary>
        /// Couleur du fore color du control
        /// </summary>
        public Color ForColor = Color.Transparent;
        #endregion

        #region Methodes
        /// <summary>
        /// Methode pour retourner les styles standard de controles
        /// </summary>
        public static GuiStyles Standard()
        {
            // KnownColor.Control and ControlText resolve to the current Windows system colours, so
            // this preset follows the user's theme instead of the fixed RGB values used by Black
            // and Dark.
            GuiStyles ctrlStyles = new GuiStyles()
            {
                BStyle = BorderStyle.Fixed3D,
                BackColor = Color.FromKnownColor(KnownColor.Control),
                ForColor = Color.FromKnownColor(KnownColor.ControlText)
            };
            return ctrlStyles;
        }

        /// <summary>
        /// Black background with white text and no border, built anew on each call.
        /// </summary>
        public static GuiStyles Black()
        {
            GuiStyles ctrlStyles = new GuiStyles()
            {
                BStyle = BorderStyle.None,
                BackColor = Color.Black,
                ForColor = Color.White
            };
            return ctrlStyles;
        }

        /// <summary>
        /// Same as Black but with Color.DarkGray as the background, so the white text sits on
        /// mid-grey.
        /// </summary>
        public static GuiStyles Dark()
        {
            GuiStyles ctrlStyles = new GuiStyles()
            {
                BStyle = BorderStyle.None,
                BackColor = Color.DarkGray,
                ForColor = Color.White
            };
            return ctrlStyles;
        }

        /// <summary>
        /// Methode pour appliquer les styles de controles
        /// </summary>
        public static void ApplyGuiStyles(Control.ControlCollection controls, GuiStyles ctrlStyles)
        {
            // Only the direct children in the collection are visited here; deeper levels are
            // reached only through the GroupBox branch below.
            foreach (Control ctrl in controls)
            {
                // The test compares the exact runtime type, so a control derived from Button,
                // Label or another listed class does not match its branch. It falls through to the
                // final else, which assigns the same two colours.
                if (ctrl.GetType() == typeof(Button))
                {
                    Button o_ctrl = (Button)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                }
                else if (ctrl.GetType() == typeof(Label))
                {
                    Label o_ctrl = (Label)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                }
                else if (ctrl.GetType() == typeof(GroupBox))
                {
                    GroupBox o_ctrl = (GroupBox)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                    // Recurses into the group's own Controls so the controls inside it are styled
                    // too. A Panel or any other container handled by the else branch gets its own
                    // colours, but its children are not visited.
                    ApplyGuiStyles(o_ctrl.Controls, ctrlStyles);
                }
                else if (ctrl.GetType() == typeof(TextBox))
                {
                    TextBox o_ctrl = (TextBox)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                }
                else if (ctrl.GetType() == typeof(NumericUpDown))
                {
                    NumericUpDown o_ctrl = (NumericUpDown)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                }
                else if (ctrl.GetType() == typeof(ListBox))
                {
                    ListBox o_ctrl = (ListBox)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                }
                else if (ctrl.GetType() == typeof(CheckedListBox))
                {
                    CheckedListBox o_ctrl = (CheckedListBox)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                }
                else if (ctrl.GetType() == typeof(DataGridView))
                {
                    DataGridView o_ctrl = (DataGridView)ctrl;
                    o_ctrl.BackColor = ctrlStyles.BackColor;
                    o_ctrl.ForeColor = ctrlStyles.ForColor;
                }
                else
                {
                    // Fallback for every type not listed above, including derived types; it sets
                    // the colours through the base Control properties.
                    ctrl.BackColor = ctrlStyles.BackColor;
                    ctrl.ForeColor = ctrlStyles.ForColor;
                }
            }
        }
        #endregion
    }
}
