/*
 * Stands in for the video library's Vst and Vst.Services namespaces, which BridgeWnd imports but
 * takes nothing from.
 */
namespace Vst
{
    namespace Services
    {
    }
}
