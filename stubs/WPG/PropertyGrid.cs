// Stand-in for the WPG property grid, which no package registry serves: a control that shows one row
// per browsable public property of Instance, its name and an editor bound both ways.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace WPG
{
    public class PropertyGrid : ScrollViewer
    {
        private object _instance;

        /// <summary>
        /// Setting it rebuilds the rows: a check box for a bool property, a text box for any other,
        /// disabled for a read-only one.
        /// </summary>
        public object Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
                StackPanel rows = new StackPanel();
                if (value != null)
                {
                    foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
                    {
                        if (!property.IsBrowsable)
                            continue;

                        bool isBool = property.PropertyType == typeof(bool);
                        Control editor = isBool ? (Control)new CheckBox() : new TextBox();
                        editor.IsEnabled = !property.IsReadOnly;
                        editor.SetBinding(isBool ? ToggleButton.IsCheckedProperty : TextBox.TextProperty, new Binding(property.Name)
                        {
                            Source = value,
                            Mode = property.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        });

                        DockPanel row = new DockPanel { Margin = new Thickness(2) };
                        row.Children.Add(new TextBlock { Text = property.DisplayName, Width = 150 });
                        row.Children.Add(editor);
                        rows.Children.Add(row);
                    }
                }
                Content = rows;
            }
        }
    }
}
