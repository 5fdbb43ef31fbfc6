/*
 * On a Go click, fetches the typed address through SiteReader and shows the returned string in the
 * browser control.
 */
using Chapter6.AsyncTasks.AsyncLib;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Chapter6.AsyncTasks.WPFSiteContent
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        async void GoButton_Click(object sender, RoutedEventArgs e)
        {
            var url = UrlTextBox.Text;

            var siteReader = new SiteReader();
            // The await keeps the window responsive, and the rest resumes on the UI thread, which
            // may update the control.
            var content = await siteReader.ReadSiteContent(url);
            
            ContentBrowser.NavigateToString(content);
        }
    }
}
