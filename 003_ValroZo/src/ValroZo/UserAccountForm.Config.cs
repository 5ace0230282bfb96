/*
 * UserAccountForm's members that the user work fills in (moved out of ValroZo.Pending.cs).
 */
namespace ValroZo
{
	using System;
	using System.Collections.Generic;
	using GarneNix;

	public partial class UserAccountForm
	{
		private void LoadOemSkin()
		{
		}

		private void FillGUI()
		{
		}

		private void RefreshFromGUI()
		{
		}

		private bool bValidate()
		{
			return false;
		}
	}
}
