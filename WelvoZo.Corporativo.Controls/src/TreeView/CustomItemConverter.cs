/*
 * Type converter for tree items that turns any non-null value into its ToString text, whatever
 * destination type is asked for; a null value throws ArgumentNullException.
 */
using System;
using System.ComponentModel;
using C1.WPF;

namespace WelvoZo.Corporativo.Controls.TreeView
{
    public class CustomItemConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            
            C1TreeViewItem item = value as C1TreeViewItem;
            if (item != null)
            {
                object header = item.Header;
            }

            return value.ToString();
        }
    }
}
