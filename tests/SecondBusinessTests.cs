using System.Linq;
using System.Text.RegularExpressions;
using GTA;
using Xunit;

public class SecondBusinessTests
{
    const string Bought = "WaitTime = 3200\nBuisnessLevel = 1\nPurchasedSecondBusiness = 1";
    const string Forgery = "goto 1172.95 -3198 -40";

    [Fact]
    public void Buy_KeepsOwnershipAcrossARestart_AndSaysWhatIsWrong()
    {
        using (var play = new Play(Bought))
        {
            play.Do(Play.SideBusinesses, "money 1000000");
            play.Menu("Buy", "Business Type", "Buy Forgery");
            Assert.Equal(50000, Game.Player.Money);
            Assert.Contains("[SubBusiness]\nForgeryBought = 1", play.ProductIni);

            play.Restart();
            play.Do(Play.SideBusinesses, "money 1000000");
            play.Menu("Buy", "Business Type", "Buy Forgery", "Buy Meth Lab");
            Assert.Contains("Clay: Sorry Boss you allready own this business", play.Output);
            Assert.Contains("Clay: Sorry Boss you dont have enough money to purchase this Sub Business", play.Output);
            Assert.Equal(1000000, Game.Player.Money);
        }
    }

    [Fact]
    public void Sell_PaysTheStockAndEndsOwnership_AlsoAfterARestart()
    {
        using (var play = new Play(Bought, "[Setup]\nForgeryProduct = 1\nForgeryValue = 28000\n[SubBusiness]\nForgeryBought = 1\n"))
        {
            play.Do(Play.SideBusinesses);
            play.Menu("Sell", "Business Type", "Sell Forgery");
            Assert.Equal(28000, Game.Player.Money);
            Assert.Contains("notice: Forgery Sold", play.Output);

            play.Restart();
            play.Do(Play.SideBusinesses, "money 1000000");
            play.Menu("Enter", "Business Type", "Enter Forgery");
            Assert.DoesNotContain("the screen fades out", play.Output);
            play.Do("key Back", "key Back");
            play.Select("Buy", "Business Type", "Buy Forgery");
            Assert.Equal(50000, Game.Player.Money);
        }
    }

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
