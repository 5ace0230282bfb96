/*
 * Drives WizardDlg, hosted in a shown form, by clicking BtnNext and reading GetStep. A step whose
 * check fails shows a message box and stays put. A StepChanged handler sees the new and old steps
 * and can cancel the move by setting bCancel.
 */
using System;
using System.Windows.Forms;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The setup wizard's steps, driven through its Next button as a user does.
    /// </summary>
    public class WizardTests
    {
        [Fact]
        public void NextRefusesACameraWithoutAddressAndStaysOnItsStep()
        {
            using (Form oForm = new Form())
            {
                WizardDlg oWizard = new WizardDlg();
                oForm.Controls.Add(oWizard);
                oForm.Show();
                // Lets the newly shown form process its pending messages before the wizard is
                // used.
                Application.DoEvents();
                // Sets the camera counts, which the later steps depend on when choosing which step
                // comes next.
                oWizard.SelectCameraCount(1, 0);

                DialogInput.Click(oWizard, "BtnNext");
                // Two clicks from step 1 reach step 3, where the camera address is checked.
                DialogInput.Click(oWizard, "BtnNext");
                Assert.Equal(3, oWizard.GetStep());

                oWizard.NetworkAddress = "";
                // An empty address makes BtnNext show a box, and the step stays at 3.
                Assert.True(DialogInput.AnswerMessageBox(() => DialogInput.Click(oWizard, "BtnNext")));
                Assert.Equal(3, oWizard.GetStep());

                // With only fixed cameras the PTZ steps 4 and 5 are skipped.
                oWizard.NetworkAddress = "192.168.1.30";
                DialogInput.Click(oWizard, "BtnNext");
                Assert.Equal(6, oWizard.GetStep());
            }
        }

        [Fact]
        public void StepChangedCancelKeepsTheCurrentStep()
        {
            using (Form oForm = new Form())
            {
                WizardDlg oWizard = new WizardDlg();
                oForm.Controls.Add(oWizard);
                oForm.Show();
                Application.DoEvents();
                long nNew = 0, nOld = 0;
                // The handler records new step 2 and old step 1, and setting bCancel keeps the
                // wizard on step 1.
                oWizard.StepChanged += (s, e) => { nNew = e.nParam1; nOld = e.nParam2; e.bCancel = true; };

                DialogInput.Click(oWizard, "BtnNext");

                Assert.Equal(new long[] { 2, 1 }, new[] { nNew, nOld });
                Assert.Equal(1, oWizard.GetStep());
            }
        }
    }
}
