/*
 * Camera kinds of the video library's type library, as the video windows take them: the same
 * codes as the int camera types (0 none, 1 PTZ, 2 fixed).
 */
namespace VciBaseTypeLib100
{
    public enum VciCameraType
    {
        VCI_CAMERA_TYPE_UNKNOWN = 0,
        VCI_CAMERA_TYPE_PTZ = 1,
        VCI_CAMERA_TYPE_STATIC = 2
    }
}
