using System;
using System.Linq;
using AsNum.XFControls;
using AsNum.XFControls.Stubs;
using AsNum.XFControls.Templates;
using Xamarin.Forms;

Device.PlatformServices = new PlatformServices();
Show("Radio button, unselected", new DefaultRadioButtonUnSelectedControlTemplate());
Show("Radio button, selected", new DefaultRadioButtonSelectedControlTemplate());
Show("Tab bar", new TabViewTabBarControlTemplate());
Show("Tab header, unselected", new TabViewTabControlTemplate(), new { IsSelected = false, TabPosition = "Top" });
Show("Tab header, selected", new TabViewTabControlTemplate(), new { IsSelected = true, TabPosition = "Top" });

static void Show(string name, ControlTemplate template, object model = null)
{
    try
    {
        var view = new ContentView { BindingContext = model, ControlTemplate = template, Content = new Label { Text = "Yes" } };
        var border = view.Descendants().OfType<Border>().First();
        var presenter = view.Descendants().OfType<ContentPresenter>().First();
        Console.WriteLine($"{name}: Stroke {border.Stroke.ToHex()}, StrokeThickness {border.StrokeThickness}, " +
            $"CornerRadius {border.CornerRadius.TopLeft}, BackgroundColor {border.BackgroundColor.ToHex()}, " +
            $"shows \"{((Label)presenter.Content).Text}\"");
    }
    catch (Exception e)
    {
        Console.WriteLine($"{name}: {e.Message}");
    }
}
