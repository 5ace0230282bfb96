/*
 * Strongly typed access to the images of DialogInterface.Properties.Resources (Resources.resx):
 * the up and down arrows of the list move buttons, each with its disabled look.
 */
namespace DialogInterface.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DialogInterface.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap arrow_down
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow-down", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap arrow_down2
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow-down2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap arrow_up
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow-up", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap arrow_up2
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow-up2", resourceCulture))); }
        }
    }
}
