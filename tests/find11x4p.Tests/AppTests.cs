/*
 * Checks that the app opens on MainPage, that each page it leads to opens both from its main-page
 * button and from the toolbar item of the same name, and that back returns to MainPage.
 */
using System;
using Xunit;

namespace find11x4p.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartsOnMainPageWhoseButtonsAndToolbarItemsOpenTheirPages()
        {
            var host = Phone.Start();
            Assert.IsType<MainPage>(host.Top);

            // Each page appears twice, once with its button's StyleId and once with its toolbar
            // item's.
            var opens = new (string Name, Type Page)[]
            {
                ("multiplayer4Btn", typeof(Multiplayer4)), ("multiplayer4", typeof(Multiplayer4)),
                ("btnPuantablosu", typeof(PuanTablosu4Multi)), ("puantablosur4", typeof(PuanTablosu4Multi)),
                ("btnSon10Oyun", typeof(SonOyunPuanlar4Multi)), ("sonoyunpuanlar4", typeof(SonOyunPuanlar4Multi)),
                ("btnpuanBilgi1", typeof(PuanBilgi4Multi)), ("puanbilgi1", typeof(PuanBilgi4Multi)),
                ("btnpuanBilgi2", typeof(PuanBilgi4Multi2)), ("puanbilgi2", typeof(PuanBilgi4Multi2)),
                ("btnHowToPlay", typeof(NasilOynanir4Multi)), ("howtoplay", typeof(NasilOynanir4Multi)),
                ("btnInfoTable", typeof(BilgiEdinme)), ("infoTable", typeof(BilgiEdinme)),
            };
            foreach (var (name, page) in opens)
            {
                host.Handle(name);
                Assert.IsType(page, host.Top);
                // Back in the host pops only modal pages, so MainPage being on top again means the
                // opened page was pushed modally.
                host.Handle("back");
                Assert.IsType<MainPage>(host.Top);
            }
        }
    }
}
