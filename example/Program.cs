using System;
using System.IO;
using GalvaNor;
using GalvaNor.Android.Base;

namespace Example
{
    /// <summary>
    /// Does the game's part: hands the settings file to AdManager.Instance, then asks about and shows
    /// an ad at each point given. Usage: dotnet run --project example -- example/settings.json 1 2 3
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            AdManager.Instance.init(new Json(File.ReadAllText(args[0])));
            Console.WriteLine("isAdInitialized: " + AdManager.Instance.isAdInitialized());
            for (int i = 1; i < args.Length; ++i)
            {
                int point = int.Parse(args[i]);
                Console.WriteLine("isAdReady(" + point + "): " + AdManager.Instance.isAdReady(point));
                AdManager.Instance.showAd(point, result => Console.WriteLine("showAd(" + point + ") callback: " + result));
            }
        }
    }
}
