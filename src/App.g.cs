// Written in place of the code that a XAML build generates from App.xaml.
using System;
using System.Windows;

namespace SilverlightApp
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApp;component/App.xaml", UriKind.Relative));
        }
    }
}
