/*
 * Checks that the activation list panel raises remove and validate with the selected row, raises
 * nothing from Delete when no row is selected, and asks the host for a new activation on Add.
 */
using System;
using DialogInterface;
using GalraRo;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The licence activation list panel.
    /// </summary>
    public class ActivationDlgTests
    {
        [Fact]
        public void RemoveAndValidateNameTheSelectedActivationAndNeedOne()
        {
            using (ActivationDlg oDlg = new ActivationDlg())
            {
                oDlg.AddActivation("AAAA-1111");
                oDlg.AddActivation("BBBB-2222");
                long nRemoved = -1, nValidated = -1;
                oDlg.ButtonRemove += (s, e) => nRemoved = e.nParam1;
                oDlg.ButtonValidate += (s, e) => nValidated = e.nParam1;

                // No row is selected yet, so Delete must not raise ButtonRemove; nRemoved keeps
                // its starting value of -1.
                DialogInput.Click(oDlg, "BtnDelete");
                Assert.Equal(-1, nRemoved);

                DialogInput.Find<ConfigurableList>(oDlg, "ListActivations").SelectLine(1);
                DialogInput.Click(oDlg, "BtnDelete");
                // BtnCustom1 raises ButtonValidate with the same selected row, 1.
                DialogInput.Click(oDlg, "BtnCustom1");

                Assert.Equal(1, nRemoved);
                Assert.Equal(1, nValidated);
            }
        }

        [Fact]
        public void AddAsksTheHostForANewActivation()
        {
            using (ActivationDlg oDlg = new ActivationDlg())
            {
                int nRaised = 0;
                oDlg.ButtonAdd += (s, e) => nRaised++;

                DialogInput.Click(oDlg, "BtnAdd");

                Assert.Equal(1, nRaised);
            }
        }
    }
}
