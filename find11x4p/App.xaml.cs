/*
 * Starts the app on MainPage wrapped in a NavigationPage with aquamarine and black bars, and
 * exposes one static SQLiteHelper4Multi that is created on first access and reused afterward.
 */
using System;
using Xamarin.Forms;

namespace find11x4p
{
    public partial class App : Application
    {
        static SQLiteHelper4Multi db4Multi;

        public App()
        {
            // Loads the App.xaml markup and runs before MainPage is assigned.
            InitializeComponent();

            MainPage = new NavigationPage(new MainPage()) {
                BarBackgroundColor = Color.Aquamarine,
                BarTextColor = Color.Black
            };
        }

        public static SQLiteHelper4Multi SQLiteDb4Multi
        {
            get
            {
                if (db4Multi == null)
                {
                    // The database file sits in the local application data folder under a fixed
                    // name, so every instance opens the same file.
                    db4Multi = new SQLiteHelper4Multi(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "dbLiderTable4Multi"));
                }
                return db4Multi;
            }
        }

        /// <summary>
        /// These lifecycle hooks are empty, so start, sleep and resume add no behavior.
        /// </summary>
        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
