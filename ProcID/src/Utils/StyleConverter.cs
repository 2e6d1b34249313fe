/*
 * Multi-binding converter that picks one of two styles by a selection flag: values[0] must be a
 * boxed bool, and the result is values[2] when it is true and values[1] when false, each cast with
 * as, so a non-Style entry yields null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Globalization;

namespace ProcID.Utils
{
    public class StyleConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            //value[0] is item selected
            //value[1] is regular Style
            //value[2] is selected style
            bool isSelected = (bool)values[0];
            Style regularStyle = values[1] as Style;
            Style selectedStyle = values[2] as Style;

            if (isSelected)
            {
                return selectedStyle;
            }
            else
            {
                return regularStyle;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws for any reverse conversion, so a binding using this converter can only flow
            // from source to target.
            throw new NotSupportedException();
        }

        #endregion
    }
}
