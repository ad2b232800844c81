/*
 * A Xamarin.Forms page whose buttons each open another page as a modal, wrapping a new instance in
 * its own NavigationPage with animation turned off. An exit button asks for confirmation in
 * Turkish or English, depending on the UI culture, and then calls a platform-supplied close
 * service. On Android, leaving this page removes any PuanTablosu4Multi pages from the navigation
 * stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Globalization;

namespace find11x4p
{
        [XamlCompilation(XamlCompilationOptions.Compile)]

        public partial class PuanBilgi4Multi2 : ContentPage
        {
//--------------------------------------------------------------------------------------------------------

        public PuanBilgi4Multi2()
        {
            // Loads the XAML layout, which is where the Clicked handlers below are attached to
            // their buttons.
            InitializeComponent();
        }


                protected override void OnDisappearing()
                {
                base.OnDisappearing();

                if (Device.RuntimePlatform == Device.Android)
                {
                // The stack is copied to a list first, so that removing pages does not change the
                // collection being looped over.
                List<Page> pages = Navigation.NavigationStack.ToList();
                foreach (var page in pages)
                {
                string pageType = page.GetType().Name;

                // Type names are compared without regard to case, and pages.Count comes from the
                // copy, so it stays the same throughout the loop. For example, with a stack of
                // [MainPage, PuanTablosu4Multi] the count is 2 and the second page is removed;
                // with only one page on the stack, nothing is removed.
                if (string.Compare(pageType, "PuanTablosu4Multi", System.StringComparison.OrdinalIgnoreCase) == 0 && pages.Count > 1)
                {
                Navigation.RemovePage(page);
                        }
                    }
                }
            }
//********************************************CIKIS************************************
   
        public void Cikis_Clicked(object sender, EventArgs e)
            {
            // Get returns null when no platform implementation is registered, which is why the
            // call below uses ?.
            ICloseApplication closer = DependencyService.Get<ICloseApplication>();

            // The alert runs on the UI thread, and this handler returns before the user answers.
            Device.BeginInvokeOnMainThread(async () =>
            {
                string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool answer = false;

                // Any language code other than "tr", including "en", gets the English alert.
                if (currentLanguage == "tr")
                {
                     answer = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (currentLanguage == "en")
                {
                     answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else
                {
                     answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }

                // answer is true only when the accept button is tapped.
                if (answer)
                {
                    closer?.XCloseApplication();
                }
            });
       }
 //---------------------------------------------------------------------------------------------//

        //********************************************AnaSayfayaGit************************************

        public void MainPage_Clicked(object sender, EventArgs e)
        {

            // The returned Task is not awaited, and every tap pushes another new modal page.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);

        }
        //*********************************************MULTIPLAYER**********************************************

        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {

            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);

        }

        //********************************************BilgiEdinme************************************

        public void BilgiEdinme_Clicked(object sender, EventArgs e)
        {

            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);

        }

        //---------------------------------------------------------------------------------------------//
        //********************************************WORLDRECORDS************************************

        public void PuanTablosu4Multi_Clicked(object sender, EventArgs e)
        {

                Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);

        }

        public void SonOyunPuanlar4Multi_Clicked(object sender, EventArgs e)
        {

            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);

        }

        //********************************************BilgiSayfasi************************************

        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            // This opens PuanBilgi4Multi, which is a different class from this one.
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }

        //********************************************HowtoPLAY************************************

        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
    }
}
