using System.Windows;

namespace Chapter6.AsyncTasks.WPFSiteContent
{
    public partial class App : Application
    {
    }
}
