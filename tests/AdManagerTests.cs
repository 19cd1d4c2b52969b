/*
 * Drives the shared AdManager.Instance through settings JSON, re-initialising it for each case,
 * and checks readiness, show callbacks and products. The stub native class reports every ad as
 * ready and watched, so any false or missing result comes from the settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalvaNor.Android.Base;
using Xunit;

namespace GalvaNor.Tests
{
    /// <summary>
    /// One class, so that the tests of the shared singleton run one after another.
    /// </summary>
    public class AdManagerTests
    {
        /// <summary>
        /// Each call re-initialises the one instance, so a reference taken earlier sees the new
        /// settings.
        /// </summary>
        private static AdManager init(string settings)
        {
            AdManager.Instance.init(new Json(settings));
            return AdManager.Instance;
        }

        [Fact]
        public void SettingsDecideReadiness()
        {
            AdManager ads = init("{\"ad_list\": [{\"id\": 1, \"enable\": true}, {\"id\": 2, \"enable\": false}, {\"id\": 3}]}");
            Assert.True(ads.isAdInitialized());
            Assert.True(ads.isAdReady(1));
            Assert.False(ads.isAdReady(2));
            Assert.True(ads.isAdReady(3));
            // Id 4 is not listed, and like id 3, which has no enable key, it counts as ready.
            Assert.True(ads.isAdReady(4));
            init("{\"enable\": false, \"ad_list\": [{\"id\": 1, \"enable\": true}]}");
            // A top-level enable of false outweighs the entry that enables id 1.
            Assert.False(ads.isAdInitialized());
            Assert.False(ads.isAdReady(1));
        }

        [Fact]
        public void EntryWithoutIdStopsTheReading()
        {
            AdManager ads = init("{\"ad_list\": [{\"id\": 1, \"enable\": false}, {\"enable\": false}, {\"id\": 3, \"enable\": false}]}");
            Assert.True(ads.isAdInitialized());
            Assert.False(ads.isAdReady(1));
            // The entry without an id ends the list, so id 3's disable is never read.
            Assert.True(ads.isAdReady(3));
            init("{\"enable\": false, \"ad_list\": [{}]}");
            Assert.False(ads.isAdInitialized());
        }

        [Fact]
        public void ShowAdCallsBackOnlyForAllowedPlacements()
        {
            AdManager ads = init("{\"ad_list\": [{\"id\": 2, \"enable\": false}]}");
            List<string> results = new List<string>();
            ads.showAd(1, result => results.Add("1:" + result));
            ads.showAd(2, result => results.Add("2:" + result));
            // Placement 2 is disabled, so its callback is expected never to run.
            Assert.Equal(new[] { "1:True" }, results);
            TextWriter stderr = Console.Error;
            StringWriter errors = new StringWriter();
            Console.SetError(errors);
            ads.showAd(1, null);
            Console.SetError(stderr);
            // In the stubs Debug.LogError writes to standard error, so this expects no error to be
            // logged for a null callback.
            Assert.Equal("", errors.ToString());
        }

        [Fact]
        public void ProductsAreFoundByTheFirstMatchingId()
        {
            AdManager ads = AdManager.Instance;
            AdManager.AdProduct first = new AdManager.AdProduct("coins", 100, 1, "Coins");
            ads.AddProduct(first);
            ads.AddProduct(new AdManager.AdProduct("coins", 200, 2, "More coins"));
            Assert.Same(first, ads.GetProduct("coins"));
            Assert.Null(ads.GetProduct("gems"));
            ads.ClearAllProducts();
            // Products outlive the settings on the shared instance, so clearing them leaves later
            // tests with none.
            Assert.Null(ads.GetProduct("coins"));
        }
    }
}
