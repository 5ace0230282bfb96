/*
 * Icon codes of MsgBox, the same numbers as GalraRoDefines.MessageBoxIcon, MsgBox.enType and the
 * int codes callers pass: each code shows the image MsgBoxIcon<code>, and Question asks yes or no.
 */
namespace GalraRo
{
    public enum MsgBoxIcon
    {
        Question = 1,
        Warning = 2,
        Information = 3,
        Error = 4
    }
}
