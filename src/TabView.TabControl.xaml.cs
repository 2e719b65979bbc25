/*
 * A Xamarin.Forms control template whose visual tree is built from its XAML markup.
 */
using Xamarin.Forms;

namespace AsNum.XFControls.Templates
{
    public partial class TabViewTabControlTemplate : ControlTemplate
    {
        public TabViewTabControlTemplate()
        {
            InitializeComponent();
        }
    }
}
