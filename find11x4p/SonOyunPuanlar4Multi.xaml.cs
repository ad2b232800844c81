/*
 * Shows the score records returned by App.SQLiteDb4Multi.Son10Oyunlar in a list, and offers
 * buttons that exit the app or open other pages. The list is loaded each time the page appears. On
 * Android, leaving the page removes every instance of it from the navigation stack. Each
 * navigation handler wraps a new page in a NavigationPage and pushes it modally with animation
 * turned off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Multilingual;
using System.Globalization;

namespace find11x4p
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SonOyunPuanlar4Multi : ContentPage
    {
        public SonOyunPuanlar4Multi()
        {
            InitializeComponent();
            
            NavigationPage.SetHasBackButton(this, true);
        }

        /// <summary>
        /// Async void, so the base class does not await it: the list may fill in after the page is
        /// already visible. A null result leaves the previous ItemsSource in place.
        /// </summary>
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Lets each row size itself to its content instead of using one fixed height.
            listView.HasUnevenRows = true;
            
            List<LiderlikTable4Multi> puanList = await App.SQLiteDb4Multi.Son10Oyunlar();
            if (puanList != null)
            {
                listView.ItemsSource = puanList;
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (Device.RuntimePlatform == Device.Android)
            {
                // Works on a copy of the stack, so removing pages inside the loop does not change
                // the collection being enumerated.
                List<Page> pages = Navigation.NavigationStack.ToList();
                foreach (Page page in pages)
                {
                    // Matches pages by type name, ignoring case, so any instance of this page is
                    // caught.
                    if (string.Compare(page.GetType().Name, "SonOyunPuanlar4Multi", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The count comes from the copy, so it does not go down after a removal.
                        // This check only skips removal when the stack held a single page.
                        if (pages.Count > 1)
                        {
                            Navigation.RemovePage(page);
                        }
                    }
                }
            }
        }

        public void Cikis_Clicked(object sender, EventArgs e)
        {
            // Resolved before the dialog opens. It stays null when no platform implementation is
            // registered, which is checked before closing.
            ICloseApplication closer = DependencyService.Get<ICloseApplication>();
            Device.BeginInvokeOnMainThread(async () =>
            {                
                // Turkish selects the Turkish dialog text. English and every other language get
                // the English text.
                var currentLanguage = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool result = false;
                if (currentLanguage == "tr")
                    result = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                else if (currentLanguage == "en")
                    result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                else
                    result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");

                if (result)
                {
                    if (closer != null)
                        closer.XCloseApplication();
                }
            });
        }
        public void MainPage_Clicked(object sender, EventArgs e)//ana sayfaya götürür
        {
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
