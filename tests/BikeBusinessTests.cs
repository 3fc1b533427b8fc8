using System.Linq;
using System.Text.RegularExpressions;
using GTA;
using Xunit;

public class BikeBusinessTests
{
    [Fact]
    public void Start_ShowsTheNoticesTheBlipClayAndThePrompt()
    {
        using (var play = new Play())
        {
            Assert.Contains("blip 2 shows Marijuana", play.Output);
            play.Do("tick", "tick", "goto 1313.79 4330 41.16", "tick");
            Assert.Equal(1, Regex.Matches(play.Output, "Biker Business 1 by CALVANOR Loaded").Count);
            Assert.Contains("notice: Biker Business: Thank you for downloading!!", play.Output);
            Assert.Contains("(Clay) created at (1313.79, 4367.51, 41.16)", play.Output);
            play.Do("look");
            Assert.DoesNotContain("Press G to Enter Menu", play.Output);

            play.Do("goto 1313.79 4369.51 41.16", "tick", "look");
            Assert.Contains("help text: Press G to Enter Menu", play.Output);
            play.Do("goto 1313.79 4470 41.16", "tick");
            Assert.Contains("ped " + play.Created("ped", "Clay") + " deleted", play.Output);
        }
    }

    [Fact]
    public void Key1_OpensTheMainMenuWithinTwoUnits_AndTheKeysMoveThroughIt()
    {
        using (var play = new Play())
        {
            play.Do("goto 1313.79 4369.6 41.16", "key G");
            Assert.DoesNotContain("[Biker Buisness]", play.Output);

            play.Do(Play.Business, "key G", "key Down", "key Return");
            Assert.Contains("[Biker Buisness] Select an Option\n   Purchase Options\n > Product Options", play.Output);
            Assert.Contains("[Product Options] Select an Option\n > Buy/Sell Product", play.Output);
            play.Clear();
            play.Do("key Back", "key Back", "key G");
            Assert.Equal(2, Regex.Matches(play.Output, @"\[Biker Buisness\]").Count);
        }
    }

    [Fact]
    public void SecondBusinessPurchase_IsBoughtAndSold_AndStaysSoldAfterARestart()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business, "money 2225001");
            play.Menu("Purchase Options", "Setup Another Business", "Second Business");
            Assert.Equal(1, Game.Player.Money);
            Assert.Contains("PurchasedSecondBusiness = 1", play.MainIni);
            play.Select("Sell Second Business");
            Assert.Contains("PurchasedSecondBusiness = 0", play.MainIni);

            play.Restart();
            play.Do(Play.SideBusinesses, "key G");
            Assert.DoesNotContain("[Biker Buisness]", play.Output);
        }
    }

    [Fact]
    public void ProductMission_DestroyedVehicleRaisesTheStockValue()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions", "Mission 1 Target");
            play.Do("kill " + play.Created("vehicle", @"\w+"), "tick");
            Assert.Contains("Clay: ok good, the enemy vehicle is destoryed", play.Output);
            Assert.Contains("StocksValue = 25000", play.MainIni);
        }
    }

    [Fact]
    public void ProductMissions_EachSelectionMakesOneVehicleAndOneBlip()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions");
            for (int mission = 1; mission <= 7; mission++)
            {
                for (int time = 0; time < 10; time++)
                {
                    play.Clear();
                    play.Select("Mission " + mission + " ");
                    Assert.Equal(1, Regex.Matches(play.Output, @"vehicle \d+ \(.*\) created").Count);
                    var blip = Assert.Single(Regex.Matches(play.Output, @"blip \d+ created at (.*)").Cast<Match>());
                    Assert.NotEqual("(0, 0, 0)", blip.Groups[1].Value);
                }
            }
            Assert.DoesNotContain("stopped", play.Output);
        }
    }

    [Fact]
    public void DeliveryMission_RaisesTheStockValueAtTheDropOff()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions", "Mission 4 Delivery");
            play.Do(play.GotoBlip("Key"), "tick");
            Assert.Contains("Clay: ok the goods have been delivered", play.Output);
            Assert.Contains("StocksValue = 25000", play.MainIni);
        }
    }

    [Fact]
    public void Death_EndsTheMission_AndTheScriptGoesOn()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions", "Mission 1 Target");
            play.Do("kill 1", "tick", "key Back", "key Back", "key Back");
            Assert.Contains("Clay: Shit kid,you died", play.Output);
            play.Clear();
            play.Do("key G");
            Assert.Contains("[Biker Buisness]", play.Output);
        }
    }

    [Fact]
    public void Bikes_AreBoughtOnce_AndNeedTheMoney()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business, "money 20000");
            play.Menu("Bikes Shop", "Bikes", "Hexer");
            Assert.Equal(5000, Game.Player.Money);
            Assert.Contains("(Hexer) created at (1313.79, 4392.51, 41.16)", play.Output);
            Assert.Contains("HexerBought = 1", play.MainIni);
            play.Clear();
            play.Select("Hexer", "Avarus");
            Assert.Contains("Clay: ok Boss, heres your ride free of charge", play.Output);
            Assert.Contains("Clay: Sorry Boss you dont have enough money to purchase this bike", play.Output);
            Assert.DoesNotContain("created", play.Output);
            Assert.Equal(5000, Game.Player.Money);
        }
    }

    [Fact]
    public void Cars_AreBoughtOnce_AndNeedTheMoney()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business, "money 100000");
            play.Menu("Bikes Shop", "Cars", "Dune :");
            Assert.Equal(88000, Game.Player.Money);
            Assert.Contains("(Dune) created at (1313.79, 4392.51, 41.16)", play.Output);
            Assert.Contains("duneBought = 1", play.MainIni);
            play.Clear();
            play.Select("Dune :");
            Assert.DoesNotContain("created", play.Output);
            Assert.Equal(88000, Game.Player.Money);

            play.Do("money 5000");
            play.Select("Lost Slamvan");
            Assert.Contains("Clay: Sorry Boss you dont have enough money to purchase this bike", play.Output);
        }
    }

    [Fact]
    public void Stop_RemovesTheBusinessBlip()
    {
        using (var play = new Play())
        {
            play.Stop();
            Assert.Contains("blip 2 removed", play.Output);
        }
    }
}
