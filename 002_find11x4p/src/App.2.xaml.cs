using System.Globalization;
using Plugin.Multilingual;
using Toasts.Forms.Plugin.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace find11x4p
{
    
    public partial class App : Xamarin.Forms.Application
    {
        /// <summary>
        /// Static so any page can reach the shared services and databases without passing
        /// references; null until something assigns them.
        /// </summary>
        public static INotificationManager NotificationManager { get; set; }

        /// <summary>
        /// Every database below is opened in the constructor against the same local path, so pages
        /// read them through these properties rather than opening their own connections.
        /// </summary>
        public static SQLiteLocalDatabase SQLiteDb { get; set; }
        public static SQLiteFindingAlt12Database SQLiteDb12 { get; set; }
        public static SQLiteFindingAlt14Database SQLiteDb14 { get; set; }

        public static SQLiteLocalDatabase2 SQLiteDb2 { get; set; }
        public static SQLiteFindingAlt12Database2 SQLiteDb2alt12 { get; set; }
        public static SQLiteFindingAlt14Database2 SQLiteDb2alt14 { get; set; }

        public static SQLiteLocalDatabase4 SQLiteDb4 { get; set; }
        public static SQLiteFindingAlt12Database4 SQLiteDb4alt12 { get; set; }
        public static SQLiteFindingAlt14Database4 SQLiteDb4alt14 { get; set; }

        public static SQLiteLocalDatabase4Multi SQLiteDb4Multi { get; set; }
        public static SQLiteFindingAlt12Database4Multi SQLiteDb4Multialt12 { get; set; }
        public static SQLiteFindingAlt14Database4Multi SQLiteDb4Multialt14 { get; set; }

        public static SQLiteLocalDatabaseCocuk SQLiteDbCocuk { get; set; }
        public static SQLiteFindingAltCocuk12Database SQLiteDbCocukalt12 { get; set; }
        public static SQLiteFindingAltCocuk14Database SQLiteDbCocukalt14 { get; set; }

        public static bool SaveImages12Cocuk { get; set; }
        public static bool SaveImages14Cocuk { get; set; }

        /// <summary>
        /// Order matters: InitializeComponent loads App.xaml resources before the culture and
        /// database setup that follows.
        /// </summary>
        public App()
        {
            InitializeComponent();

            // String Culture
            CultureInfo CurrentCulture;
            // NativeName is compared with the two-letter codes "tr" and "en"; any other value
            // falls through to Turkish.
            string currentLanguage = CrossMultilingual.Current.CurrentCultureInfo.NativeName;

            if (currentLanguage == "tr" || currentLanguage == "en")
            {
                CurrentCulture = new CultureInfo(currentLanguage);
            }
            else
            {
                // Turkish is the fallback whenever the detected language is neither Turkish nor
                // English.
                CurrentCulture = new CultureInfo("tr"); // Cihaz Default Dili Kullanmak İçin
            }
            // Replaces whatever ResourceDictionary InitializeComponent loaded from App.xaml, so
            // resources declared there are dropped here.
            Current.Resources = new ResourceDictionary();   

            // SQLite
            SQLiteDb = new SQLiteLocalDatabase(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            // Each database is constructed with the same path from the platform ISQLiteLocal
            // service; if that service is not registered, Get returns null and this line throws.
            SQLiteDb12 = new SQLiteFindingAlt12Database(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDb14 = new SQLiteFindingAlt14Database(DependencyService.Get<ISQLiteLocal>().GetLocalPath());

            SQLiteDb2 = new SQLiteLocalDatabase2(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDb2alt12 = new SQLiteFindingAlt12Database2(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDb2alt14 = new SQLiteFindingAlt14Database2(DependencyService.Get<ISQLiteLocal>().GetLocalPath());

            SQLiteDb4 = new SQLiteLocalDatabase4(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDb4alt12 = new SQLiteFindingAlt12Database4(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDb4alt14 = new SQLiteFindingAlt14Database4(DependencyService.Get<ISQLiteLocal>().GetLocalPath());

            SQLiteDb4Multi = new SQLiteLocalDatabase4Multi(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDb4Multialt12 = new SQLiteFindingAlt12Database4Multi(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDb4Multialt14 = new SQLiteFindingAlt14Database4Multi(DependencyService.Get<ISQLiteLocal>().GetLocalPath());

            SQLiteDbCocuk = new SQLiteLocalDatabaseCocuk(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDbCocukalt12 = new SQLiteFindingAltCocuk12Database(DependencyService.Get<ISQLiteLocal>().GetLocalPath());
            SQLiteDbCocukalt14 = new SQLiteFindingAltCocuk14Database(DependencyService.Get<ISQLiteLocal>().GetLocalPath());

            // MainPage is assigned last, so every static database is already set before the first
            // page can query one.
            MainPage = new MainPage();
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
