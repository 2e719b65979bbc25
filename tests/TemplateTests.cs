/*
 * xUnit tests that apply each control template to a ContentView holding a "Yes" label, then assert
 * on the Border and ContentPresenter it produces. The tab header tests bind a model that raises
 * PropertyChanged, so the border is checked both at apply time and after a later change. The
 * rating test compares the star images byte for byte with the embedded PNGs and checks the filled
 * star's clip. The last test traces Clip.Bounds through resizes.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using AsNum.XFControls;
using AsNum.XFControls.Effects;
using AsNum.XFControls.Stubs;
using AsNum.XFControls.Templates;
using Xamarin.Forms;
using Xunit;

public class TemplateTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts with the platform services
    /// set.
    /// </summary>
    public TemplateTests() => Device.PlatformServices = new PlatformServices();

    static ContentView Apply(ControlTemplate template, object model = null) =>
        new ContentView { BindingContext = model, ControlTemplate = template, Content = new Label { Text = "Yes" } };

    /// <summary>
    /// Single fails when a template yields no Border or more than one, which is stricter than First
    /// in the example.
    /// </summary>
    static Border BorderOf(Element view) => view.Descendants().OfType<Border>().Single();

    /// <summary>
    /// ColorTypeConverter parses the same strings XAML accepts, both names such as "White" and hex
    /// such as "#efefef", so InlineData can mix the two forms.
    /// </summary>
    static Color ColorOf(string value) => (Color)new ColorTypeConverter().ConvertFromInvariantString(value);

    static ContentPresenter PresenterOf(Element view) => view.Descendants().OfType<ContentPresenter>().Single();

    /// <summary>
    /// Unselected: white fill, #efefef stroke, filled horizontally. Selected: #efefef fill, red
    /// stroke, centred. Both share corner radius 10, width 80, stroke 0.5 and padding 5.
    /// </summary>
    [Theory]
    [InlineData(false, "White", "#efefef", LayoutAlignment.Fill)]
    [InlineData(true, "#efefef", "Red", LayoutAlignment.Center)]
    public void RadioButtonFramesTheContentInARoundedBorder(bool selected, string background, string stroke, LayoutAlignment alignment)
    {
        var view = Apply(selected ? new DefaultRadioButtonSelectedControlTemplate() : new DefaultRadioButtonUnSelectedControlTemplate());
        var border = BorderOf(view);
        Assert.Equal(ColorOf(background), border.BackgroundColor);
        Assert.Equal(ColorOf(stroke), border.Stroke);
        Assert.Equal(new CornerRadius(10), border.CornerRadius);
        Assert.Equal(80, border.WidthRequest);
        Assert.Equal(0.5, border.StrokeThickness);
        Assert.Equal(alignment, border.HorizontalOptions.Alignment);
        // Assert.Same checks that the presenter shows the ContentView's own Label instance, not a
        // copy.
        Assert.Same(view.Content, PresenterOf(view).Content);
        Assert.Equal(new Thickness(5), PresenterOf(view).Padding);
    }

    [Fact]
    public void TabBarPutsTheBorderBehindTheContent()
    {
        var view = Apply(new TabViewTabBarControlTemplate());
        var grid = view.Descendants().OfType<Grid>().Single();
        // Order matters here: child 0 is drawn first, so the border sits beneath the presenter at
        // child 1.
        var border = Assert.IsType<Border>(grid.Children[0]);
        Assert.Equal(Color.FromHex("#cccccc"), border.Stroke);
        Assert.Equal(0.5, border.StrokeThickness);
        Assert.Same(view.Content, Assert.IsType<ContentPresenter>(grid.Children[1]).Content);
    }

    /// <summary>
    /// Only IsSelected raises PropertyChanged, so TabPosition is picked up only when the binding
    /// first reads it.
    /// </summary>
    class Tab : INotifyPropertyChanged
    {
        bool isSelected;
        public event PropertyChangedEventHandler PropertyChanged;
        public string TabPosition { get; set; }
        public bool IsSelected
        {
            get => isSelected;
            set { isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected))); }
        }
    }

    /// <summary>
    /// Only a selected tab with one of the four named positions drops the stroke to 0. A null
    /// position keeps 0.2 even when selected, and an unselected tab is transparent.
    /// </summary>
    [Theory]
    [InlineData(false, "Top", "Transparent", 0.2)]
    [InlineData(true, "Top", "White", 0)]
    [InlineData(true, "Left", "White", 0)]
    [InlineData(true, "Right", "White", 0)]
    [InlineData(true, "Bottom", "White", 0)]
    [InlineData(true, null, "White", 0.2)]
    public void TabHeaderFollowsSelectionAndPosition(bool selected, string position, string background, double thickness)
    {
        var border = BorderOf(Apply(new TabViewTabControlTemplate(), new Tab { IsSelected = selected, TabPosition = position }));
        Assert.Equal(ColorOf(background), border.BackgroundColor);
        Assert.Equal(thickness, border.StrokeThickness);
    }

    [Fact]
    public void TabHeaderFollowsALaterChangeOfSelection()
    {
        var tab = new Tab { TabPosition = "Top" };
        var border = BorderOf(Apply(new TabViewTabControlTemplate(), tab));
        // The change comes after the template is applied, so this passes only if the template's
        // bindings react to PropertyChanged.
        tab.IsSelected = true;
        Assert.Equal(Color.White, border.BackgroundColor);
        Assert.Equal(0, border.StrokeThickness);
    }

    /// <summary>
    /// Copying into a MemoryStream turns both streams into whole arrays that Assert.Equal compares
    /// element by element.
    /// </summary>
    static byte[] Bytes(Stream stream)
    {
        var copy = new MemoryStream();
        stream.CopyTo(copy);
        return copy.ToArray();
    }

    static Rect ClipOf(VisualElement view) => ((Xamarin.Forms.Shapes.RectangleGeometry)view.Clip).Rect;

    [Fact]
    public void RatingStarDrawsTheFilledStarClippedOverTheEmptyOne()
    {
        var grid = Assert.IsType<Grid>(new RatingBarItemTemplate().CreateContent());
        Assert.Equal(new Size(40, 40), new Size(grid.WidthRequest, grid.HeightRequest));
        var stars = grid.Children.Cast<Image>().ToArray();
        var names = new[] { "Star-Unchecked", "Star-Checked" };
        for (var i = 0; i < 2; i++)
        {
            // Resource names follow AsNum.XFControls.Imgs.<name>.png; index 0 must be the
            // unchecked star and index 1 the checked one.
            var resource = typeof(Border).Assembly.GetManifestResourceStream($"AsNum.XFControls.Imgs.{names[i]}.png");
            var image = ((StreamImageSource)stars[i].Source).Stream(default).Result;
            Assert.Equal(Bytes(resource), Bytes(image));
        }
        // Start alignment keeps the filled star's left edge on the empty star's left edge, so a
        // clip grows the fill from the left.
        Assert.Equal(LayoutOptions.Start, stars[1].HorizontalOptions);
        stars[1].Layout(new Rectangle(0, 0, 40, 40));
        // A zero-width clip on a 40-wide view means Bounds is 0 here: the filled star stays hidden
        // until Bounds is raised.
        Assert.Equal(0, ClipOf(stars[1]).Width);
    }

    [Fact]
    public void ClipKeepsTheBoundsShareOfTheWidthAsBoundsOrSizeChange()
    {
        // Bounds is set before the first layout, and the SizeChanged hook does the work: width 40
        // gives a clip width of 20, width 30 gives 15, and Bounds 1 then gives the full 30.
        var view = new BoxView();
        Clip.SetBounds(view, 0.5);
        view.Layout(new Rectangle(0, 0, 40, 40));
        Assert.Equal(new Rect(0, 0, 20, 40), ClipOf(view));
        view.Layout(new Rectangle(0, 0, 30, 30));
        Assert.Equal(new Rect(0, 0, 15, 30), ClipOf(view));
        Clip.SetBounds(view, 1);
        Assert.Equal(new Rect(0, 0, 30, 30), ClipOf(view));
    }
}
