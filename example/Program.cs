/*
 * Sets Xamarin.Forms platform services so views can be built and laid out off-device, then prints
 * what each control template produces. Show applies a template to a ContentView holding a "Yes"
 * label and prints the first Border's stroke, thickness, corner radius and background, plus the
 * text its ContentPresenter shows. The rating item's filled star is then laid out at 40 by 40, and
 * its clip width is printed before and after Clip.Bounds is set to 0.5.
 */
using System;
using System.Linq;
using AsNum.XFControls;
using AsNum.XFControls.Effects;
using AsNum.XFControls.Stubs;
using AsNum.XFControls.Templates;
using Xamarin.Forms;

// Set before any view is created, so that every later Forms call to Device.PlatformServices
// reaches PlatformServices.
Device.PlatformServices = new PlatformServices();
Show("Radio button, unselected", new DefaultRadioButtonUnSelectedControlTemplate());
Show("Radio button, selected", new DefaultRadioButtonSelectedControlTemplate());
Show("Tab bar", new TabViewTabBarControlTemplate());
// The anonymous object becomes the binding context whose IsSelected and TabPosition the tab header
// reads; the tests show its background and stroke thickness follow them.
Show("Tab header, unselected", new TabViewTabControlTemplate(), new { IsSelected = false, TabPosition = "Top" });
Show("Tab header, selected", new TabViewTabControlTemplate(), new { IsSelected = true, TabPosition = "Top" });

// Child 1 of the rating item's grid is the filled star; the tests match it to the Star-Checked
// image.
var star = (Image)((Grid)new RatingBarItemTemplate().CreateContent()).Children[1];
star.Layout(new Rectangle(0, 0, 40, 40));
// Prints 0: the template leaves the filled star's Bounds at 0, so the clip is 40 × 0 wide.
Console.Write($"Rating star, filled: clip width {ClipWidth(star)} at Bounds 0");
// Setting Bounds reapplies the clip at the current 40 width, so the next print is 40 × 0.5 = 20.
Clip.SetBounds(star, 0.5);
Console.WriteLine($", {ClipWidth(star)} at Bounds 0.5");

static double ClipWidth(VisualElement view) => ((Xamarin.Forms.Shapes.RectangleGeometry)view.Clip).Rect.Width;

static void Show(string name, ControlTemplate template, object model = null)
{
    var view = new ContentView { BindingContext = model, ControlTemplate = template, Content = new Label { Text = "Yes" } };
    // First takes the Border that comes first in descendant order.
    var border = view.Descendants().OfType<Border>().First();
    var presenter = view.Descendants().OfType<ContentPresenter>().First();
    Console.WriteLine($"{name}: Stroke {border.Stroke.ToHex()}, StrokeThickness {border.StrokeThickness}, " +
        $"CornerRadius {border.CornerRadius.TopLeft}, BackgroundColor {border.BackgroundColor.ToHex()}, " +
        $"shows \"{((Label)presenter.Content).Text}\"");
}
