// Stand-in for ComponentOne's C1.WPF.C1FilePicker: a read-only text box with the chosen file's
// path and a button that opens the system's open-file dialog.
using System;
using System.IO;
using System.Windows;
using C1.WPF.Utilities;
using System.Windows.Controls;

namespace C1.WPF
{
    public class C1FilePicker : Control
    {
        private static readonly ControlTemplate PickerTemplate = BuildTemplate();
        private TextBox _text;

        public C1FilePicker()
        {
            Template = PickerTemplate;
        }

        public event EventHandler SelectedFilesChanged;

        /// <summary>The chosen file, or null.</summary>
        public FileInfo SelectedFile { get; private set; }

        /// <summary>The chosen file's name, or null.</summary>
        public string SelectedFileName
        {
            get { return SelectedFile == null ? null : SelectedFile.Name; }
        }

        public void ClearSelection()
        {
            Select(null);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _text = GetTemplateChild("PART_Text") as TextBox;
            var button = GetTemplateChild("PART_Browse") as Button;
            if (button != null)
                button.Click += (s, e) => Browse();
            ShowName();
        }

        private void Browse()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog();
            if (dialog.ShowDialog(Window.GetWindow(this)) == true)
                Select(new FileInfo(dialog.FileName));
        }

        private void Select(FileInfo file)
        {
            bool changed = !Equals(SelectedFile == null ? null : SelectedFile.FullName, file == null ? null : file.FullName);
            SelectedFile = file;
            ShowName();
            if (changed && SelectedFilesChanged != null)
                SelectedFilesChanged(this, EventArgs.Empty);
        }

        private void ShowName()
        {
            if (_text != null)
                _text.Text = SelectedFile == null ? string.Empty : SelectedFile.FullName;
        }

        private static ControlTemplate BuildTemplate()
        {
            var button = Templates.Element<Button>("PART_Browse");
            button.SetValue(ContentControl.ContentProperty, "...");
            button.SetValue(DockPanel.DockProperty, Dock.Right);
            button.SetValue(FrameworkElement.MinWidthProperty, 24.0);
            var text = Templates.Element<TextBox>("PART_Text");
            text.SetValue(TextBox.IsReadOnlyProperty, true);
            var dock = Templates.Element<DockPanel>();
            dock.AppendChild(button);
            dock.AppendChild(text);
            return Templates.Make<C1FilePicker>(dock);
        }
    }
}
