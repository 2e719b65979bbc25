/*
 * A ContentView with three bindable properties: stroke colour, stroke thickness and corner radius.
 * Each property has a typed CLR wrapper over GetValue and SetValue, so styles, templates and
 * bindings can set the same value that code reads.
 */
using Xamarin.Forms;

namespace AsNum.XFControls
{
    // A ContentView with a stroke and rounded corners; each platform's renderer draws the three below.
    public class Border : ContentView
    {
        /// <summary>
        /// If Stroke is never set, it reads back as Color.Default.
        /// </summary>
        public static readonly BindableProperty StrokeProperty =
            BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(Border), Color.Default);

        /// <summary>
        /// The default of 0 means no stroke width until a template or caller sets one.
        /// </summary>
        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(Border), 0d);

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(Border), default(CornerRadius));

        /// <summary>
        /// The wrappers only cast and forward, so the stored value, bindings and change
        /// notifications all go through the BindableProperty above.
        /// </summary>
        public Color Stroke
        {
            get => (Color)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
