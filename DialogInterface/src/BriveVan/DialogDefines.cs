/*
 * The dialog string indexes, default values and result codes that the configurator reads under
 * the BriveVan names.
 */
namespace BriveVan
{
    /// <summary>
    /// Indexes of the dialog strings that the configurator loads from its string table.
    /// </summary>
    public enum DialogStringIndex : uint
    {
        IdDlgWizard = 0,
        GenericBrand,
        MjpegDescr,
        Mpeg4TcpDescr,
        Mpeg4UdpDescr,
        SameAsSource,
        CurrentCam,
        HomePosTitle,
        IdMsgWizardCamCountMismatch1,
        IdMsgWizardCamCountMismatch2,
        IdMsgWizardCancel1,
        IdMsgWizardCancel2,
        IdMsgWizardInvalidSameVideoSource1,
        IdMsgWizardInvalidSameVideoSource2,
        IdMsgWizardEmptySource1,
        IdMsgWizardEmptySource2,
        IdMsgWizardInvalidProtocol1,
        IdMsgWizardInvalidProtocol2
    }

    public class DefaultVal
    {
        /// <summary>
        /// Most cameras one configuration holds, as the 64-camera tables of the dialogs.
        /// </summary>
        public const int CanvasMax = 64;
    }
}
