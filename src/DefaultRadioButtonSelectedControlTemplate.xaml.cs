using Xamarin.Forms;

namespace AsNum.XFControls.Templates
{
    public partial class DefaultRadioButtonSelectedControlTemplate : ControlTemplate
    {
        public DefaultRadioButtonSelectedControlTemplate()
        {
            // Loads the paired XAML, which builds the red-bordered box.
            InitializeComponent();
        }
    }
}
