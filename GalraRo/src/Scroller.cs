/*
 * Enumerations for scroll bar orientation, bar state and arrow button state.
 */
using System.Windows.Forms;

namespace GalraRo
{
  /// <summary>
  /// Five up-arrow states followed by the same five for the down arrow.
  /// </summary>
  internal enum ScrollBarArrowButtonState
  {
    UpNormal,
    UpHot,
    UpActive,
    UpPressed,
    UpDisabled,
    DownNormal,
    DownHot,
    DownActive,
    DownPressed,
    DownDisabled
  }

  public enum ScrollBarOrientation
  {
    Horizontal,
    Vertical,
  }

  internal enum ScrollBarState
  {
    Normal,
    Hot,
    Active,
    Pressed,
    Disabled,
  }
}
