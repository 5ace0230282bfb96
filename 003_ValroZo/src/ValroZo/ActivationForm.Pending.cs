/*
 * Members of ActivationForm that the licence activation work fills in (captions, the activation
 * list, releasing the buffers, the remove and validate buttons). They are here in the smallest
 * form that compiles and do nothing yet.
 */
namespace ValroZo
{
	public partial class ActivationForm
	{
		private void Cleanup()
		{
		}

		private void LoadOemSkin()
		{
		}

		private void FillGUI()
		{
		}

		private void activationDlg1_ButtonRemove(object sender, GarneNix.SimpleEventArgs e)
		{
		}

		private void activationDlg1_ButtonValidate(object sender, GarneNix.SimpleEventArgs e)
		{
		}
	}
}
