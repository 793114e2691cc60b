// Stand-in for the WPF Toolkit's System.Windows.Controls.Input.Toolkit (not served by any
// package feed): the place of AutoCompleteBox's default template.
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
