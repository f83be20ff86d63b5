using Xamarin.Forms;
using ZALVOVEX.View;

namespace ZALVOVEX
{
    public class App : Application
    {
        public App()
        {
            // Every page's back button returns here.
            MainPage = new Login();
        }
    }
}
