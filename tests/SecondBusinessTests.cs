/*
 * Tests of the second business, each run through the Play harness: a game starts in a fresh folder
 * and is driven by typed commands and menu picks. Each test then checks the printed output, World
 * and Game state, and the Main.ini and Product.ini files. Bought writes the Main.ini lines that
 * make the second business owned from the start. Several tests call Restart to check that
 * purchases, sales and levels are read back from the ini files.
 */
using System.Linq;
using System.Text.RegularExpressions;
using GTA;
using Xunit;

public class SecondBusinessTests
{
    /// <summary>
    /// These lines go into Main.ini's [Setup] section; the Key1 test shows the owned flag only
    /// takes effect when it is read at start.
    /// </summary>
    const string Bought = "WaitTime = 3200\nBuisnessLevel = 1\nPurchasedSecondBusiness = 1";
    /// <summary>
    /// The spot the player is moved to when entering the Forgery, as the Enter test asserts.
    /// </summary>
    const string Forgery = "goto 1172.95 -3198 -40";

    [Fact]
    public void Start_ShowsTheBlipThePromptAndTheMarkers()
    {
        using (var play = new Play(Bought))
        {
            // Markers are checked after a tick and look at each spot: first the side business
            // entry, then inside the Forgery.
            play.Do(Play.SideBusinesses, "tick", "look");
            Assert.Equal(BlipColor.Yellow, World.Blips.Single(blip => blip.Sprite == BlipSprite.Weed).Color);
            Assert.Contains("help text: Press G enter sub business", play.Output);
            Assert.Contains("marker: VerticalCylinder at (854.195, -2095.18, 29)", play.Output);
            play.Do(Forgery, "tick", "look");
            Assert.Contains("marker: VerticalCylinder at (1160.96, -3197.57, -40)", play.Output);
        }
    }

    [Fact]
    public void Key1_OpensTheMenuOnlyWhenTheSecondBusinessWasBoughtAtTheStart()
    {
        using (var play = new Play())
        {
            // 2225001 pays for the Second Business purchase, yet key G at the side business stays
            // inert until the game restarts.
            play.Do(Play.Business, "money 2225001");
            play.Menu("Purchase Options", "Setup Another Business", "Second Business");
            play.Clear();
            play.Do(Play.SideBusinesses, "key G");
            Assert.DoesNotContain("[Biker Buisness]", play.Output);

            play.Restart();
            play.Do(Play.SideBusinesses, "key G");
            Assert.Contains("[Biker Buisness] Select an Option\n > Buy\n   Sell\n   Enter", play.Output);
        }
    }

    [Fact]
    public void Buy_KeepsOwnershipAcrossARestart_AndSaysWhatIsWrong()
    {
        using (var play = new Play(Bought))
        {
            play.Do(Play.SideBusinesses, "money 1000000");
            play.Menu("Buy", "Business Type", "Buy Forgery");
            // 1000000 minus the 950000 Forgery price leaves 50000, and ownership is saved under
            // Product.ini's [SubBusiness] section.
            Assert.Equal(50000, Game.Player.Money);
            Assert.Contains("[SubBusiness]\nForgeryBought = 1", play.ProductIni);

            play.Restart();
            play.Do(Play.SideBusinesses, "money 1000000");
            // Both picks are refused: the Forgery is still owned after the restart, and the Meth
            // Lab costs more than 1000000, so no money is taken.
            play.Menu("Buy", "Business Type", "Buy Forgery", "Buy Meth Lab");
            Assert.Contains("Clay: Sorry Boss you allready own this business", play.Output);
            Assert.Contains("Clay: Sorry Boss you dont have enough money to purchase this Sub Business", play.Output);
            Assert.Equal(1000000, Game.Player.Money);
        }
    }

    [Fact]
    public void Enter_TakesThePlayerIntoAnOwnedBusinessAndBackOut()
    {
        using (var play = new Play(Bought, "[SubBusiness]\nForgeryBought = 1\n"))
        {
            play.Do(Play.SideBusinesses);
            // The Money Printer is not owned, so picking it causes no fade and the same menu can
            // still be used by the next Select.
            play.Menu("Enter", "Business Type", "Enter Money Printer");
            Assert.DoesNotContain("the screen fades out", play.Output);
            play.Select("Enter Forgery");
            Assert.Contains("the player is moved to (1172.95, -3198, -40)", play.Output);
            play.Clear();
            // Pressing key G inside the business takes the player back out to the side business
            // spot.
            play.Do("key G");
            Assert.Contains("the player is moved to (854.195, -2095.18, 29)", play.Output);
        }
    }

    [Fact]
    public void Sell_PaysTheStockAndEndsOwnership_AlsoAfterARestart()
    {
        using (var play = new Play(Bought, "[Setup]\nForgeryProduct = 1\nForgeryValue = 28000\n[SubBusiness]\nForgeryBought = 1\n"))
        {
            // Upgrade 1 lifts BuisnessLevel from 1 to 2, and the three Back presses close the
            // menus before the player goes to the side business.
            play.Do(Play.Business, "money 100000000");
            play.Menu("Purchase Options", "Expand Business", "Upgrade 1 ");
            play.Do("key Back", "key Back", "key Back", Play.SideBusinesses, "money 0");
            play.Menu("Sell", "Business Type", "Sell Forgery");
            // Starting from 0, the sale pays the stored ForgeryValue of 28000.
            Assert.Equal(28000, Game.Player.Money);
            Assert.Contains("notice: Forgery Sold", play.Output);
            Assert.Contains("BuisnessLevel = 2", play.MainIni);

            play.Restart();
            play.Do(Play.Business);
            play.Menu("Purchase Options", "Expand Business", "Show Level");
            Assert.Contains("notice: Level: 2/10", play.Output);
            play.Do("key Back", "key Back", "key Back", Play.SideBusinesses, "money 1000000");
            play.Menu("Enter", "Business Type", "Enter Forgery");
            // No fade shows that ownership ended and stayed ended after reloading, while the level
            // still reads 2; buying the Forgery again costs the same 950000.
            Assert.DoesNotContain("the screen fades out", play.Output);
            play.Do("key Back", "key Back");
            play.Select("Buy", "Business Type", "Buy Forgery");
            Assert.Equal(50000, Game.Player.Money);
        }
    }

    [Fact]
    public void BusinessMenu_ProducesAShipmentUpToTheCap_AndSellsAll()
    {
        using (var play = new Play(Bought, "[Setup]\nMethProduct = 18\n"))
        {
            play.Do("goto 1002.34 -3195.09 -40", "money 36000");
            // The first X1 Shipment costs 18000 and lifts MethProduct from 18 to 19; the second is
            // refused as full, leaving the money at 18000.
            play.Menu("Produce", "Buy/Produce Meth", "X1 Shipment", "X1 Shipment");
            Assert.Equal(18000, Game.Player.Money);
            Assert.Contains("MethProduct = 19", play.ProductIni);
            Assert.Contains("Clay: Sorry Boss were full", play.Output);
            // 17999 is one below the shipment price, so this pick is refused for lack of money.
            play.Do("money 17999");
            play.Select("X1 Shipment");
            Assert.Contains("Clay: Sorry Boss you dont have enough money for this", play.Output);

            play.Do("key Back", "key Back");
            play.Select("Sell", "Sell Meth", "Sell All");
            // Selling all adds 18000 to the 17999 and resets MethValue to 0.
            Assert.Equal(35999, Game.Player.Money);
            Assert.Contains("MethValue = 0", play.ProductIni);
        }
    }

    [Fact]
    public void Growth_RaisesEveryStockValueByTheProfitMargin()
    {
        // The small WaitTime lets the growth step happen within the tick 5 command.
        using (var play = new Play("WaitTime = 5\nBuisnessLevel = 1", "[Setup]\nMethValue = 10000\nWeedValue = 20000\n"))
        {
            play.Do("tick 5");
            // At level 1, each value grows by 1.2 percent: 10000 becomes 10120 and 20000 becomes
            // 20240.
            Assert.Contains("MethValue = 10120", play.ProductIni);
            Assert.Contains("WeedValue = 20240", play.ProductIni);
        }
    }

    [Fact]
    public void Stop_RemovesTheBlip()
    {
        using (var play = new Play())
        {
            // The Weed blip's id is read from the start-up output, so the removal line can be
            // matched to that same blip.
            string blip = Regex.Match(play.Output, @"blip (\d+) shows Weed").Groups[1].Value;
            play.Stop();
            Assert.Contains("blip " + blip + " removed", play.Output);
        }
    }
}
