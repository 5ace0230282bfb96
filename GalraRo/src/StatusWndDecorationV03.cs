/*
 * The status frame of StatusWndDecorationV02 drawn with the StatusWndBorder0-7 pieces, and with
 * its inside painted black unless EnablePaintBackground(false) is called.
 */
namespace GalraRo
{
    public class StatusWndDecorationV03 : StatusWndDecorationV02
    {
        public StatusWndDecorationV03()
        {
            this.Name = "StatusWndDecorationV03";
            EnablePaintBackground(true);
        }

        protected override string GetBorderName(int n)
        {
            return "StatusWndBorder" + n;
        }
    }
}
