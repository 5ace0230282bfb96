/*
 * Wraps a native window handle as IWin32Window so it can serve as an owner for Windows Forms
 * dialogs.
 */
using System;
using System.Windows.Forms;

public unsafe class WindowWrapper : System.Windows.Forms.IWin32Window
{
	private IntPtr _hwnd;

	public unsafe WindowWrapper(HWND__* handle)
    {
		IntPtr TMPhwnd = new System.IntPtr((void *)handle);

	    _hwnd = TMPhwnd;

		GC.KeepAlive(this);
	}

	public virtual System.IntPtr Handle
    {
		get { return _hwnd;}
	}
}
