using System.Linq;
using System.Text.RegularExpressions;
using GTA;
using Xunit;

public class SecondBusinessTests
{
    const string Bought = "WaitTime = 3200\nBuisnessLevel = 1\nPurchasedSecondBusiness = 1";
    const string Forgery = "goto 1172.95 -3198 -40";

    [Fact]
    public void Stop_RemovesTheBlip()
    {
        using (var play = new Play())
        {
            string blip = Regex.Match(play.Output, @"blip (\d+) shows Weed").Groups[1].Value;
            play.Stop();
            Assert.Contains("blip " + blip + " removed", play.Output);
        }
    }
}
