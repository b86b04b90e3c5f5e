// Written in place of the code that a XAML build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApp
{
    public partial class MainPage
    {
        internal Canvas LayoutRoot;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApp;component/MainPage.xaml", UriKind.Relative));
            LayoutRoot = (Canvas)FindName("LayoutRoot");
        }
    }
}
