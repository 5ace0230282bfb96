/*
 * The input side of CAppMessageFilter: every keyboard or mouse message of the application stamps
 * the last input time that the idle logoff measures from; ESC asks the main form to leave full
 * screen, and a mouse wheel turn goes to the main form's PTZ zoom unless a configuration dialog is
 * open. No message is taken away from its window.
 */
#nullable disable
using System.Windows.Forms;

internal partial class CAppMessageFilter
{
  private const int WM_KEYDOWN = 0x100;
  private const int WM_SYSKEYDOWN = 0x104;
  private const int WM_MOUSEMOVE = 0x200;
  private const int WM_LBUTTONDOWN = 0x201;
  private const int WM_RBUTTONDOWN = 0x204;
  private const int WM_MBUTTONDOWN = 0x207;
  private const int WM_MOUSEWHEEL = 0x20A;
  private const int VK_ESCAPE = 0x1B;

  public bool PreFilterMessage(ref Message m)
  {
    switch (m.Msg)
    {
      case WM_KEYDOWN:
      case WM_SYSKEYDOWN:
        this.m_nLastUserInputTime = Module1.GetTickCount();
        if (m.Msg == WM_KEYDOWN && ((long) m.WParam & 0xFFFF) == VK_ESCAPE)
          this.EscKeyTyped();
        break;
      case WM_MOUSEMOVE:
      case WM_LBUTTONDOWN:
      case WM_RBUTTONDOWN:
      case WM_MBUTTONDOWN:
        this.m_nLastUserInputTime = Module1.GetTickCount();
        break;
      case WM_MOUSEWHEEL:
        this.m_nLastUserInputTime = Module1.GetTickCount();
        // The wheel delta is the signed high word of WParam, 120 per notch.
        if (!this.m_bInConfigDialog)
          this.MouseWheelScrolled((short) (((long) m.WParam >> 16) & 0xFFFF));
        break;
    }
    return false;
  }
}
