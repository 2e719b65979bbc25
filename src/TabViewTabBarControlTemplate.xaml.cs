/*
 * ControlTemplate whose constructor loads its content from the paired XAML file.
 */
using Xamarin.Forms;

namespace AsNum.XFControls.Templates
{
    public partial class TabViewTabBarControlTemplate : ControlTemplate
    {
        public TabViewTabBarControlTemplate()
        {
            InitializeComponent();
        }
    }
}
