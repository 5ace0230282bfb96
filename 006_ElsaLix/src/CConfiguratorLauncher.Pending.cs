/*
 * Members of CConfiguratorLauncher that the configurator launch work fills in (starting the
 * configurator process, the delayed focus grab, the dialog library's entry points). They are here
 * in the smallest form that compiles: no process is started.
 */
public partial class CConfiguratorLauncher
{
  protected long m_pVDLGGetDialogCount;
  protected long m_pVDLGGetDialogInfo;
  protected long m_pVDLGGetDllVersion;
  protected long m_pVDLGShowDialog;

  protected bool ProcessLaunch()
  {
    return false;
  }

  protected void ForceFocusInternal()
  {
  }
}
