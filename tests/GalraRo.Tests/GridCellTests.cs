/*
 * Checks that a text grid cell's editor writes its text to the cell's label on Enter and throws it
 * away on Escape. The form is shown before editing starts. The keys go to the innermost TextBox,
 * the control a user's key would reach.
 */
using System.Windows.Forms;
using GalraRo;
using GalraRoDefines;
using Xunit;

namespace GalraRo.Tests
{
    public class GridCellTests
    {
        /// <summary>
        /// Looks at direct children only and returns the first of type T, or null when there is
        /// none.
        /// </summary>
        private static T Child<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
                if (c is T) return (T)c;
            return null;
        }

        [Fact]
        public void EditCommitsOnEnterAndRestoresOnEscape()
        {
            using (Form oForm = new Form())
            {
                VstGridCellV01 oCell = new VstGridCellV01();
                oForm.Controls.Add(oCell);
                oForm.Show();
                oCell.SetType((int)VstGridCellType.CELL_TEXT, true);
                oCell.SetText("Gate");
                VstTextBoxV01 oEditor = Child<VstTextBoxV01>(oCell);
                VstLabelV01 oLabel = Child<VstLabelV01>(oCell);

                oCell.EnterEditable();
                Assert.True(oEditor.Visible);
                oEditor.Text = "Door";
                // Enter hides the editor and copies "Door" to the label.
                Input.KeyDown(Input.InnerTextBox(oEditor), Keys.Return);
                Assert.False(oEditor.Visible);
                Assert.Equal("Door", oLabel.Text);

                oCell.EnterEditable();
                oEditor.Text = "Yard";
                // Escape hides the editor but drops "Yard", so the label and GetText still give
                // the committed "Door".
                Input.KeyDown(Input.InnerTextBox(oEditor), Keys.Escape);
                Assert.False(oEditor.Visible);
                Assert.Equal("Door", oLabel.Text);
                Assert.Equal("Door", oCell.GetText());
            }
        }
    }
}
