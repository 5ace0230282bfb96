/*
 * Stands in for the diagnostic logging libraries that EventLogWnd and PlaybackPanelExport import;
 * they use no type from them, so the namespaces are empty.
 */
namespace VstLogTools
{
}

namespace VstDiagnosticLogConfigurator
{
}

namespace VstCustomException
{
}
