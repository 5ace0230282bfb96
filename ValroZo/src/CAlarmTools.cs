/*
 * Declares an internal class with no members beyond an empty constructor.
 */
using DialogInterface;
using GalraRo;

internal class CAlarmTools
{
    public CAlarmTools()
    {
    }
}
