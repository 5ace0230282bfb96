/*
 * ZoneDlg's perspective display modes, as the zone form tracks them.
 */
namespace DialogInterface
{
    public partial class ZoneDlg
    {
        /// <summary>
        /// None: perspective zones are not drawn; Render: the perspective zones are rendered.
        /// </summary>
        public enum EPerspectiveMode
        {
            None = 0,
            Render
        }
    }
}
