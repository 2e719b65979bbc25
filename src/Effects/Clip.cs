/*
 * Attaches a Bounds value to any VisualElement and clips the element to a rectangle that starts at
 * its left edge. The rectangle is Bounds × Width wide and full height. Changing Bounds applies the
 * clip at once and hooks SizeChanged, so every later resize recomputes the clip from the new size.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace AsNum.XFControls.Effects
{
    // Bounds: the share of a view's width, from its left edge, that stays visible (0 hides it all, 1 shows it whole).
    public static class Clip
    {
        /// <summary>
        /// propertyChanged runs only when the value really changes. A view whose Bounds is never
        /// moved off the default 1 therefore gets neither a clip nor a SizeChanged handler.
        /// </summary>
        public static readonly BindableProperty BoundsProperty =
            BindableProperty.CreateAttached("Bounds", typeof(double), typeof(Clip), 1d, propertyChanged: OnBoundsChanged);

        public static double GetBounds(BindableObject view) => (double)view.GetValue(BoundsProperty);

        public static void SetBounds(BindableObject view, double value) => view.SetValue(BoundsProperty, value);

        static void OnBoundsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The cast throws if Bounds is attached to a BindableObject that is not a
            // VisualElement.
            var view = (VisualElement)bindable;
            // Removing before adding keeps exactly one handler per view, however often Bounds
            // changes.
            view.SizeChanged -= OnSizeChanged;
            view.SizeChanged += OnSizeChanged;
            Apply(view);
        }

        static void OnSizeChanged(object sender, EventArgs e) => Apply((VisualElement)sender);

        /// <summary>
        /// Example: width 30 and Bounds 0.5 give Rect(0, 0, 15, 30).
        /// </summary>
        static void Apply(VisualElement view) =>
            view.Clip = new RectangleGeometry(new Rect(0, 0, view.Width * GetBounds(view), view.Height));
    }
}
