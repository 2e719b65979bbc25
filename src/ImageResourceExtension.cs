using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AsNum.XFControls
{
    // Gives the image embedded in this library under the resource name Source.
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) =>
            ImageSource.FromResource(Source, typeof(ImageResourceExtension).Assembly);
    }
}
