/*
 * Stands in for the recorder's public defines (VstPublicDefines): the alarm relay input and output
 * types that the system dialog stores. Only Disabled (0) and the highest valid type of each are
 * named by the callers; the values in between are not known here.
 */
namespace VstPublicDefines
{
    public enum enRelayInputs
    {
        Disabled = 0,
        MaxValue = 6
    }

    public enum enRelayOutputs
    {
        Disabled = 0,
        Intrusion = 1
    }
}
