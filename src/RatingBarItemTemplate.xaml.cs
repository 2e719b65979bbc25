/*
 * DataTemplate whose constructor loads its template from the paired XAML.
 */
using Xamarin.Forms;
namespace AsNum.XFControls.Templates
{
    public partial class RatingBarItemTemplate : DataTemplate
	{
		public RatingBarItemTemplate()
		{
			InitializeComponent();
		}
	}
}
