/*
 * Provides the app's main menu page, whose click handlers open other pages or close the app. The
 * constructor builds a MainPageViewModel as the binding context and subscribes to "Merhaba"
 * messages, which show a welcome alert. The exit handler picks the confirmation dialog's language
 * from the current UI culture. It asks a platform service obtained from DependencyService to close
 * the app only after the user confirms.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
using System.Globalization;
using Xamarin.Essentials;
using MultiLanguage = Plugin.Multilingual;


namespace find11x4p
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {


        public MainPage()
        {
            InitializeComponent();

            NavigationPage.SetHasBackButton(this, true);           
            BindingContext = new MainPageViewModel();            

            // Listens for "Merhaba" messages whose sender is a MainPage; the string argument
            // becomes the alert body, and a null argument is shown as empty text.
            MessagingCenter.Subscribe<MainPage, string>(
            this, "Merhaba", async (sender, arg) =>
            {
                await DisplayAlert("Hoş Geldiniz", arg ?? "", "OK");
            });

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        public void Cikis_Clicked(object sender, EventArgs e)
        {
            // Resolved before the dialog; if no implementation is registered, closer is null and
            // the ?. call at the end does nothing.
            var closer = DependencyService.Get<ICloseApplication>();
            // The dialog is queued on the main thread, so this handler returns before the user
            // answers.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Only "tr" gets the Turkish dialog; "en" and every other language, such as "de",
                // get the same English text.
                string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool result = false;
                if (currentLanguage =="tr")
                {
                    result = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (currentLanguage=="en")
                {
                    result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else
                {
                    result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
               
                // DisplayAlert returns true only for the accept button, the first of the two
                // button labels.
                if (result)
                {
                    closer?.XCloseApplication();
                }
            });
            
        }
        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // Each navigation handler wraps a newly built page in its own NavigationPage and
            // pushes it modally without animation; a new MainPage gets its own view model and its
            // own message subscription.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }
        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
        }
        public void BilgiEdinme_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);
        }
        public void PuanTablosu4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);
        }
        public void SonOyunPuanlar4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);
        }
        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }
        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }
        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
        
    }
}
