/*
 * The controls under their second name: Vst and Dorrezo name the same controls.
 */
namespace GalraRo
{
    public class VstComboBoxV03 : DorrezoComboBoxV03 { }
    public class VstTextBoxV01 : DorrezoTextBoxV01 { }
    public class DorrezoListBoxV01 : VstListBoxV01 { }
    public class DorrezoLabelV02 : VstLabelV02
    {
        public DorrezoLabelV02() { }
        public DorrezoLabelV02(System.ComponentModel.IContainer container) : base(container) { }
    }
    public class DorrezoScrollbarV01 : VstScrollbarV01 { }
}
