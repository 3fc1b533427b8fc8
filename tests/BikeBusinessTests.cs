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
            // Clay is expected at y 4367.51, so going to y 4330 leaves the player 37.51 units
            // away. The ticks before and after the move must not repeat the load notice.
            play.Do("tick", "tick", "goto 1313.79 4330 41.16", "tick");
            Assert.Equal(1, Regex.Matches(play.Output, "Biker Business 1 by CALVANOR Loaded").Count);
            Assert.Contains("notice: Biker Business: Thank you for downloading!!", play.Output);
            Assert.Contains("(Clay) created at (1313.79, 4367.51, 41.16)", play.Output);
            // look prints what the last tick drew, and at 37.51 units no prompt is among it.
            play.Do("look");
            Assert.DoesNotContain("Press G to Enter Menu", play.Output);

            // At y 4369.51 the player is 2.0 units from Clay, close enough for the prompt.
            play.Do("goto 1313.79 4369.51 41.16", "tick", "look");
            Assert.Contains("help text: Press G to Enter Menu", play.Output);
            // At y 4470 the player is about 102.5 units from Clay, far enough for the mod to
            // delete that ped.
            play.Do("goto 1313.79 4470 41.16", "tick");
            Assert.Contains("ped " + play.Created("ped", "Clay") + " deleted", play.Output);
        }
    }

    [Fact]
    public void Key1_OpensTheMainMenuWithinTwoUnits_AndTheKeysMoveThroughIt()
    {
        using (var play = new Play())
        {
            // At y 4369.6 the player is 2.09 units from Clay at 4367.51, just past two units, so G
            // opens nothing.
            play.Do("goto 1313.79 4369.6 41.16", "key G");
            Assert.DoesNotContain("[Biker Buisness]", play.Output);

            // Down moves the highlight from the first item to the second, Product Options, and
            // Return opens its submenu, which is titled with the item's text.
            play.Do(Play.Business, "key G", "key Down", "key Return");
            Assert.Contains("[Biker Buisness] Select an Option\n   Purchase Options\n > Product Options", play.Output);
            Assert.Contains("[Product Options] Select an Option\n > Buy/Sell Product", play.Output);
            play.Clear();
            // The first Back hides Product Options and shows the main menu again. That prints it
            // once, since hiding the main menu earlier reset its drawn index. The second Back
            // closes the main menu, which has no parent. G then prints it a second time.
            play.Do("key Back", "key Back", "key G");
            Assert.Equal(2, Regex.Matches(play.Output, @"\[Biker Buisness\]").Count);
        }
    }

    [Fact]
    public void MethBusiness_IsBoughtOnceAndSold_AndSaysWhatIsWrong()
    {
        using (var play = new Play())
        {
            // Starting with 1000001 leaves 1 after the purchase, so the business costs 1000000. A
            // second Buy must then be refused.
            play.Do(Play.Business, "money 1000001");
            play.Menu("Purchase Options", "Buy/Sell Meth Business", "Buy");
            Assert.Equal(1, Game.Player.Money);
            Assert.Contains("BuisnessLevel = 1", play.MainIni);
            play.Select("Buy");
            Assert.Contains("Clay: Get out of here!, you already own this business", play.Output);

            // After Restart the mod must still know the business is owned, so Sell finds it and
            // sets the level back to 0.
            play.Restart();
            play.Do(Play.Business);
            play.Menu("Purchase Options", "Buy/Sell Meth Business", "Sell");
            Assert.Contains("Clay: I just heard, you wanted to sell the buisness", play.Output);
            Assert.Contains("BuisnessLevel = 0", play.MainIni);
            play.Select("Sell");
            Assert.Contains("Clay: Get out of here!, you dont own any of these buisnesses", play.Output);
        }
    }

    [Fact]
    public void Upgrades_OneToTen_RaiseTheLevelInOrder()
    {
        // Level 1 means the business is owned. Ten upgrades take it to level 11 and cost 51500000
        // in all, hence Show Level's 11/10.
        using (var play = new Play("WaitTime = 3200\nBuisnessLevel = 1"))
        {
            play.Do(Play.Business, "money 100000000");
            play.Menu("Purchase Options", "Expand Business");
            // "Upgrade 1 " with its trailing space is not a prefix of "Upgrade 10".
            for (int upgrade = 1; upgrade <= 10; upgrade++) play.Select("Upgrade " + upgrade + " ");
            Assert.Equal(100000000 - 51500000, Game.Player.Money);
            Assert.Contains("BuisnessLevel = 11", play.MainIni);
            Assert.Contains("Clay: I just heard, you bought the last upgrade congrats", play.Output);
            play.Select("Show Level");
            Assert.Contains("notice: Level: 11/10", play.Output);
        }
    }

    [Fact]
    public void Upgrades_NeedThePreviousOneAndTheMoney()
    {
        // At level 1, Upgrade 2 is refused for lack of the previous upgrade. Upgrade 1 is refused
        // because 100000 is too little money, so both money and level stay as they were.
        using (var play = new Play("WaitTime = 3200\nBuisnessLevel = 1"))
        {
            play.Do(Play.Business, "money 100000");
            play.Menu("Purchase Options", "Expand Business", "Upgrade 2 ");
            Assert.Contains("Clay: Sorry Boss you will have to purchase the previous upgrade before puchasing this one", play.Output);
            play.Select("Upgrade 1 ");
            Assert.Contains("Clay: Sorry Boss you dont have enough money to purchase this upgrade", play.Output);
            Assert.Equal(100000, Game.Player.Money);
            Assert.Contains("BuisnessLevel = 1", play.MainIni);
        }
    }

    [Fact]
    public void SecondBusinessPurchase_IsBoughtAndSold_AndStaysSoldAfterARestart()
    {
        using (var play = new Play())
        {
            // Starting with 2225001 leaves 1, so the second business costs 2225000.
            play.Do(Play.Business, "money 2225001");
            play.Menu("Purchase Options", "Setup Another Business", "Second Business");
            Assert.Equal(1, Game.Player.Money);
            Assert.Contains("PurchasedSecondBusiness = 1", play.MainIni);
            play.Select("Sell Second Business");
            Assert.Contains("PurchasedSecondBusiness = 0", play.MainIni);

            // After the sale and a restart, G at the side business must open no menu.
            play.Restart();
            play.Do(Play.SideBusinesses, "key G");
            Assert.DoesNotContain("[Biker Buisness]", play.Output);
        }
    }

    [Fact]
    public void Product_IsBoughtShownAndSold()
    {
        using (var play = new Play("WaitTime = 3200\nBuisnessLevel = 1"))
        {
            // Buy X1 and Buy X10 add 11 units and take 275000 of the 300000, which is 25000 a
            // unit. Show reports that sum as the stock value, and Sell pays it all back and sets
            // the value to 0.
            play.Do(Play.Business, "money 300000");
            play.Menu("Product Options", "Buy/Sell Product", "Buy X1:", "Buy X10", "Show");
            Assert.Equal(25000, Game.Player.Money);
            Assert.Contains("stockslevel = 11", play.MainIni);
            Assert.Contains("notice: Stock Value: $275000", play.Output);
            play.Select("Sell");
            Assert.Equal(300000, Game.Player.Money);
            Assert.Contains("StocksValue = 0", play.MainIni);
        }
    }

    [Fact]
    public void Product_IsRefusedWhenTheStoreIsFull()
    {
        // With 10 in stock, Buy X10 is refused, ten single buys go through at 25000 each, and an
        // eleventh is refused. 1000000 less 250000 gives 750000, which also shows the refused buys
        // cost nothing.
        using (var play = new Play("WaitTime = 3200\nBuisnessLevel = 1\nstockslevel = 10"))
        {
            play.Do(Play.Business, "money 1000000");
            play.Menu("Product Options", "Buy/Sell Product", "Buy X10");
            Assert.Contains("Clay: Sorry Boss, were full", play.Output);
            for (int i = 0; i < 10; i++) play.Select("Buy X1:");
            // Clear keeps the earlier refusal from Buy X10 out of the check that follows.
            play.Clear();
            play.Select("Buy X1:");
            Assert.Contains("Clay: Sorry Boss, were full", play.Output);
            Assert.Equal(750000, Game.Player.Money);
        }
    }

    [Fact]
    public void AssassinationMissions_PayWhenTheTargetDies()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Assassination Missions");
            // Each reward names its own item. The target is found by the id printed when it was
            // created, then killed, and one tick must pay exactly that reward.
            int[] pay = { 25000, 100000, 250000 };
            foreach (int reward in pay)
            {
                int money = Game.Player.Money;
                play.Select("Mission 1: pay out = " + reward);
                Assert.Contains("shows Enemy", play.Output);
                play.Do("kill " + play.Created("ped", @"[-\w]+"), "tick");
                Assert.Equal(money + reward, Game.Player.Money);
            }
        }
    }

    [Fact]
    public void ProductMission_DestroyedVehicleRaisesTheStockValue()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions", "Mission 1 Target");
            // Destroying the target vehicle and ticking once must add 25000 to the stock value.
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
            // The last vehicle each of the seven missions can produce, in order. With 100
            // selections per mission, that vehicle and the fifth location are expected to come up.
            string[] lastVehicle = { "Hotknife", "Hotknife", "APC", "Rebel", "Rebel", "Rebel", "Rebel" };
            for (int mission = 1; mission <= 7; mission++)
            {
                string seen = "";
                for (int time = 0; time < 100; time++)
                {
                    play.Clear();
                    play.Select("Mission " + mission + " ");
                    Assert.Equal(1, Regex.Matches(play.Output, @"vehicle \d+ \(.*\) created").Count);
                    var blip = Assert.Single(Regex.Matches(play.Output, @"blip \d+ created at (.*)").Cast<Match>());
                    // Every blip must sit at a set location, never the zero vector.
                    Assert.NotEqual("(0, 0, 0)", blip.Groups[1].Value);
                    seen += play.Output;
                }
                // The fifth location and the last vehicle of each mission come up too.
                Assert.Contains("created at (386.907, 3589, 32.7)", seen);
                Assert.Contains("(" + lastVehicle[mission - 1] + ") created", seen);
            }
            // ScriptHost prints "stopped" when a script throws, so no selection may have thrown.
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
            // Reaching the Key blip with no wanted level delivers the goods and adds 25000.
            play.Do(play.GotoBlip("Key"), "tick");
            Assert.Contains("Clay: ok the goods have been delivered", play.Output);
            Assert.Contains("StocksValue = 25000", play.MainIni);
        }
    }

    [Fact]
    public void DeliveryMission_CallsThePolice_AndTakesNoDropOffWhileWanted()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions", "Mission 7 Delivery");
            // 1200 ticks are well past the police arriving, and the wanted level they bring must
            // be 3 or 4.
            play.Do("tick 1200");
            Assert.Contains("Clay: Shit kid, escape the cops, then head to the drop off", play.Output);
            Assert.InRange(Game.Player.WantedLevel, 3, 4);
            // While the player is wanted, two ticks at the drop-off deliver nothing. Clearing the
            // wanted level lets the next tick deliver, adding 250000.
            play.Do(play.GotoBlip("Key"), "tick 2");
            Assert.DoesNotContain("delivered", play.Output);
            play.Do("wanted 0", "tick");
            Assert.Contains("Clay: ok the goods have been delivered", play.Output);
            Assert.Contains("StocksValue = 250000", play.MainIni);
        }
    }

    [Fact]
    public void DeliveryMission_EndedBeforeThePolice_LeavesTheNextOneItsPolice()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions");
            // The police come 300 ticks or more into mission 7, and 100 to 399 ticks into mission 6.
            for (int round = 1; round <= 3; round++)
            {
                play.Select("Mission 7 Delivery");
                // 299 ticks stay short of 300. Killing ped 1, the player, then ends mission 7 on
                // the next tick, before its police come.
                play.Do("tick 299", "kill 1", "tick");
                play.Clear();
                play.Select("Mission 6 Delivery");
                // 400 ticks are past the 399 by which mission 6's police must arrive, so the
                // warning has to show in every round.
                play.Do("tick 400");
                Assert.Contains("Clay: Shit kid, escape the cops, then head to the drop off", play.Output);
                play.Do("wanted 0", play.GotoBlip("Key"), "tick", Play.Business);
                // Each round delivers another 125000, so round 3 expects 375000.
                Assert.Contains("StocksValue = " + 125000 * round, play.MainIni);
            }
        }
    }

    [Fact]
    public void Death_EndsTheMission_AndTheScriptGoesOn()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business);
            play.Menu("Missions", "Product Missions", "Mission 1 Target");
            // kill 1 kills the player, and the tick reports the death while the host revives him.
            // The three Backs climb from Product Missions through Missions and the main menu to
            // closed.
            play.Do("kill 1", "tick", "key Back", "key Back", "key Back");
            Assert.Contains("Clay: Shit kid,you died", play.Output);
            play.Clear();
            // G still opens the main menu, so the script was not stopped by its mission ending in
            // death.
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
            // The Hexer costs 15000 of the 20000 and appears 25 units north of Clay's spot, at y
            // 4392.51.
            Assert.Equal(5000, Game.Player.Money);
            Assert.Contains("(Hexer) created at (1313.79, 4392.51, 41.16)", play.Output);
            Assert.Contains("HexerBought = 1", play.MainIni);
            play.Clear();
            // The owned Hexer is handed over free and the Avarus is refused at 5000. Neither
            // creates a vehicle or changes the money.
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
            // The Dune costs 12000, leaving 88000. Selecting it again creates nothing and charges
            // nothing.
            Assert.Equal(88000, Game.Player.Money);
            Assert.Contains("(Dune) created at (1313.79, 4392.51, 41.16)", play.Output);
            Assert.Contains("duneBought = 1", play.MainIni);
            play.Clear();
            play.Select("Dune :");
            Assert.DoesNotContain("created", play.Output);
            Assert.Equal(88000, Game.Player.Money);

            // At 5000 the Lost Slamvan is refused with the same words the bike shop uses.
            play.Do("money 5000");
            play.Select("Lost Slamvan");
            Assert.Contains("Clay: Sorry Boss you dont have enough money to purchase this bike", play.Output);
        }
    }

    [Fact]
    public void WeaponsAndAmmo_AreBought_AndNeedTheMoney()
    {
        using (var play = new Play())
        {
            play.Do(Play.Business, "money 20000");
            play.Menu("WeaponsShop", "Weapons", "Compact Rifle", "Compact Grenade Launcher");
            // The rifle takes 14650 of the 20000 and the grenade launcher is refused, leaving
            // 5350.
            Assert.Contains("ped 1 is given CompactRifle with 300 rounds", play.Output);
            Assert.Contains("Clay: Sorry Boss you dont have enough money to purchase this weapon", play.Output);
            Assert.Equal(5350, Game.Player.Money);
            play.Do("key Back");
            play.Select("Ammo", "Shotgun Shells");
            // Current is the last weapon given with equipNow. Reading 96 rounds there rather than
            // 396 means the shells came with a weapon of their own instead of topping up the
            // rifle. They cost 96, from 5350 down to 5254.
            Assert.Equal(96, Game.Player.Character.Weapons.Current.Ammo);
            Assert.Equal(5254, Game.Player.Money);
        }
    }

    [Fact]
    public void Payout_RaisesTheStockValueEveryWaitTime()
    {
        using (var play = new Play("WaitTime = 5\nBuisnessLevel = 1\nDisplayWait = 1"))
        {
            // With WaitTime 5, six ticks hold one payout of 75000 at level 1, and six more bring a
            // second, for 150000. DisplayWait 1 makes the countdown notice print.
            play.Do("tick 6");
            Assert.Contains("StocksValue = 75000", play.MainIni);
            Assert.Contains("notice: Time Until Next Pay: 1", play.Output);
            play.Do("tick 6");
            Assert.Contains("StocksValue = 150000", play.MainIni);
        }
    }

    [Fact]
    public void Stop_RemovesTheBusinessBlip()
    {
        using (var play = new Play())
        {
            // Stopping disposes the scripts, and the mod must remove its business blip when that
            // happens.
            play.Stop();
            Assert.Contains("blip 2 removed", play.Output);
        }
    }
}
