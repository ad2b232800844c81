/*
 * Page code-behind whose button handlers either open other pages or exit the app. Each navigation
 * handler wraps a new page instance in a NavigationPage and pushes it modally without animation.
 * The exit handler asks for confirmation in Turkish or English, then calls a platform close
 * service.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace find11x4p
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NasilOynanir4Multi : ContentPage
    {
        public NasilOynanir4Multi()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);
        }
        public void Cikis_Clicked(object sender, EventArgs e)
        {
            // The close service is resolved before the dialog is shown. If it is null, a confirmed
            // exit does nothing.
            ICloseApplication closer = DependencyService.Get<ICloseApplication>();

            // The dialog is shown inside a queued async callback, so the handler returns before
            // the user answers.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Only "tr" gets Turkish text. Every other language, including "en", falls through
                // to the same English dialog.
                string currentLanguage = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool answer = false;
                if (currentLanguage == "tr")
                {
                    answer = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (currentLanguage == "en")
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else { answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO"); }

                if (answer == true)

                    if (closer != null)
                        closer.XCloseApplication();

            });


        }
        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // The push task isn't awaited. Each click creates and pushes a fresh page, so repeated
            // clicks stack more modal pages.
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
            // PuanBilgi4Multi and PuanBilgi4Multi2 are separate page types opened the same way.
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }
    }
}
