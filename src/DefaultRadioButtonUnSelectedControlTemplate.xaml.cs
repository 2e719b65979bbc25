/*
 * ControlTemplate code-behind; the constructor loads its content from the paired XAML.
 */
using Xamarin.Forms;

namespace AsNum.XFControls.Templates
{
    public partial class DefaultRadioButtonUnSelectedControlTemplate : ControlTemplate
    {
        public DefaultRadioButtonUnSelectedControlTemplate()
        {
            InitializeComponent();
        }
    }
}
