/*
 * XAML markup extensions that hand back their constructor argument as a typed int or double, so
 * markup can supply a number where a string would otherwise be passed.
 */
using System;
using System.Windows.Markup;

namespace DpWpf.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(int))]
    public sealed class Int32Extension : MarkupExtension
    {
        public Int32Extension(int value)
        {
            Value = value;
        }

        public int Value { get; set; }

        /// <summary>
        /// Ignores the service provider and returns the stored value boxed.
        /// </summary>
        public override object ProvideValue(IServiceProvider sp)
        {
            return Value;
        }
    }

    [MarkupExtensionReturnType(typeof(double))]
    public sealed class DoubleExtension : MarkupExtension
    {
        public DoubleExtension(double value)
        {
            Value = value;
        }

        public double Value { get; set; }

        public override object ProvideValue(IServiceProvider sp)
        {
            return Value;
        }
    }
}
